// Stand-in for the joystick component of the Easy Touch Controls package, which no registry
// serves: only the speed that the game sets. It moves nothing.
using UnityEngine;

public class ETCJoystick : MonoBehaviour {
	public float tmSpeed;
}
