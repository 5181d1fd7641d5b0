/*
 * When a collider tagged Picked or pick enters, this component hides the highlight, freezes car,
 * disables its own trigger, shows arrowActive, reparents obj under Parent and clears
 * AttachOnCollision_QR2.Picked. obj then tweens onto arr[0] over half a second. After that, each
 * child is staggered onto the arr slot with the same index. level.Percentage runs immediately, not
 * after the tweens finish.
 */
using DG.Tweening;
using UnityEngine;

public class animForlevel3 : MonoBehaviour
{
    public Transform[] arr;
    public Transform obj;
    public Transform Parent;
    float del;
    public GameObject highlight, arrowActive, car;
    public Level3 level;
    public string pick;
    private void Start()
    {
        del = 0.25f;
    }
    private void Update()
    {

    }
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Picked" || other.gameObject.tag == pick)
        {
            highlight.SetActive(false);
            car.GetComponent<Rigidbody>().isKinematic = true;
            GetComponent<BoxCollider>().enabled = false;
            arrowActive.SetActive(true);
            obj.parent = Parent;
            AttachOnCollision_QR2.Picked = false;
            obj.DOMove(arr[0].position, 0.5f);
            obj.DOScale(arr[0].localScale, 0.5f);
            obj.DOLocalRotate(arr[0].eulerAngles, 0.5f).OnComplete(() =>
            {
                for (int a = 0; a < obj.childCount; a++)
                {
                    // del starts at 0.25 from Start and rises before use, so children begin moving
                    // at 0.5, 0.75 and 1.0 s.
                    del += 0.25f;
                    obj.GetChild(a).DOMove(arr[a].position, 0.75f).SetDelay(del).SetEase(Ease.Linear);
                    // Each child's rotation callback releases the car, so the car is unfrozen when
                    // the first child, which has the shortest delay, finishes rotating.
                    obj.GetChild(a).DORotate(arr[a].eulerAngles, 0.75f).SetDelay(del).SetEase(Ease.Linear).OnComplete(()=> 
                    {
                        car.GetComponent<Rigidbody>().isKinematic = false;

                    });

                }
            });
            level.Percentage();

        }
    }
}
