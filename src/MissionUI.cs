using System.Collections;
using UnityEngine;

public class MissionUI : MonoBehaviour
{
    public static MissionUI instance;
    public GameObject Panel;

    void Awake()
    {
        instance = this;
    }

    public void panel(int seconds)
    {
        Panel.SetActive(true);
        StartCoroutine(hide(seconds));
    }

    IEnumerator hide(int seconds)
    {
        yield return new WaitForSeconds(seconds);
        Panel.SetActive(false);
    }
}
