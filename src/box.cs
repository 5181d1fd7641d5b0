/*
 * Handles one brick batch each time an object tagged s enters: the rope is detached and the object
 * tweens onto brick. On the first pass, while state is true, 25 percent goes to Level7 and the
 * children move to their pos slots. Each of those rotation callbacks then sets state to false. On
 * a later entry the children move to pos2 instead, and the first child's pass also hides this
 * object, returns arm to its starting angle and calls Level7.fade.
 */
using DG.Tweening;
using UnityEngine;

public class box : MonoBehaviour
{
    public Transform brick, arm;
    public Transform[] pos,pos2;
    int child;
    public string s;
    Vector3 vect;
    bool state = true;
    float del = 0.25f;
    void Start()
    {
        // The count taken here is replaced on each entry by the entering object's child count.
        child = brick.childCount;
        vect = arm.localEulerAngles;
    }
    void Update()
    {
        
    }


    private void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == s)
        {
            FindObjectOfType<AttachOnCollision_QR2>().Detach();
            child = other.transform.childCount;
            other.transform.DORotate(brick.eulerAngles, 1);
            other.transform.DOMove(brick.position, 1).OnComplete(() =>
            {
                if (state)
                {
                    Level7.instance.Percentage(25);

                }
                for (int a = 0; a < child; a++)
                {
                    if (state)
                    {
                        other.transform.GetChild(a).DOMove(pos[a].position, 1);
                        other.transform.GetChild(a).DORotate(pos[a].eulerAngles, 1).OnComplete(()=> 
                        {
                            state = false;
                        });
                    }
                    else if(!state)
                    {

                        other.transform.GetChild(a).DOMove(pos2[a].position, 1);
                        other.transform.GetChild(a).DORotate(pos2[a].eulerAngles, 1);
                        if (a == 0)
                        {
                            gameObject.SetActive(false);
                            arm.DOLocalRotate (vect, 1);
                            Level7.instance.fade();
                        }
                    }
                }
            });
        }
    }
}
