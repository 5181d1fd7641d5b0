/*
 * Any collider entering starts the sequence: the highlight goes off, the trigger is disabled,
 * arrowActive turns on, obj is reparented under Parent and AttachOnCollision_QR2.Picked is
 * cleared. obj tweens to pos1, then its children move to their arr slots one second apart. Each
 * arrival enables CraneControl_QR2 and starts part2, which points the camera at hook after del
 * seconds. perc calls level.Percentage after del plus 7 s.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class animforlevel8 : MonoBehaviour
{
    public Transform[] arr;
    public Transform obj;
    public Transform Parent;
    public Transform pos1;
    public GameObject highlight, arrowActive, car, hook, crain;
    public Level3 level;
    float del;
    bool state;
    public string pick;
    private void Start()
    {
        del = 0.25f;
        state = true;
    }
    private void Update()
    {

    }
    public void OnTriggerEnter(Collider other)
    {
        highlight.SetActive(false);
        GetComponent<BoxCollider>().enabled = false;
        arrowActive.SetActive(true);
        obj.parent = Parent;
        AttachOnCollision_QR2.Picked = false;
        obj.DOMove(pos1.position, 0.5f);
        obj.DOScale(pos1.localScale, 0.5f);
        obj.DOLocalRotate(arr[0].eulerAngles, 0.5f).OnComplete(() =>
        {
            for (int a = 0; a < obj.childCount; a++)
            {
                // del starts at 0.25 and rises by 1 per child, giving delays of 1.25 s, 2.25 s and
                // so on.
                del += 1;
                obj.GetChild(a).DOMove(arr[a].position, 0.75f).SetDelay(del).SetEase(Ease.Linear).OnComplete(() =>
                {
                    crain.GetComponent<CraneControl_QR2>().enable = true;
                    StartCoroutine(part2());


                });

            }
        });
        // perc starts before obj's half-second tween completes, while del is still 0.25, so it
        // waits 7.25 s.
        StartCoroutine(perc());
    }
    IEnumerator part2()
    {
        yield return new WaitForSeconds(del);
        Camera.main.GetComponentInParent<UnityStandardAssets.Cameras.FreeLookCam>().SetTarget(hook.transform);

    }
    IEnumerator perc()
    {
        yield return new WaitForSeconds(del + 7);
        level.Percentage();
    }
}
