// Stand-in for the third-party car controller: it holds the settings the game sets and drives
// nothing; the example stands in for its physics.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {
	public Texture2D steeringWheelTexture;
	public bool canControl;
	public bool useAccelerometerForSteer;
	public bool steeringWheelControl;
}
