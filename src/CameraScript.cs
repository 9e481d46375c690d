using UnityEngine;
using System;

/// <summary>
/// The main camera's script. It follows target, which the race sets to the chosen car.
/// </summary>
[Serializable]
public class CameraScript: MonoBehaviour
{
	public /*public */Transform target;
}
