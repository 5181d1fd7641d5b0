// Stand-ins for the tower-crane controller (CranController) and the car controller
// (RCC_CarControllerV3): the members the scripts use.
using UnityEngine;

public class CranController : MonoBehaviour
{
    public int StateRotatPart, StateScroll, StateRope;
}

public class RCC_CarControllerV3 : MonoBehaviour
{
}
