/*
 * On Start, finds the pickup and Level3 components in the scene. The first particle hit while
 * check.empty() is true shows sand and hides arrow. Two seconds later the particles stop, pile is
 * hidden, sand grows to scale 15 and Level3.ProgressToNext runs.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;

public class drop : MonoBehaviour
{
    public GameObject sand, arrow, pile,carcont,excontrol;
    public pickup check;
    Vector3 vector;
    Level3 level;
    bool dropped;
    public ParticleSystem particle;
    void Start()
    {
        vector = new Vector3(15, 15, 15);
        // This replaces any pickup assigned in the inspector.
        check = FindObjectOfType<pickup>();
        level = FindObjectOfType<Level3>();
    }

    private void Update()
    {

    }
    public void OnParticleCollision(GameObject other)
    {
        // Only the first particle collision while empty() is true starts partdrop.
        if (check.empty() && !dropped)
        {
            dropped = true;
            sand.SetActive(true);
            arrow.SetActive(false);
            StartCoroutine(partdrop());
        }
    }
    IEnumerator partdrop()
    {
        yield return new WaitForSeconds(2);
        particle.Stop();
        pile.SetActive(false);
        sand.transform.DOScale(vector, 2);
        level.ProgressToNext();
    }
}
