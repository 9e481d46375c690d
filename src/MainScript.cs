using UnityEngine;
using System;

/// <summary>
/// The menu's script. It holds the game's settings that other scenes read.
/// </summary>
[Serializable]
public class MainScript: MonoBehaviour
{
	// The interstitial ad unit id from the ad account; a release build sets the game's own id here.
	[NonSerialized]
	public /*public */static string IdInterstitial = "interstitial-ad-unit-id";
}
