/*
 * Loops a digging animation with DOTween: arm swings out, hand tilts, a dig marker sinks, arm and
 * body turn, hand returns, sand grows with particles, then after a pause the body turns back and
 * it repeats. Each step starts from the previous tween's OnComplete, so steps run strictly in
 * order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening; 

public class ExAnim : MonoBehaviour
{
    public Transform arm;
    public Transform hand;
    public Transform body;
    public Transform sand;
    public Transform Sandhand;
    public Transform sandDig;
    /// <summary>
    /// Indices 0-2 hold rest angles, 3-5 target angles from the inspector.
    /// </summary>
    Vector3[] vect; 
    Vector3 sandScale;
    Vector3 digPosition;
    int counter;
    public ParticleSystem particle;
    public float armX;
    public float armY;
    public float armZ;

    public float handX;
    public float handY;
    public float handZ;

    public float bodyX;
    public float bodyY;
    public float bodyZ;
    // Start is called before the first frame update
    void Start()
    {
        vect = new Vector3[6];
        vect[0] = arm.localEulerAngles;
        vect[1] = hand.localEulerAngles;
        vect[2] = body.localEulerAngles;
        vect[3] = new Vector3 (armX, armY, armZ);
        vect[4] = new Vector3(handX, handY, handZ);
        vect[5] = new Vector3(bodyX, bodyY, bodyZ);
        digPosition = sandDig.localPosition;
        start();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void start()
    {
        arm.DOLocalRotate(vect[3], 2f).OnComplete(() =>
        {
            Sandhand.gameObject.SetActive(true);
            hand.DOLocalRotate(vect[4], 1f).OnComplete(() =>
            {
         // The dig point drops 2 units per cycle for three cycles, ending 6 below its start.
         if(counter < 3)
        {
            digPosition -= new Vector3(0f, 2f, 0f);
            counter++;
        }
                sandDig.DOLocalMove(digPosition, 1f, false);
                arm.DOLocalRotate(vect[0], 2f).OnComplete(() =>
                {
                    body.DOLocalRotate(vect[5], 2f).OnComplete(() =>
                    {
                        hand.DOLocalRotate(vect[1], 1f).OnComplete(() =>
                        {
                            // sandScale starts at zero and becomes (2,2,1.2), then (4,4,2.4);
                            // counter is already 3 in the third cycle, so only two scalings apply.
                            sandScale += new Vector3(2f, 2f, 1.2f); 
                            particle.Play();
                            if(counter < 3)
                            sand.DOScale(sandScale, 2f);
                            Sandhand.gameObject.SetActive(false);
                            StartCoroutine(Wait());
                        });
                    });
                });
            });
        });
    }
    IEnumerator Wait() 
    {
        yield return new WaitForSeconds(4f);
        particle.Stop();
        // Calling start() after the body returns makes the loop endless.
        body.DOLocalRotate(vect[2], 2f).OnComplete(() =>
        {
            start();
        });
    }
}
