using UnityEngine;
using System;

/// <summary>
/// Drives one car. LapTimeManagerScript sets its handling and torque for the chosen track and
/// steering, and reads the waypoint the player's car heads for next.
/// </summary>
[Serializable]
public class CarScript: MonoBehaviour
{
	public /*public */float TurningAmount;
	public /*public */float WheelColliderFLSidewaysFrictionStiffness;
	public /*public */float WheelColliderFRSidewaysFrictionStiffness;
	public /*public */float WheelColliderRLSidewaysFrictionStiffness;
	public /*public */float WheelColliderRRSidewaysFrictionStiffness;
	public /*public */float RigidbodyVelocityLimiterDefault;
	public /*public */float MotorTorqueDefault;
	public /*public */float MotorTorque;
	public /*public */float MotorTorqueReverse;
	
	[NonSerialized]
	public /*public */static int NextWaypointIndex;
}
