// Stand-in for Unity's Standard Assets camera rig (UnityStandardAssets.Cameras): the members the
// scripts call.
using UnityEngine;

namespace UnityStandardAssets.Cameras
{
    public class FreeLookCam : MonoBehaviour
    {
        Transform target;

        public void SetTarget(Transform newTransform)
        {
            target = newTransform;
        }

        public void LookAngle(float angle)
        {
            transform.eulerAngles = new Vector3(transform.eulerAngles.x, angle, transform.eulerAngles.z);
        }

        void Update()
        {
            if (target != null)
            {
                transform.position = target.position;
            }
        }
    }

    public class ProtectCameraFromWallClip : MonoBehaviour
    {
        public float closestDistance;
    }
}
