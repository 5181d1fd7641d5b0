/*
 * The first collider to enter, whatever its tag, shows objActive and hides objFalse. Later entries
 * do nothing because state stays false.
 */
using UnityEngine;

public class arrowsActive : MonoBehaviour
{
    public GameObject objActive, objFalse;
    public string Tag;
    bool state = true;
    private void OnTriggerEnter(Collider other)
    {
        if (state)
        {
            objActive.SetActive(true);
            objFalse.SetActive(false);
            state = false;
        }
    }

}
