/*
 * start points the free-look camera at Factory, turns it to -110 and sets the wall-clip distance
 * to 100. It then sends each pillar child to obj and afterward to its arr slot. When the last
 * landing tween finishes, com waits 16 s and calls GameManager.LevelComplete.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Cameras;
public class animationPillars : MonoBehaviour
{
    public GameObject pillar,pillar1;
    public Transform[] arr;
    public Transform obj,Factory;
    int a, child;
    float del = 0.35f;
    public void start()
    {
        Camera.main.GetComponentInParent<FreeLookCam>().SetTarget(Factory);
        Camera.main.GetComponentInParent<FreeLookCam>().LookAngle(-110);
        Camera.main.GetComponentInParent<ProtectCameraFromWallClip>().closestDistance = 100;
        for (int b = 0; b < pillar.transform.childCount; b++)
        {
            // del starts at 0.35 and grows by 4 per pillar, so pillar 0 travels to obj over 4.35 s
            // and pillar 1 over 8.35 s. Each pillar then moves to arr[b] in 0.5 s, starting when
            // its travel ends.
            del+=4;
            pillar.transform.GetChild(b).DORotate(obj.eulerAngles, del).SetEase(Ease.Linear);
            pillar.transform.GetChild(b).DOMove(obj.position, del).SetEase(Ease.Linear);
            pillar.transform.GetChild(b).DORotate(arr[b].eulerAngles, 0.5f).SetDelay(del).SetEase(Ease.Linear);
            pillar.transform.GetChild(b).DOMove(arr[b].position, 0.5f).SetDelay(del).SetEase(Ease.Linear).OnComplete(()=> 
            {
                // Only the last pillar to land starts the 16 s wait for LevelComplete.
                if (++child == pillar.transform.childCount)
                {
                    StartCoroutine(com());
                }
            });
        }
    }
    IEnumerator com()
    {
        yield return new WaitForSeconds(16);
        FindObjectOfType<GameManager>().LevelComplete();
    }
    void Update()
    {

    }
}
