/*
 * Empty MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class lev3Exc : MonoBehaviour
{
    void Start()
    {

    }
    void Update()
    {

    }
}
