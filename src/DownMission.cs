/*
 * Slides this UI element's x to 200 over 2 seconds, snaps it to 750, and repeats for as long as it
 * exists.
 */
using DG.Tweening;
using UnityEngine;

public class DownMission : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

        start();
    }
    void start()
    {
        GetComponent<RectTransform>().DOAnchorPosX(200, 2).SetEase(Ease.Linear).OnComplete(() =>
      {

          GetComponent<RectTransform>().DOAnchorPosX(750, 0.0001f).SetEase(Ease.Linear).OnComplete(() =>
        {
            start();
        });


      });
    }
}
