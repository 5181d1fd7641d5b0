using UnityEngine;

public class pickup : MonoBehaviour
{
    public GameObject sand;
    public string Tag;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == Tag)
        {
            sand.SetActive(true);
        }
    }

    public bool empty()
    {
        if (!sand.activeSelf)
        {
            return false;
        }
        sand.SetActive(false);
        return true;
    }
}
