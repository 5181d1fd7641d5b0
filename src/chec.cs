/*
 * On a collision with an object tagged s, freezes this object's Rigidbody and disables its mesh
 * collider.
 */
using UnityEngine;

public class chec : MonoBehaviour
{
    public string s;

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == s)
        {
            GetComponent<Rigidbody>().isKinematic = true;
            GetComponent<MeshCollider>().enabled = false;
        }
    }


}
