/*
 * Swaps objects on trigger entry: each entry hides one object, the first shows another, later
 * entries show a third.
 */
using UnityEngine; 

public class Enable2Objects : MonoBehaviour
{
    public GameObject enable;
    public GameObject enable1;
    public GameObject disable;

    int count; 
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other)
    {
       disable.SetActive(false);
        if(count == 0)
        {
            enable.SetActive(true);
            count++;
        }
        else 
        {
            // count stops at 1, so each later entry lands here.
            if (count == 1)
            enable1.SetActive(true);
        }
         
    }
}
