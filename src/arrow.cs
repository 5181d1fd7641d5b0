/*
 * Switches the arrows object on whenever any collider enters this trigger.
 */
using UnityEngine;

public class arrow : MonoBehaviour
{
    public GameObject arrows;

    private void OnTriggerEnter(Collider other)
    {
        arrows.SetActive(true);
    }
}
