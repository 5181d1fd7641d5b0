/*
 * Twenty-five seconds after Start, calls Level11.instance.secondWall once, unless the coroutine is
 * stopped first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class level2part : MonoBehaviour
{
    private void Start()
    {
        StartCoroutine(start());
    }
    IEnumerator start()
    {
        yield return new WaitForSeconds(25);
        Level11.instance.secondWall();
    }
}
