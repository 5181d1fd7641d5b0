/*
 * On the first trigger entry, shows stone and tweens obj to dest's local position and rotation
 * over 2 s. The state flag then blocks later entries. Start builds Hand and post from fixed and
 * inspector values, and thRow only waits one second.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class fill : MonoBehaviour
{
    public GameObject stone,pile,obj,dest,hand,bulldozer,dest2,handstone;
    public ParticleSystem particle;
    public RCC_CarControllerV3 car;
    Vector3 scaler,post,Hand;
    int a;
    bool state;
    public movebulldozer mov;
    public float x,y,z;
    public Level2 level;
    void Start()
    {
        Hand = new Vector3(10, 0, 0);
        // x, y and z are read only here, so later changes do not update post.
        post = new Vector3(x,y,z);
        a = 1;
        state = false;
    }

    
    void Update()
    {

    }
    public void OnTriggerEnter(Collider other)
    {
        if (!state)
        {
            stone.SetActive(true);
            obj.transform.DOLocalMove(dest.transform.localPosition,2);
            obj.transform.DOLocalRotate(dest.transform.localEulerAngles, 2);
            state = true;
            StartCoroutine(thRow());
        }
    }
    IEnumerator thRow()
    {
        yield return new WaitForSeconds(1);
    }
}
