using UnityEngine;
using System;

/// <summary>
/// The touch steering input. The race only looks it up.
/// </summary>
[Serializable]
public class TouchInputScript: MonoBehaviour
{
}
