/*
 * On Start, destroys the first object found with the Finish tag after 15 seconds.
 */
using UnityEngine;

public class destroy : MonoBehaviour
{
    void Start()
    {
        Destroy(GameObject.FindGameObjectWithTag("Finish"), 15);
    }
}
