/*
 * When an object tagged Tag enters, hides this slot's first child, detaches the object, points the
 * free-look camera at it and tweens it onto pos. Then body turns and the object's children fly one
 * by one to arr.
 */
using DG.Tweening;
using UnityEngine;
using UnityStandardAssets.Cameras;

public class DomeDestination : MonoBehaviour
{
    public string Tag;

    public Transform[] arr;
    public Transform pos;
    public Transform body;


    static int count=0;




  
   
   


    // Start is called before the first frame update
    void Start()
    {

        vect = body.localEulerAngles;
    }

    private float del;

    // Update is called once per frame
    void Update()
    {

    }

    Vector3 vect;
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == this.Tag)
        {
            this.gameObject.transform.GetChild(0).gameObject.SetActive(false); 
            FindObjectOfType<AttachOnCollision_QR2>().Detach();
             Camera.main.GetComponentInParent<FreeLookCam>().SetTarget(other.transform);
            other.transform.DOMove(pos.position, 2);
            other.transform.DORotate(pos.eulerAngles, 2).OnComplete(() =>
            {
                // vect holds body's local angles from Start, so this returns body to that pose
                // over 3 seconds.
                body.DOLocalRotate(vect, 3).OnComplete(()=>{

                

                for (int i = 0; i < other.transform.childCount; i++)
                {
                    // del is a field that keeps growing, so children start 0.5 s apart (0.5, 1.0,
                    // 1.5 for three), and a later trigger continues from there.
                    del += 0.5f;
                    other.transform.GetChild(i).DORotate(arr[i].eulerAngles, 1).SetDelay(del);
                   
                    other.transform.GetChild(i).DOScale(arr[i].localScale, 1).SetDelay(del);
                    other.transform.GetChild(i).DOMove(arr[i].position, 1).SetDelay(del).SetEase(Ease.OutBounce).OnComplete(()=>{

                          // Runs once per child, adding 40 each time.
                          Level12.instance.Percentage(40);

                    });
                } });
            });
        }
    }

    
}
