/*
 * On the first entry by a collider tagged Picked, Player or pick, this component hides arrowfalse
 * and highlight and shows Coll. The state flag, set true in Start, then blocks later entries. The
 * tag of every entering collider is printed, whether or not it matches.
 */
using DG.Tweening;
using UnityEngine;
using UnityStandardAssets.Cameras;

public class arrows : MonoBehaviour
{
    public GameObject arrowfalse;
    public GameObject Coll;
    public GameObject highlight;
    bool state;
    public string pick;
    private void Start()
    {
        state = true;
    }

    private void Update()
    {

    }
    public void OnTriggerEnter(Collider other)
    {
        print(other.gameObject.tag);
        if (other.gameObject.tag == "Picked" || other.gameObject.tag == "Player" || other.gameObject.tag == pick)
        {
            if (state)
            {
                arrowfalse.SetActive(false);
                Coll.SetActive(true);
                highlight.SetActive(false);
                state = false;
            }
        }
    }
}
