/*
 * Parents any collider tagged Player under coil when it enters this trigger.
 */
using UnityEngine;

public class changeParent : MonoBehaviour
{
    public Transform coil;
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            other.transform.parent = coil;
        }
    }
}
