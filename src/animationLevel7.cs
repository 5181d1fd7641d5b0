/*
 * On Start, moves each wall piece toward its arr slot with delays growing by 0.25 s. Once the last
 * delay plus 3 s has passed, it reports 50 percent to Level7.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class animationLevel7 : MonoBehaviour
{
    public GameObject wall ,Parent;
    int count,check;
    public Transform[] arr,pos;
    float del;
    void Start()
    {
        count = wall.transform.childCount;
        for (int a = 0; a < count; a++)
        {
            del+=0.25f; 
            wall.transform.GetChild(0).DOMove(arr[a].position, 0.1f).SetDelay(del).SetEase(Ease.InOutSine);
            wall.transform.GetChild(0).DORotate(arr[a].eulerAngles, 1).SetDelay(del).SetEase(Ease.InQuad);
            // Moving the tweened child out of wall makes GetChild(0) return the next piece on the
            // following pass, so the loop walks all count pieces in order.
            wall.transform.GetChild(0).parent = Parent.transform;
        }
        StartCoroutine(anim(del + 3f));
    }
    IEnumerator anim(float del)
    {
        yield return new WaitForSeconds(del);
        Level7.instance.Percentage(50);
    }

}
