/*
 * Holds a Level7 reference and a trigger handler whose body is empty.
 */
using DG.Tweening;
using UnityEngine;

public class Unload : MonoBehaviour
{
    public Level7 level;
    public void OnTriggerEnter()
    {
    }
}
