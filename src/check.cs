/*
 * Prints the tag of every collider that enters this trigger.
 */
using UnityEngine;

public class check : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        print(other.gameObject.tag);
    }
}
