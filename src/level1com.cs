/*
 * Calls level.Percentage each time any collider enters this trigger.
 */
using UnityEngine;

public class level1com : MonoBehaviour
{
    public Level1 level;
    void Start()
    {

    }
    void Update()
    {

    }
    public void OnTriggerEnter(Collider other)
    {
        level.Percentage();
    }
}
