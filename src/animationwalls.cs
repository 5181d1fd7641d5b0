/*
 * OnEventTrigger only writes a debug log line, and Start and Update are empty.
 */
using DG.Tweening;
using UnityEngine;

public class animationwalls : MonoBehaviour
{
    private void Start()
    {

    }
    private void Update()
    {

    }
    public void OnEventTrigger()
    {
        Debug.Log("ddd");
    }
}
