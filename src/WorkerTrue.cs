/*
 * Runs a cutscene when anything enters the trigger. The entering collider's parent Rigidbody is
 * frozen and fade starts. fade, fill and faded chain through tween callbacks: the screen fades to
 * black, mixture is swapped for mixture1 and the camera follows it, then the screen clears and
 * rotate tilts to pourRotation. The particles then play and the pile scales up. Finally faded
 * fades the screen again, reports 25 percent to Level10, enables TPS and last, and hands the
 * camera back to character.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;

public class WorkerTrue : MonoBehaviour
{
    public GameObject mixture, arrow, mixture1, character, rotate, pile, outline, last, TPS, CarContorl;
    public Image screen;
    Vector3 vect, pourRotation, pileScale;
    public ParticleSystem part;
    public float x, y, z;
    public float PileX, PileY, PileZ;

    void Start()
    {
        vect = rotate.transform.localEulerAngles;
        // x, y, z and PileX, PileY, PileZ are read only here, so changes made after Start do not
        // reach the tweens.
        pourRotation = new Vector3(x, y, z);
        pileScale = new Vector3(PileX, PileY, PileZ);
    }

    private void Update()
    {

    }
    private void OnTriggerEnter(Collider other)
    {
        // The collider is disabled first so that a second entry cannot restart the sequence
        // partway through.
        GetComponent<BoxCollider>().enabled = false;
        outline.SetActive(false);
        other.GetComponentInParent<Rigidbody>().isKinematic = true;
        fade();
    }
    public void fade()
    {
        screen.DOFade(1, 2).OnComplete(() =>
        {
            CarContorl.SetActive(false);
            mixture.SetActive(false);
            arrow.SetActive(false);
            mixture1.SetActive(true);
            character.SetActive(true);
            Camera.main.GetComponentInParent<FreeLookCam>().SetTarget(mixture1.transform);
            screen.DOFade(0, 1).OnComplete(() =>
            {
                rotate.transform.DOLocalRotate(pourRotation, 2).OnComplete(() =>
                {
                    part.Play();
                    StartCoroutine(fill());
                });
            });
        });
    }
    public void faded()
    {
        screen.DOFade(1, 2).OnComplete(() =>
        {
            Level10.instance.Percentage(25);
            mixture1.SetActive(false);
            screen.DOFade(0, 1).OnComplete(() =>
            {
                MissionUI.instance.panel(15);
                TPS.SetActive(true);
                Camera.main.GetComponentInParent<FreeLookCam>().SetTarget(character.transform);
                Camera.main.GetComponentInParent<ProtectCameraFromWallClip>().closestDistance = 15;
                last.SetActive(true);
            });
        });
    }

    IEnumerator fill()
    {
        yield return new WaitForSeconds(1);
        pile.transform.DOScale(pileScale, 1).OnComplete(() =>
        {
            part.Stop();
            faded();
        });
    }
}
