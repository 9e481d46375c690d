using System;

/// <summary>
/// The race modes saved as "RaceMode" in PlayerPrefs.
/// </summary>
[Serializable]
public class RaceModeType
{
	public /*public */const int Normal = 0;
	public /*public */const int TimeTrial = 1;
	public /*public */const int Elimination = 2;
}
