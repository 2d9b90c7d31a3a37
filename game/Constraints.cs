/*
 * Serializable Unity enums name constraint axes, follow modes, loop modes and touch-control
 * states, holding values without behavior.
 */
using UnityEngine;
/// <summary>
/// X is pinned to 0, so Y and Z take 1 and 2.
/// </summary>
[System.Serializable]
public enum ConstraintAxis {X = 0, Y, Z};
[System.Serializable]
public enum FollowType {
	Simple,
	Facing,
	SmoothFacing,
	SmoothDamping,
	Simple2D,
	Facing2D,
	SmoothFacing2D
};
[System.Serializable]
public enum LoopType {
	Once,
	Cycled,
	PingPong,
	SeveralTimes
};
[System.Serializable]
public enum ControlState {
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers
};
