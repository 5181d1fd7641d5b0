using DG.Tweening;
using UnityEngine;

public class DoorOpen : MonoBehaviour
{
    Vector3 vector;

    public float x;
    public float y;
    public float z;
 

    public static DoorOpen Instance;
   
    // Start is called before the first frame update
    void Start()
    {
            Instance= this;
        // x, y and z are read only here, so later Inspector changes do not move the target.
        vector = new Vector3(x, y, z);
    }

      public void start()
    {
         transform.DOLocalRotate(vector, 2);
    }
}
