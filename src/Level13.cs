using DG.Tweening;
using UnityEngine;

public class Level13 : Level
{
    public static Level13 instance;

    void Awake()
    {
        instance = this;
    }

    public void faded(Collider load, Transform[] arr, Transform body)
    {
        screen.DOFade(1, 1).OnComplete(() =>
        {
            for (int i = 0; load.transform.childCount > 0; i++)
            {
                Transform child = load.transform.GetChild(0);
                child.position = arr[i].position;
                child.eulerAngles = arr[i].eulerAngles;
                child.parent = body;
            }
            screen.DOFade(0, 1);
        });
    }
}
