/*
 * Turns on the MeshRenderer of any object tagged Stone that enters this trigger.
 */
using UnityEngine;

public class lines : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Stone")
        {
            other.gameObject.GetComponent<MeshRenderer>().enabled = true;
        }
    }

}
