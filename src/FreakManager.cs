/*
 * Each frame, copies three named ControlFreak2 input axes onto the crane controller as integer
 * states.
 */
using UnityEngine;

public class FreakManager : MonoBehaviour {

    public CranController cranControlls;

    void Update()
    {
        // The int cast truncates toward zero, so a partial axis value like 0.7 becomes 0.
        cranControlls.StateRotatPart = (int)ControlFreak2.CF2Input.GetAxis("TowerCraneL&R");
        cranControlls.StateScroll = (int)ControlFreak2.CF2Input.GetAxis("TowerCraneU&D");
        cranControlls.StateRope = (int)ControlFreak2.CF2Input.GetAxis("Rope");
    }
}
