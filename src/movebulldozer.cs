using UnityEngine;

public class movebulldozer : MonoBehaviour
{
}
