/*
 * Marker component holding a single public flag, ExtensibleKinematic, which defaults to false.
 */
using UnityEngine;

public class UltimateRopeLink : MonoBehaviour 
{
	public bool ExtensibleKinematic = false;
}
