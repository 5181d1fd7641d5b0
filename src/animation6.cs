/*
 * On Start, every child of obj flies to pos with delays rising by 0.2 s from 0.45 s. Each arrival
 * sends the child at index counter onward to arr[counter], which is not necessarily the child that
 * arrived. That second hop reads delay at callback time, when it already holds its final value,
 * 0.25 plus 0.2 per child.
 */
using DG.Tweening;
using UnityEngine;

public class animation6 : MonoBehaviour
{
    public Transform obj;
    public Transform pos;
    public Transform[] arr;
    int count, counter;
    float delay = 0.25f;
    private void Start()
    {
        count = obj.childCount;
        start();
    }
    private void Update()
    {

    }
    void start()
    {
        for (int a = 0; a < count; a++)
        {
            delay += 0.2f;
            obj.GetChild(a).DOMove(pos.position, 1.5f).SetDelay(delay).OnComplete(() =>
            {
                obj.GetChild(counter).DOMove(arr[counter].position, 1.5f).SetDelay(delay);
                counter++;
            });
        }
    }
}
