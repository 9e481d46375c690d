using System;

/// <summary>
/// The steering modes saved as "Steering" in PlayerPrefs. Other values are the game's other
/// steering modes, which keep the track's base handling.
/// </summary>
[Serializable]
public class SteeringModeType
{
	public /*public */const int Wheel = 0;
}
