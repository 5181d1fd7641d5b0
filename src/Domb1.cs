using DG.Tweening;
using UnityEngine;

public class Domb1 : MonoBehaviour
{
    public string s;
    public Transform[] arr;
    public Transform[] arr2;
   
    public GameObject arrow;

   
    /// <summary>
    /// Static, so every Domb1 slot shares it; it starts again from 0 when the scene unloads. arr
    /// needs more entries than there are placements.
    /// </summary>
    static int placedCount;
   
    /// <summary>
    /// Shared the same way, so the reveal follows the placements across all the slots.
    /// </summary>
    static int revealIndex;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnDestroy()
    {
        placedCount = 0;
        revealIndex = 0;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == s)
        {
            Level12.instance.Percentage(15);
            FindObjectOfType<AttachOnCollision_QR2>().Detach();
            // This reads the count before the increment below, so the first placement goes to
            // arr[0] and the second to arr[1].
            other.transform.DOMove(arr[placedCount].position, 2);
            other.transform.DORotate(arr[placedCount].eulerAngles, 2).OnComplete(() =>
            {
              
                other.gameObject.SetActive(false);
                arr[revealIndex].gameObject.SetActive(true);
                if(revealIndex==0)
                {
                    arr[0].gameObject.GetComponent<BoxCollider>().enabled = false;
                }
                revealIndex++;

            });

            placedCount++;
            if (placedCount == 2)
            {
                arr[0].gameObject.GetComponent<BoxCollider>().enabled = true;
                arr[1].gameObject.GetComponent<BoxCollider>().enabled = true;
                Level12.instance.next();
                arrow.SetActive(true);
            }
            // Disabling this slot stops it from triggering again. The tweens run on the other
            // object and keep going.
            gameObject.SetActive(false);
        }
    }
}
