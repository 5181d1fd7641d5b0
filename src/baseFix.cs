/*
 * When a collider tagged GroundCubes enters, this object and arrow are hidden, rope is detached,
 * and obj1 tweens to pos1. Meanwhile each child of obj1 is staggered onto its pos slot and scaled
 * with a bounce. Each child's scale callback plays aud and moves Frm to to, and that move's
 * completion shows pillar. percent.Percentage(var) is called immediately.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class baseFix : MonoBehaviour
{
    public Transform[] pos;
    public Transform pos1;
    public Transform Parent;
    public GameObject obj1,pillar, Frm ,to;
    public GameObject arrow;
    float del;
    public AttachOnCollision_QR2 rope;
    public int var;
    public AudioSource aud;
    public Level7 percent;
    private void Start()
    {
        del = 0.5f;
    }
    private void Update()
    {

    }
    private void OnTriggerEnter(Collider other)
    {
        print(other.gameObject.tag);
        if (other.gameObject.tag == "GroundCubes")
        {
            gameObject.SetActive(false);
            print("off");
            arrow.SetActive(false);
            rope.Detach();
            obj1.transform.DOMove(pos1.position, 1);
            obj1.transform.DORotate(pos1.eulerAngles, 1);
            for (int a = 0; a < obj1.transform.childCount; a++)
            {
                // del starts at 0.5 and rises by 0.25 per child, so child 0 moves from 0.75 s and
                // scales from 1.25 s.
                del += 0.25f;
                obj1.transform.GetChild(a).DORotate(pos[a].eulerAngles, 0.5f).SetDelay(del);
                obj1.transform.GetChild(a).DOMove(pos[a].position, 1).SetDelay(del);
                obj1.transform.GetChild(a).DOScale(pos[a].localScale, 1).SetDelay(del + 0.5f).SetEase(Ease.InBounce).OnComplete(() =>
                {
                    aud.Play();
                    Frm.transform.DOMove(to.transform.position, 2).OnComplete(() =>
                    {
                        pillar.SetActive(true);
                    });
                });
            }
            percent.Percentage(var);
        }
    }
}
