// Stand-in for the rope package's hook and crane control (AttachOnCollision_QR2, CraneControl_QR2):
// the members the scripts call.
using UnityEngine;

public class AttachOnCollision_QR2 : MonoBehaviour
{
    public static bool Picked;
    Transform carried;

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.GetComponent<Rigidbody>() != null)
        {
            carried = collision.transform;
            carried.parent = transform;
            Picked = true;
        }
    }

    public void Detach()
    {
        if (carried != null)
        {
            carried.parent = null;
            carried = null;
        }
        Picked = false;
    }
}

public class CraneControl_QR2 : MonoBehaviour
{
    public bool enable;
}
