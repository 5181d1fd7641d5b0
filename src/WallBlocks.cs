/*
 * When an object tagged Tag enters, it is reparented under Level13's transform and car's Rigidbody
 * is made kinematic. The object, arr and body are then handed to Level13.faded.
 */
using DG.Tweening;
using UnityEngine;

public class WallBlocks : MonoBehaviour
{
    public string Tag;
    public Transform[] arr;
    public Transform pos, body;
    public GameObject car;
    private void Start()
    {

    }
    private void Update()
    {

    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == Tag)
        {
            other.transform.parent = Level13.instance.transform;
            car.GetComponent<Rigidbody>().isKinematic = true;
            print(Tag);
            Level13.instance.faded(other, arr, body);
        }
    }
}
