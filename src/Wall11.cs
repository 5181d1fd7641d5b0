/*
 * When an object tagged s enters, this wall hides its first child, disables its box collider,
 * detaches the rope through AttachOnCollision_QR2 and tweens the object onto pos over one second.
 * When that rotation finishes, each child of the object is staggered onto the arr slot with the
 * same index. The first pass of that loop also reports 25 percent to Level11 and starts an 8
 * second wait. The static check counter is shared by every Wall11, so the first wait to finish
 * calls fade and the next one calls faded.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Cameras;

public class Wall11 : MonoBehaviour
{
    public string s;
    public Transform pos;
    int count;
    public Transform[] arr;
    /// <summary>
    /// Shared across all instances and set back to 0 in OnDestroy, so after a reset the next
    /// finished wait calls fade again.
    /// </summary>
    static int check;
    float del;
    int x;
    private void Start()
    {

    }

    private void OnDestroy()
    {
        check = 0;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == s)
        {
            // The child count is taken before the tweens start, so arr needs at least this many
            // entries.
            count = other.transform.childCount;
            gameObject.transform.GetChild(0).gameObject.SetActive(false);
            gameObject.GetComponent<BoxCollider>().enabled = false;
            FindObjectOfType<AttachOnCollision_QR2>().Detach();
            other.transform.DOMove(pos.position, 1);
            other.transform.DORotate(pos.eulerAngles, 1).OnComplete(() =>
            {
                for (int a = 0; a < count; a++)
                {
                    if (a == 0)
                    {
                        Level11.instance.Percentage(25);
                        StartCoroutine(start());
                    }

                    // del starts at 0 and rises 0.2 per child before use, so children start at
                    // 0.2, 0.4 and 0.6 s.
                    del += 0.2f;
                    other.transform.GetChild(a).DOMove(arr[a].position, 1).SetDelay(del).SetEase(Ease.InQuad);
                    other.transform.GetChild(a).DORotate(arr[a].eulerAngles, 1).SetDelay(del).SetEase(Ease.Linear);
                    other.transform.GetChild(a).DOScale(arr[a].localScale, 1).SetDelay(del);
                }
            });
        }
    }
    IEnumerator start()
    {
        yield return new WaitForSeconds(8);
        if (check == 0)
        {
            Level11.instance.fade();
            check++;
        }
        else if (check == 1)
        {
            Level11.instance.faded();
        }
    }
}
