/*
 * When an object tagged Tag enters, adds 15 to the Level12 percentage, hides this slot, detaches
 * the object and tweens it onto pos, then spreads its children.
 */
using DG.Tweening;
using UnityEngine;

public class Domb2 : MonoBehaviour
{
    public string Tag;
    public Transform[] arr;

    public Transform pos;


   

   static int count=0;

    void OnDestroy()
    {
        count = 0;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == this.Tag)
        {
            Level12.instance.Percentage(15);
            count++;
            this.gameObject.SetActive(false);
            FindObjectOfType<AttachOnCollision_QR2>().Detach();
            other.transform.DOMove(pos.position, 2);
            other.transform.DORotate(pos.eulerAngles, 2).OnComplete(() =>
            {
                // Child i goes to arr[i], so arr needs at least as many entries as there are
                // children.
                for (int i = 0; i < other.transform.childCount; i++)
                {
                    other.transform.GetChild(i).DOMove(arr[i].position, 2).SetEase(Ease.Linear);
                    other.transform.GetChild(i).DORotate(arr[i].eulerAngles, 2).SetEase(Ease.Linear);
                   
                }
            });

            // count is static, so the second placement across all slots calls fade, straight away
            // rather than after the tweens.
            if (count > 1)
            {
                
                Level12.instance.fade();
              
            }
        }
    }
    

}
