/*
 * Runs one race scene for the player's car. On wake it reads the chosen track, car, race mode and
 * steering mode from PlayerPrefs, switches the track's prop objects on or off, sets the car's
 * handling and torque, and builds an on-screen race clock from GUITexture objects found by
 * hierarchy path. Each frame, Update either plays a four-step countdown or waits for
 * OnTriggerEnter, then advances the clock by swapping one visible digit object per column. Public
 * static flags hold the race state, so Awake resets them for every race. Once
 * RaceFinishedForPlayer or CargoDropped is true, time slows, a race-over label appears and the
 * Results scene loads after a delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

[Serializable]
public class LapTimeManagerScript: MonoBehaviour
{
	/// <summary>
	/// Found on the object named Main Camera in Awake, which replaces any Inspector value. Each
	/// track branch gives it the chosen car's transform as its target.
	/// </summary>
	public /*public */CameraScript ScriptForCamera;
	/// <summary>
	/// Looked up on the object named TouchInput in Awake.
	/// </summary>
	public /*public */TouchInputScript TouchInput;
	/// <summary>
	/// Taken from ChosenCarObject in Awake before any track branch runs, because the branches and
	/// the torque setup write the car's handling through this reference.
	/// </summary>
	public /*public */CarScript ScriptForCar;
	
	/// <summary>
	/// Assigned in the Inspector, since no code here looks it up. Update puts the CornerHardRight
	/// texture on it and turns it off again after DurationForCornerWarningSign seconds.
	/// </summary>
	public /*public */GUITexture GUITextureHolderCornerWarningSign;
	/// <summary>
	/// Found and hidden in InitializeOtherGUITextures, resized in ScaleGUITextures, and shown by
	/// LoadRaceOverTexture two seconds after the finish.
	/// </summary>
	public /*public */GUITexture GUITextureHolderRaceOverLabel;
	/// <summary>
	/// Parent object of the race clock. Awake activates it only in Normal race mode.
	/// </summary>
	public /*public */GameObject GUITextureHolderRaceTimeDigitsGameObject;
	
	/// <summary>
	/// Holder objects for the clock columns. The per-digit objects sit under them by path, for
	/// example Minutes/3, so moving a holder's transform in SetRaceTimeDigitGUITexturesPosition
	/// moves its digits with it.
	/// </summary>
	public /*public */GUITexture GUITextureRHolderMinutes;
	/// <summary>
	/// Separator between minutes and tens of seconds. It and the second separator both get the
	/// Numbers/DoublePoint texture.
	/// </summary>
	public /*public */GUITexture GUITextureRHolderDoublePointFirst;
	public /*public */GUITexture GUITextureRHolderDoublePointSecond;
	public /*public */GUITexture GUITextureRHolderOnesOfSeconds;
	public /*public */GUITexture GUITextureRHolderTensOfSeconds;
	public /*public */GUITexture GUITextureRHolderOneTenthOfSeconds;
	/// <summary>
	/// Digit objects for the minutes column, filled in order 0 to 9 so that the list index equals
	/// the digit drawn. UpdateRaceTimeDigits depends on this when it picks an object by the
	/// computed digit.
	/// </summary>
	public /*public */List<UnityEngine.GUITexture>  ListOfRMinutes = new List<UnityEngine.GUITexture >();
	public /*public */List<UnityEngine.GUITexture>  ListOfROnesOfSeconds = new List<UnityEngine.GUITexture >();
	/// <summary>
	/// Only six entries, for digits 0 to 5, because the tens digit of a seconds value below 60
	/// never passes 5.
	/// </summary>
	public /*public */List<UnityEngine.GUITexture>  ListOfRTensOfSeconds = new List<UnityEngine.GUITexture >();
	public /*public */List<UnityEngine.GUITexture>  ListOfROneTenthOfSeconds = new List<UnityEngine.GUITexture >();
	/// <summary>
	/// Digits computed from RaceTimeForCar on each call of UpdateRaceTimeDigits.
	/// </summary>
	private /*private */int RMinutes;
	private /*private */int RSeconds;
	private /*private */int RTensOfSeconds;
	private /*private */int ROnesOfSeconds;
	private /*private */int ROneTenthOfSeconds;
	/// <summary>
	/// Digits shown after the last update. They start at the int default 0, which matches the 0
	/// objects Awake makes visible in Normal mode, so only a real change triggers a swap.
	/// </summary>
	private /*private */int RPreviousMinutes;
	private /*private */int RPreviousSeconds;
	private /*private */int RPreviousTensOfSeconds;
	private /*private */int RPreviousOnesOfSeconds;
	private /*private */int RPreviousOneTenthOfSeconds;
	/// <summary>
	/// The visible digit object of each column. It is hidden before the next digit's object is
	/// shown.
	/// </summary>
	private /*private */GameObject RPreviousActiveMinutesGameObject;
	private /*private */GameObject RPreviousActiveTensOfSecondsGameObject;
	private /*private */GameObject RPreviousActiveOnesOfSecondsGameObject;
	private /*private */GameObject RPreviousActiveOneTenthOfSecondsGameObject;
	
	/// <summary>
	/// Copied from RaceTimeForCar once when the race ends. Because it is static, it keeps its value
	/// when the Results scene loads.
	/// </summary>
	[NonSerialized]
	public /*public */static float ResultsRaceTime;
	/// <summary>
	/// Chooses between the countdown start and the trigger start. Awake sets it to false before
	/// anything reads it.
	/// </summary>
	[NonSerialized]
	public /*public */static bool UseStartingLights;
	/// <summary>
	/// Once true, Update stops the countdown, the clock, the music start and the warning sign,
	/// slows time and schedules the Results scene.
	/// </summary>
	[NonSerialized]
	public /*public */static bool RaceFinishedForPlayer;
	/// <summary>
	/// Set by OnTriggerEnter when the countdown is off. Until then, Update does not advance the
	/// clock in that mode.
	/// </summary>
	[NonSerialized]
	public /*public */static bool RaceStartedForPlayer;
	/// <summary>
	/// Gates the corner-warning logic in Update. Awake resets it to false.
	/// </summary>
	[NonSerialized]
	public /*public */static bool ShowWarningSigns;
	/// <summary>
	/// Guard that lets the end-of-race coroutines and the ResultsRaceTime copy happen once per
	/// race.
	/// </summary>
	[NonSerialized]
	public /*public */static bool LoadResultsSceneCalled;
	/// <summary>
	/// Must be true for Update to start the background music and its fade-in. Awake resets it to
	/// false.
	/// </summary>
	[NonSerialized]
	public /*public */static bool PlayBackgroundMusic;
	/// <summary>
	/// Textures Numbers/0 to Numbers/9 in digit order, shared by all four clock columns.
	/// </summary>
	private /*private */List<Texture2D>  ListOfNumberTextures = new List<Texture2D >();
	/// <summary>
	/// Countdown objects 0 to 3, shown one at a time by Update during the first seconds of the
	/// level.
	/// </summary>
	private /*private */List<UnityEngine.GUITexture>  ListOfStartingLightNumbers = new List<UnityEngine.GUITexture >();
	private /*private */Texture2D CornerHardLeft;
	/// <summary>
	/// Loaded from Resources in InitializeOtherGUITextures and put on the warning sign by Update.
	/// </summary>
	private /*private */Texture2D CornerHardRight;
	/// <summary>
	/// Level time of the latest frame that asked for the warning sign. Update hides the sign once
	/// more than DurationForCornerWarningSign seconds pass without a refresh.
	/// </summary>
	public /*public */float WarningSignShowingStartTime = 0;
	/// <summary>
	/// Seconds a warning sign stays up after its last refresh. Awake sets it to 3.
	/// </summary>
	public /*public */int DurationForCornerWarningSign;
	
	public /*public */AudioSource AudiosSourceRaceBackgroundMusic ;
	public /*public */AudioSource AudioSourceStartNumberSound;
	public /*public */AudioSource AudioSourceStartNumberGoSound;
	
	/// <summary>
	/// True while the countdown runs. Awake sets it equal to UseStartingLights, and Update clears
	/// it after the last number.
	/// </summary>
	public /*public */bool StartingLightsAreOn;
	/// <summary>
	/// Level time at which the clock reads zero. It is set either when the countdown ends or on the
	/// first trigger entry.
	/// </summary>
	private /*private */float StartTimeForTimer;
	/// <summary>
	/// Upper bound, in seconds of level time, for showing the last countdown number. Awake sets
	/// 4.5, so that number shows from 4.0 to 4.5.
	/// </summary>
	public /*public */float StartingLightsAreOnDuration;
	
	/// <summary>
	/// Scaled seconds between the finish and the Results scene load. Awake sets it to 4.
	/// </summary>
	private /*private */int WaitThisAmountOfSecondsToLoadResultsAfterRaceFinished;
	
	/// <summary>
	/// Read from the ChosenTrack pref. Awake matches it against 0 to 19 to set props and handling,
	/// and Update shows the warning sign only on track 0.
	/// </summary>
	public /*public */int ChosenTrackNumber;
	
	/// <summary>
	/// Player cars, indexed by the ChosenCar pref. The stored value must be a valid index into this
	/// array, or Awake throws.
	/// </summary>
	public /*public */GameObject[]  ArrayOfPlayerCarGameObjects ;
	public /*public */GameObject ChosenCarObject ;
	/// <summary>
	/// Read from the ChosenCar pref with a default of 0.
	/// </summary>
	public /*public */int ChosenCarNumber;
	
	/// <summary>
	/// Seconds since StartTimeForTimer, recomputed on each clock update. It stops changing after
	/// the finish because Update no longer calls UpdateRaceTimeDigits.
	/// </summary>
	public /*public */float RaceTimeForCar;
	
	/// <summary>
	/// Int compared with RaceModeType constants. Only the Normal value shows and positions the
	/// clock in Awake.
	/// </summary>
	public /*public */int RaceMode;
	/// <summary>
	/// Int compared with SteeringModeType constants. The Wheel value lowers the turning amount and
	/// raises rear sideways stiffness.
	/// </summary>
	private /*private */int SteeringMode;
	
	/// <summary>
	/// When true, Update sets RaceFinishedForPlayer in the same frame, so the race ends through the
	/// normal finish path.
	/// </summary>
	[NonSerialized]
	public /*public */static bool CargoDropped = false;
	
	public /*public */GUIText ApuTeksti;
	
	/// <summary>
	/// Keeps the device screen from dimming while this component is enabled. OnDisable restores the
	/// system setting.
	/// </summary>
	public virtual void OnEnable()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	public virtual void OnDisable()
	{
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
	}

	/// <summary>
	/// Prepares the scene before the first frame. It builds the GUI lists, resets static state,
	/// applies the track props and car handling, and then shows the clock in Normal mode. Several
	/// of its steps depend on the ones before them.
	/// </summary>
	public virtual void Awake()
	{
		// Hides the ad banner during the race and requests an interstitial now, so
		// LoadResultsScene can display it after the finish.
		AdMobAndroid.hideBanner(true);
		AdMobAndroid.requestInterstital(MainScript.IdInterstitial);

		// The 30 fps cap also sets the pace of FadeBackgroundMusicIn, which raises the volume by a
		// fixed step once per frame.
		Application.targetFrameRate = 30;
		
		// These initializers must run before ScaleGUITextures, before the digit lists are indexed
		// below and before Update shows the countdown, because they fill the lists and the labels.
		InitializeRaceTimeDigits();
		InitializeOtherGUITextures();
		InitializeListOfStartingLightNumbers();
		
		//get camera script
		ScriptForCamera = (CameraScript)GameObject.Find("Main Camera").GetComponent(typeof(CameraScript));
		//get touchintput script
		TouchInput = (TouchInputScript)GameObject.Find("TouchInput").GetComponent(typeof(TouchInputScript));
		// Needs the digit lists and RaceOverLabel filled by the initializers above. It changes
		// only inset sizes; positions come later from SetRaceTimeDigitGUITexturesPosition.
		ScaleGUITextures();
		// Static fields keep their values across scene loads, so each race resets them here. A
		// RaceFinishedForPlayer or CargoDropped left true from the previous race would otherwise
		// end this one on its first frame.
		PlayBackgroundMusic = false;
		// The countdown is off here. StartingLightsAreOn mirrors UseStartingLights, so the clock
		// waits for OnTriggerEnter.
		UseStartingLights = false;
		if (UseStartingLights == true) {
			StartingLightsAreOn = true;
		} else if (UseStartingLights == false) {
			StartingLightsAreOn = false;
		}
		
		RaceStartedForPlayer = false;
		ShowWarningSigns = false;
		ResultsRaceTime = 0;
		LoadResultsSceneCalled = false;
		CargoDropped = false;
		// Update lerps Time.timeScale toward 0.8 after a finish, and timeScale is global to the
		// application. It is therefore set back to normal speed for the new race.
		Time.timeScale = 1.0F;
		// Four seconds of scaled time. While timeScale is easing below 1 after the finish, this
		// takes somewhat longer in real time.
		WaitThisAmountOfSecondsToLoadResultsAfterRaceFinished = 4;
		DurationForCornerWarningSign = 3;
		
		// The last countdown number is visible while level time lies between 4.0 and this value.
		StartingLightsAreOnDuration = 4.5F;
		RaceFinishedForPlayer = false;
		
		// Normal mode and Wheel steering apply when no pref has been saved.
		RaceMode = PlayerPrefs.GetInt("RaceMode", RaceModeType.Normal);
		SteeringMode = PlayerPrefs.GetInt("Steering", SteeringModeType.Wheel);
		
		// Both default to 0, the first track and the first car.
		ChosenTrackNumber = PlayerPrefs.GetInt("ChosenTrack", 0);
		ChosenCarNumber = PlayerPrefs.GetInt("ChosenCar", 0);
		
		ChosenCarObject = ArrayOfPlayerCarGameObjects[ChosenCarNumber];
		// The track branches below write the handling through ScriptForCar, so it must already be
		// the chosen car's CarScript.
		ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
		
		// One branch per track number, 0 to 19. Each branch shows or hides that track's prop
		// objects and then applies the same handling pattern: turning amount 40, rear sideways
		// stiffness 0.04, front stiffness 0.02 on tracks 0 to 3 or 0.024 on tracks 4 to 19, and a
		// velocity limit of 400.
		if (ChosenTrackNumber == 0) {
			
			ScriptForCar.TurningAmount = 40;
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.02F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.02F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;

			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			// Wheel steering scales the handling set above. Turning becomes 40 * 0.7 = 28 and rear
			// stiffness 0.04 * 1.5 = 0.06, while front stiffness is unchanged.
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			// The car is activated only after its handling values are written, and the camera then
			// gets it as its target.
			ChosenCarObject.SetActive(true);

			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
			
		} else if (ChosenTrackNumber == 1) {
			// Track 1 shows ConcretePipe and hides the six wooden barrels. GameObject.Find returns
			// only active objects, so each prop named in these branches must be active in the
			// scene when Awake runs, or SetActive on the null result throws.
			GameObject ConcretePipe = GameObject.Find("ConcretePipe");
			ConcretePipe.SetActive(true);
			GameObject WoodBarrel0 = GameObject.Find("WoodBarrel0");
			GameObject WoodBarrel1 = GameObject.Find("WoodBarrel1");
			GameObject WoodBarrel2 = GameObject.Find("WoodBarrel2");
			GameObject WoodBarrel3 = GameObject.Find("WoodBarrel3");
			GameObject WoodBarrel4 = GameObject.Find("WoodBarrel4");
			GameObject WoodBarrel5 = GameObject.Find("WoodBarrel5");
			WoodBarrel0.SetActive(false);
			WoodBarrel1.SetActive(false);
			WoodBarrel2.SetActive(false);
			WoodBarrel3.SetActive(false);
			WoodBarrel4.SetActive(false);
			WoodBarrel5.SetActive(false);

			ScriptForCar.TurningAmount = 40;
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.02F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.02F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;

			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			ChosenCarObject.SetActive(true);

			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
			
		} else if (ChosenTrackNumber == 2) {
			// Track 2 shows crates 0 to 2 and hides barrels 0 to 3.
			GameObject WoodCrate0 = GameObject.Find("WoodCrate0");
			GameObject WoodCrate1 = GameObject.Find("WoodCrate1");
			GameObject WoodCrate2 = GameObject.Find("WoodCrate2");
			WoodCrate0.SetActive(true);
			WoodCrate1.SetActive(true);
			WoodCrate2.SetActive(true);
			GameObject Barrel0 = GameObject.Find("Barrel0");
			GameObject Barrel1 = GameObject.Find("Barrel1");
			GameObject Barrel2 = GameObject.Find("Barrel2");
			GameObject Barrel3 = GameObject.Find("Barrel3");
			Barrel0.SetActive(false);
			Barrel1.SetActive(false);
			Barrel2.SetActive(false);
			Barrel3.SetActive(false);

			ScriptForCar.TurningAmount = 40;
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.02F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.02F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;

			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			ChosenCarObject.SetActive(true);

			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
			
		} else if (ChosenTrackNumber == 3) {
			// Track 3 shows wooden barrels 0 to 2 and hides LogSmall.
			GameObject WoodBarrel0 = GameObject.Find("WoodBarrel0");
			GameObject WoodBarrel1 = GameObject.Find("WoodBarrel1");
			GameObject WoodBarrel2 = GameObject.Find("WoodBarrel2");
			WoodBarrel0.SetActive(true);
			WoodBarrel1.SetActive(true);
			WoodBarrel2.SetActive(true);
			GameObject LogSmall = GameObject.Find("LogSmall");
			LogSmall.SetActive(false);

			ScriptForCar.TurningAmount = 40;
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.02F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.02F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;

			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			ChosenCarObject.SetActive(true);

			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
			
		} else if (ChosenTrackNumber == 4) {
			// Track 4 shows all six barrels and hides all six crates. From this track on, the
			// front sideways stiffness is 0.024.
			GameObject Barrel0 = GameObject.Find("Barrel0");
			GameObject Barrel1 = GameObject.Find("Barrel1");
			GameObject Barrel2 = GameObject.Find("Barrel2");
			GameObject Barrel3 = GameObject.Find("Barrel3");
			GameObject Barrel4 = GameObject.Find("Barrel4");
			GameObject Barrel5 = GameObject.Find("Barrel5");
			Barrel0.SetActive(true);
			Barrel1.SetActive(true);
			Barrel2.SetActive(true);
			Barrel3.SetActive(true);
			Barrel4.SetActive(true);
			Barrel5.SetActive(true);
			GameObject WoodCrate0 = GameObject.Find("WoodCrate0");
			GameObject WoodCrate1 = GameObject.Find("WoodCrate1");
			GameObject WoodCrate2 = GameObject.Find("WoodCrate2");
			GameObject WoodCrate3 = GameObject.Find("WoodCrate3");
			GameObject WoodCrate4 = GameObject.Find("WoodCrate4");
			GameObject WoodCrate5 = GameObject.Find("WoodCrate5");
			WoodCrate0.SetActive(false);
			WoodCrate1.SetActive(false);
			WoodCrate2.SetActive(false);
			WoodCrate3.SetActive(false);
			WoodCrate4.SetActive(false);
			WoodCrate5.SetActive(false);

			ScriptForCar.TurningAmount = 40;
			// Front stiffness is 0.024 against a rear of 0.04, or 0.06 once Wheel steering scales
			// it.
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;

			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			ChosenCarObject.SetActive(true);

			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
			
		} else if (ChosenTrackNumber == 5) {
			// Track 5 shows LogSmall and hides ConcretePipe.
			GameObject LogSmall = GameObject.Find("LogSmall");
			LogSmall.SetActive(true);
			
			GameObject ConcretePipe = GameObject.Find("ConcretePipe");
			ConcretePipe.SetActive(false);
			
			ScriptForCar.TurningAmount = 40;
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;
			
			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			ChosenCarObject.SetActive(true);
			
			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
		} else if (ChosenTrackNumber == 6) {
			// Track 6 shows LogSmall and hides all six wooden barrels.
			GameObject LogSmall = GameObject.Find("LogSmall");
			LogSmall.SetActive(true);
			
			GameObject WoodBarrel0 = GameObject.Find("WoodBarrel0");
			GameObject WoodBarrel1 = GameObject.Find("WoodBarrel1");
			GameObject WoodBarrel2 = GameObject.Find("WoodBarrel2");
			GameObject WoodBarrel3 = GameObject.Find("WoodBarrel3");
			GameObject WoodBarrel4 = GameObject.Find("WoodBarrel4");
			GameObject WoodBarrel5 = GameObject.Find("WoodBarrel5");
			WoodBarrel0.SetActive(false);
			WoodBarrel1.SetActive(false);
			WoodBarrel2.SetActive(false);
			WoodBarrel3.SetActive(false);
			WoodBarrel4.SetActive(false);
			WoodBarrel5.SetActive(false);
			
			ScriptForCar.TurningAmount = 40;
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;
			
			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			ChosenCarObject.SetActive(true);
			
			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
		} else if (ChosenTrackNumber == 7) {
			// Track 7 shows all six crates and hides barrels 0 to 4. Barrel5 keeps the state it
			// has in the scene.
			GameObject WoodCrate0 = GameObject.Find("WoodCrate0");
			GameObject WoodCrate1 = GameObject.Find("WoodCrate1");
			GameObject WoodCrate2 = GameObject.Find("WoodCrate2");
			GameObject WoodCrate3 = GameObject.Find("WoodCrate3");
			GameObject WoodCrate4 = GameObject.Find("WoodCrate4");
			GameObject WoodCrate5 = GameObject.Find("WoodCrate5");
			WoodCrate0.SetActive(true);
			WoodCrate1.SetActive(true);
			WoodCrate2.SetActive(true);
			WoodCrate3.SetActive(true);
			WoodCrate4.SetActive(true);
			WoodCrate5.SetActive(true);
			GameObject Barrel0 = GameObject.Find("Barrel0");
			GameObject Barrel1 = GameObject.Find("Barrel1");
			GameObject Barrel2 = GameObject.Find("Barrel2");
			GameObject Barrel3 = GameObject.Find("Barrel3");
			GameObject Barrel4 = GameObject.Find("Barrel4");
			Barrel0.SetActive(false);
			Barrel1.SetActive(false);
			Barrel2.SetActive(false);
			Barrel3.SetActive(false);
			Barrel4.SetActive(false);
			
			ScriptForCar.TurningAmount = 40;
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;
			
			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			ChosenCarObject.SetActive(true);
			
			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
		} else if (ChosenTrackNumber == 8) {
			// Track 8 shows all six wooden barrels and hides ConcretePipe.
			GameObject WoodBarrel0 = GameObject.Find("WoodBarrel0");
			GameObject WoodBarrel1 = GameObject.Find("WoodBarrel1");
			GameObject WoodBarrel2 = GameObject.Find("WoodBarrel2");
			GameObject WoodBarrel3 = GameObject.Find("WoodBarrel3");
			GameObject WoodBarrel4 = GameObject.Find("WoodBarrel4");
			GameObject WoodBarrel5 = GameObject.Find("WoodBarrel5");
			WoodBarrel0.SetActive(true);
			WoodBarrel1.SetActive(true);
			WoodBarrel2.SetActive(true);
			WoodBarrel3.SetActive(true);
			WoodBarrel4.SetActive(true);
			WoodBarrel5.SetActive(true);
			GameObject ConcretePipe = GameObject.Find("ConcretePipe");
			ConcretePipe.SetActive(false);
			
			ScriptForCar.TurningAmount = 40;
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;
			
			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			ChosenCarObject.SetActive(true);
			
			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
		} else if (ChosenTrackNumber == 9) {
			// Track 9 shows all six barrels and hides all six wooden barrels.
			GameObject Barrel0 = GameObject.Find("Barrel0");
			GameObject Barrel1 = GameObject.Find("Barrel1");
			GameObject Barrel2 = GameObject.Find("Barrel2");
			GameObject Barrel3 = GameObject.Find("Barrel3");
			GameObject Barrel4 = GameObject.Find("Barrel4");
			GameObject Barrel5 = GameObject.Find("Barrel5");
			Barrel0.SetActive(true);
			Barrel1.SetActive(true);
			Barrel2.SetActive(true);
			Barrel3.SetActive(true);
			Barrel4.SetActive(true);
			Barrel5.SetActive(true);
			GameObject WoodBarrel0 = GameObject.Find("WoodBarrel0");
			GameObject WoodBarrel1 = GameObject.Find("WoodBarrel1");
			GameObject WoodBarrel2 = GameObject.Find("WoodBarrel2");
			GameObject WoodBarrel3 = GameObject.Find("WoodBarrel3");
			GameObject WoodBarrel4 = GameObject.Find("WoodBarrel4");
			GameObject WoodBarrel5 = GameObject.Find("WoodBarrel5");
			WoodBarrel0.SetActive(false);
			WoodBarrel1.SetActive(false);
			WoodBarrel2.SetActive(false);
			WoodBarrel3.SetActive(false);
			WoodBarrel4.SetActive(false);
			WoodBarrel5.SetActive(false);
			
			ScriptForCar.TurningAmount = 40;
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;
			
			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			ChosenCarObject.SetActive(true);
			
			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
		} else if (ChosenTrackNumber == 10) {
			// Track 10 switches no props on or off. It moves LogSmall to world position (152.5, 3,
			// 88.5) and turns it to Euler angles (90, 180, 0), so LogSmall must be active at load
			// for Find to return it.
			GameObject LogSmall = GameObject.Find("LogSmall");
			LogSmall.transform.position = new Vector3(152.5F, 3, 88.5F);
			LogSmall.transform.rotation = Quaternion.Euler(90,180,0);
			
			ScriptForCar.TurningAmount = 40;
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;
			
			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			ChosenCarObject.SetActive(true);
			
			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
		} else if (ChosenTrackNumber == 11) {
			// Track 11 is the reverse of track 1: ConcretePipe is hidden and the six wooden
			// barrels are shown.
			GameObject ConcretePipe = GameObject.Find("ConcretePipe");
			ConcretePipe.SetActive(false);
			GameObject WoodBarrel0 = GameObject.Find("WoodBarrel0");
			GameObject WoodBarrel1 = GameObject.Find("WoodBarrel1");
			GameObject WoodBarrel2 = GameObject.Find("WoodBarrel2");
			GameObject WoodBarrel3 = GameObject.Find("WoodBarrel3");
			GameObject WoodBarrel4 = GameObject.Find("WoodBarrel4");
			GameObject WoodBarrel5 = GameObject.Find("WoodBarrel5");
			WoodBarrel0.SetActive(true);
			WoodBarrel1.SetActive(true);
			WoodBarrel2.SetActive(true);
			WoodBarrel3.SetActive(true);
			WoodBarrel4.SetActive(true);
			WoodBarrel5.SetActive(true);
			
			ScriptForCar.TurningAmount = 40;
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;
			
			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			ChosenCarObject.SetActive(true);
			
			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
		} else if (ChosenTrackNumber == 12) {
			// Track 12 is the reverse of track 2: crates 0 to 2 are hidden and barrels 0 to 3 are
			// shown.
			GameObject WoodCrate0 = GameObject.Find("WoodCrate0");
			GameObject WoodCrate1 = GameObject.Find("WoodCrate1");
			GameObject WoodCrate2 = GameObject.Find("WoodCrate2");
			WoodCrate0.SetActive(false);
			WoodCrate1.SetActive(false);
			WoodCrate2.SetActive(false);
			GameObject Barrel0 = GameObject.Find("Barrel0");
			GameObject Barrel1 = GameObject.Find("Barrel1");
			GameObject Barrel2 = GameObject.Find("Barrel2");
			GameObject Barrel3 = GameObject.Find("Barrel3");
			Barrel0.SetActive(true);
			Barrel1.SetActive(true);
			Barrel2.SetActive(true);
			Barrel3.SetActive(true);
			
			ScriptForCar.TurningAmount = 40;
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;
			
			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			ChosenCarObject.SetActive(true);
			
			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
		} else if (ChosenTrackNumber == 13) {
			// Track 13 is the reverse of track 3: wooden barrels 0 to 2 are hidden and LogSmall is
			// shown.
			GameObject WoodBarrel0 = GameObject.Find("WoodBarrel0");
			GameObject WoodBarrel1 = GameObject.Find("WoodBarrel1");
			GameObject WoodBarrel2 = GameObject.Find("WoodBarrel2");
			WoodBarrel0.SetActive(false);
			WoodBarrel1.SetActive(false);
			WoodBarrel2.SetActive(false);
			GameObject LogSmall = GameObject.Find("LogSmall");
			LogSmall.SetActive(true);
			
			ScriptForCar.TurningAmount = 40;
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;
			
			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			ChosenCarObject.SetActive(true);
			
			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
		} else if (ChosenTrackNumber == 14) {
			// Track 14 is the reverse of track 4: all six barrels are hidden and all six crates
			// are shown.
			GameObject Barrel0 = GameObject.Find("Barrel0");
			GameObject Barrel1 = GameObject.Find("Barrel1");
			GameObject Barrel2 = GameObject.Find("Barrel2");
			GameObject Barrel3 = GameObject.Find("Barrel3");
			GameObject Barrel4 = GameObject.Find("Barrel4");
			GameObject Barrel5 = GameObject.Find("Barrel5");
			Barrel0.SetActive(false);
			Barrel1.SetActive(false);
			Barrel2.SetActive(false);
			Barrel3.SetActive(false);
			Barrel4.SetActive(false);
			Barrel5.SetActive(false);
			GameObject WoodCrate0 = GameObject.Find("WoodCrate0");
			GameObject WoodCrate1 = GameObject.Find("WoodCrate1");
			GameObject WoodCrate2 = GameObject.Find("WoodCrate2");
			GameObject WoodCrate3 = GameObject.Find("WoodCrate3");
			GameObject WoodCrate4 = GameObject.Find("WoodCrate4");
			GameObject WoodCrate5 = GameObject.Find("WoodCrate5");
			WoodCrate0.SetActive(true);
			WoodCrate1.SetActive(true);
			WoodCrate2.SetActive(true);
			WoodCrate3.SetActive(true);
			WoodCrate4.SetActive(true);
			WoodCrate5.SetActive(true);
			
			ScriptForCar.TurningAmount = 40;
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;
			
			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			ChosenCarObject.SetActive(true);
			
			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
		} else if (ChosenTrackNumber == 15) {
			// Track 15 is the reverse of track 5: LogSmall is hidden and ConcretePipe is shown.
			GameObject LogSmall = GameObject.Find("LogSmall");
			LogSmall.SetActive(false);
			GameObject ConcretePipe = GameObject.Find("ConcretePipe");
			ConcretePipe.SetActive(true);
			
			ScriptForCar.TurningAmount = 40;
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;
			
			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			ChosenCarObject.SetActive(true);
			
			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
		} else if (ChosenTrackNumber == 16) {
			// Track 16 is the reverse of track 6: LogSmall is hidden and all six wooden barrels
			// are shown.
			GameObject LogSmall = GameObject.Find("LogSmall");
			LogSmall.SetActive(false);
			GameObject WoodBarrel0 = GameObject.Find("WoodBarrel0");
			GameObject WoodBarrel1 = GameObject.Find("WoodBarrel1");
			GameObject WoodBarrel2 = GameObject.Find("WoodBarrel2");
			GameObject WoodBarrel3 = GameObject.Find("WoodBarrel3");
			GameObject WoodBarrel4 = GameObject.Find("WoodBarrel4");
			GameObject WoodBarrel5 = GameObject.Find("WoodBarrel5");
			WoodBarrel0.SetActive(true);
			WoodBarrel1.SetActive(true);
			WoodBarrel2.SetActive(true);
			WoodBarrel3.SetActive(true);
			WoodBarrel4.SetActive(true);
			WoodBarrel5.SetActive(true);
			
			ScriptForCar.TurningAmount = 40;
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;
			
			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			ChosenCarObject.SetActive(true);
			
			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
		} else if (ChosenTrackNumber == 17) {
			// Track 17 is the reverse of track 7: all six crates are hidden and barrels 0 to 4 are
			// shown.
			GameObject WoodCrate0 = GameObject.Find("WoodCrate0");
			GameObject WoodCrate1 = GameObject.Find("WoodCrate1");
			GameObject WoodCrate2 = GameObject.Find("WoodCrate2");
			GameObject WoodCrate3 = GameObject.Find("WoodCrate3");
			GameObject WoodCrate4 = GameObject.Find("WoodCrate4");
			GameObject WoodCrate5 = GameObject.Find("WoodCrate5");
			WoodCrate0.SetActive(false);
			WoodCrate1.SetActive(false);
			WoodCrate2.SetActive(false);
			WoodCrate3.SetActive(false);
			WoodCrate4.SetActive(false);
			WoodCrate5.SetActive(false);
			GameObject Barrel0 = GameObject.Find("Barrel0");
			GameObject Barrel1 = GameObject.Find("Barrel1");
			GameObject Barrel2 = GameObject.Find("Barrel2");
			GameObject Barrel3 = GameObject.Find("Barrel3");
			GameObject Barrel4 = GameObject.Find("Barrel4");
			Barrel0.SetActive(true);
			Barrel1.SetActive(true);
			Barrel2.SetActive(true);
			Barrel3.SetActive(true);
			Barrel4.SetActive(true);
			
			ScriptForCar.TurningAmount = 40;
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;
			
			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			ChosenCarObject.SetActive(true);
			
			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
		} else if (ChosenTrackNumber == 18) {
			// Track 18 is the reverse of track 8: all six wooden barrels are hidden and
			// ConcretePipe is shown.
			GameObject WoodBarrel0 = GameObject.Find("WoodBarrel0");
			GameObject WoodBarrel1 = GameObject.Find("WoodBarrel1");
			GameObject WoodBarrel2 = GameObject.Find("WoodBarrel2");
			GameObject WoodBarrel3 = GameObject.Find("WoodBarrel3");
			GameObject WoodBarrel4 = GameObject.Find("WoodBarrel4");
			GameObject WoodBarrel5 = GameObject.Find("WoodBarrel5");
			WoodBarrel0.SetActive(false);
			WoodBarrel1.SetActive(false);
			WoodBarrel2.SetActive(false);
			WoodBarrel3.SetActive(false);
			WoodBarrel4.SetActive(false);
			WoodBarrel5.SetActive(false);
			GameObject ConcretePipe = GameObject.Find("ConcretePipe");
			ConcretePipe.SetActive(true);
			
			ScriptForCar.TurningAmount = 40;
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;
			
			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			ChosenCarObject.SetActive(true);
			
			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
		} else if (ChosenTrackNumber == 19) {
			// Track 19 is the reverse of track 9: all six barrels are hidden and all six wooden
			// barrels are shown.
			GameObject Barrel0 = GameObject.Find("Barrel0");
			GameObject Barrel1 = GameObject.Find("Barrel1");
			GameObject Barrel2 = GameObject.Find("Barrel2");
			GameObject Barrel3 = GameObject.Find("Barrel3");
			GameObject Barrel4 = GameObject.Find("Barrel4");
			GameObject Barrel5 = GameObject.Find("Barrel5");
			Barrel0.SetActive(false);
			Barrel1.SetActive(false);
			Barrel2.SetActive(false);
			Barrel3.SetActive(false);
			Barrel4.SetActive(false);
			Barrel5.SetActive(false);
			GameObject WoodBarrel0 = GameObject.Find("WoodBarrel0");
			GameObject WoodBarrel1 = GameObject.Find("WoodBarrel1");
			GameObject WoodBarrel2 = GameObject.Find("WoodBarrel2");
			GameObject WoodBarrel3 = GameObject.Find("WoodBarrel3");
			GameObject WoodBarrel4 = GameObject.Find("WoodBarrel4");
			GameObject WoodBarrel5 = GameObject.Find("WoodBarrel5");
			WoodBarrel0.SetActive(true);
			WoodBarrel1.SetActive(true);
			WoodBarrel2.SetActive(true);
			WoodBarrel3.SetActive(true);
			WoodBarrel4.SetActive(true);
			WoodBarrel5.SetActive(true);
			
			ScriptForCar.TurningAmount = 40;
			ScriptForCar.WheelColliderFLSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderFRSidewaysFrictionStiffness = 0.024F;
			ScriptForCar.WheelColliderRLSidewaysFrictionStiffness = 0.04F;
			ScriptForCar.WheelColliderRRSidewaysFrictionStiffness = 0.04F;
			
			ScriptForCar.RigidbodyVelocityLimiterDefault = 400;
			if (SteeringMode == SteeringModeType.Wheel) {
				ScriptForCar.TurningAmount *= 0.7F;
				ScriptForCar.WheelColliderRLSidewaysFrictionStiffness *= 1.5F;
				ScriptForCar.WheelColliderRRSidewaysFrictionStiffness *= 1.5F;
			}
			ChosenCarObject.SetActive(true);
			
			ScriptForCamera.target = ChosenCarObject.transform;
			ScriptForCar = (CarScript)ChosenCarObject.GetComponent("CarScript");
		}
		
		// In Normal mode the clock container is switched on, the columns are placed, and the 0
		// object of each column is made visible. This matches the zeroed previous-digit fields, so
		// the clock starts at 0:00.0.
		if (RaceMode == RaceModeType.Normal) {
			GUITextureHolderRaceTimeDigitsGameObject.gameObject.SetActive(true);
			// Runs after ScaleGUITextures, so the digit width it reads is the scaled one.
			SetRaceTimeDigitGUITexturesPosition();
			ListOfRMinutes[0].gameObject.SetActive(true);
			ListOfRTensOfSeconds[0].gameObject.SetActive(true);
			ListOfROnesOfSeconds[0].gameObject.SetActive(true);
			ListOfROneTenthOfSeconds[0].gameObject.SetActive(true);
			RPreviousActiveMinutesGameObject = ListOfRMinutes[0].gameObject;
			RPreviousActiveTensOfSecondsGameObject = ListOfRTensOfSeconds[0].gameObject;
			RPreviousActiveOnesOfSecondsGameObject = ListOfROnesOfSeconds[0].gameObject;
			RPreviousActiveOneTenthOfSecondsGameObject = ListOfROneTenthOfSeconds[0].gameObject;
		}
		// Set in every race mode, because UpdateRaceTimeDigits hides a column's previous object on
		// its first change and needs a non-null reference there.
		RPreviousActiveMinutesGameObject = ListOfRMinutes[0].gameObject;
		RPreviousActiveTensOfSecondsGameObject = ListOfRTensOfSeconds[0].gameObject;
		RPreviousActiveOnesOfSecondsGameObject = ListOfROnesOfSeconds[0].gameObject;
		RPreviousActiveOneTenthOfSecondsGameObject = ListOfROneTenthOfSeconds[0].gameObject;
		
		// Every car gets a forward torque of 250 and a reverse torque of -250. These are written
		// after the track branch, over whatever the car held before.
		ScriptForCar.MotorTorqueDefault = 250;
		ScriptForCar.MotorTorque = ScriptForCar.MotorTorqueDefault;
		ScriptForCar.MotorTorqueReverse = -ScriptForCar.MotorTorqueDefault;
	}

	/// <summary>
	/// Per-frame driver of the race. The countdown, the clock, the music start and the warning sign
	/// run only while the race is not finished; the finish handling below runs every frame.
	/// </summary>
	public virtual void Update()
	{
		if (RaceFinishedForPlayer == false) {
		if (UseStartingLights) {
			if (StartingLightsAreOn) {
				// Truncated level time picks the countdown step: 1.x shows number 0, 2.x number 1,
				// 3.x number 2 and 4.x the last number. Each step hides the number before it.
				int tempTimeSinceLevelLoad = (int)Time.timeSinceLevelLoad;

				if (tempTimeSinceLevelLoad == 1) {
					// Update runs many times within each second, and the activeInHierarchy test
					// lets each step act only once, so each sound plays a single time.
					if (!ListOfStartingLightNumbers[0].gameObject.activeInHierarchy) {
						ListOfStartingLightNumbers[0].gameObject.SetActive(true);
						// The SFX pref defaults to 1, so sound plays unless it was saved as 0. A
						// missing AudioSource skips the sound.
						if (PlayerPrefs.GetInt("SFX", 1) != 0)
							if (AudioSourceStartNumberSound != null)
								AudioSourceStartNumberSound.Play();
					}
				} else if (tempTimeSinceLevelLoad == 2) {
					if (!ListOfStartingLightNumbers[1].gameObject.activeInHierarchy) {
						ListOfStartingLightNumbers[0].gameObject.SetActive(false);
						ListOfStartingLightNumbers[1].gameObject.SetActive(true);
						if (PlayerPrefs.GetInt("SFX", 1) != 0)
							if (AudioSourceStartNumberSound != null)
								AudioSourceStartNumberSound.Play();
					}
				} else if (tempTimeSinceLevelLoad == 3) {
					if (!ListOfStartingLightNumbers[2].gameObject.activeInHierarchy) {
						ListOfStartingLightNumbers[1].gameObject.SetActive(false);
						ListOfStartingLightNumbers[2].gameObject.SetActive(true);
						if (PlayerPrefs.GetInt("SFX", 1) != 0)
							if (AudioSourceStartNumberSound != null)
								AudioSourceStartNumberSound.Play();
					}
				} else if (tempTimeSinceLevelLoad == 4) {
					// Within second 4, the last number and its go sound appear up to
					// StartingLightsAreOnDuration. At a level time of, for example, 4.52, the else
					// branch hides the number, ends the countdown and makes the clock start from
					// that moment.
					if (Time.timeSinceLevelLoad >= 4.0F && Time.timeSinceLevelLoad <= StartingLightsAreOnDuration) {
						if (!ListOfStartingLightNumbers[3].gameObject.activeInHierarchy) {
							ListOfStartingLightNumbers[2].gameObject.SetActive(false);
							ListOfStartingLightNumbers[3].gameObject.SetActive(true);
							if (PlayerPrefs.GetInt("SFX", 1) != 0)
								if (AudioSourceStartNumberGoSound != null)
									AudioSourceStartNumberGoSound.Play();
						}
					} else {
						ListOfStartingLightNumbers[3].gameObject.SetActive(false);
						StartingLightsAreOn = false;
						StartTimeForTimer = Time.timeSinceLevelLoad;
					}
				}
			}
			
			// Once the countdown is over, the clock runs from the StartTimeForTimer set when it
			// ended.
			if (StartingLightsAreOn == false && RaceFinishedForPlayer == false) {
				// Requires PlayBackgroundMusic, the MusicOn pref (default 1) and an assigned
				// source. The isPlaying test keeps a playing track from being restarted and a
				// second fade coroutine from starting.
				if (PlayBackgroundMusic && PlayerPrefs.GetInt("MusicOn", 1) != 0 && AudiosSourceRaceBackgroundMusic != null && !AudiosSourceRaceBackgroundMusic.isPlaying) {
					AudiosSourceRaceBackgroundMusic.Play();
					StartCoroutine_Auto(FadeBackgroundMusicIn());
				}
				
				UpdateRaceTimeDigits();
			}
		}
		// Without the countdown, the clock advances only after OnTriggerEnter has set
		// RaceStartedForPlayer and StartTimeForTimer.
		if (!UseStartingLights) {
			if (PlayBackgroundMusic && PlayerPrefs.GetInt("MusicOn", 1) != 0 && AudiosSourceRaceBackgroundMusic != null && !AudiosSourceRaceBackgroundMusic.isPlaying) {
				AudiosSourceRaceBackgroundMusic.Play();
				StartCoroutine_Auto(FadeBackgroundMusicIn());
			}
			
			if (RaceStartedForPlayer)
				UpdateRaceTimeDigits();
		}
		// On track 0 the sign shows CornerHardRight while CarScript.NextWaypointIndex is 1, and
		// the start time is refreshed on every such frame. With a duration of 3, if the index
		// moves on at level time 20, the sign is hidden on the first frame after 23.
		if (ShowWarningSigns) {
			if (ChosenTrackNumber == 0) {
				if (CarScript.NextWaypointIndex == 1) {
					GUITextureHolderCornerWarningSign.enabled = true;
					GUITextureHolderCornerWarningSign.texture = CornerHardRight;
					WarningSignShowingStartTime = Time.timeSinceLevelLoad;
				}
			}
			if (Time.timeSinceLevelLoad - WarningSignShowingStartTime > DurationForCornerWarningSign) {
				GUITextureHolderCornerWarningSign.enabled = false;
			}
		}
		}
		// Checked outside the not-finished block, so a dropped cargo finishes the race in the same
		// frame.
		if (CargoDropped)
			RaceFinishedForPlayer = true;
		if (RaceFinishedForPlayer) {
			// The lerp factor is deltaTime, so each frame covers a small share of the remaining
			// gap. From 1.0 with a 1/30 s step, the scale becomes about 1 - 0.2/30 = 0.9933,
			// approaching 0.8 without reaching it.
			Time.timeScale = Mathf.Lerp(Time.timeScale, 0.8f, Time.deltaTime);
			if (LoadResultsSceneCalled == false) {
				LoadResultsSceneCalled = true;
				
				// The Results load and the race-over label run as separate coroutines, at four and
				// two scaled seconds after the finish.
				StartCoroutine_Auto(LoadResultsScene());
				StartCoroutine_Auto(LoadRaceOverTexture());
				
				// RaceTimeForCar is frozen once the finish flag is set, so this copies the clock's
				// last computed value.
				ResultsRaceTime = RaceTimeForCar;
			}
		}
	}

	/// <summary>
	/// Splits the elapsed time into four digits and swaps a column's visible object only when its
	/// digit changes. For 75.37 s: minutes (int)(75.37 / 60) % 10 = 1, seconds (int)(75.37 % 60) =
	/// 15, tens 1, ones 5, tenths (int)(753.7) % 10 = 3, shown as 1:15.3.
	/// </summary>
	public virtual void UpdateRaceTimeDigits()
	{
		RaceTimeForCar =  Time.timeSinceLevelLoad - StartTimeForTimer;
		// The minutes column holds the digits 0 to 9, so from ten minutes on it shows the ones digit.
		RMinutes = (int)(RaceTimeForCar / 60) % 10;
		// The float remainder keeps the fraction, and the cast truncates it: 15.37 becomes 15.
		RSeconds = (int)(RaceTimeForCar % 60);
		RTensOfSeconds = RSeconds / 10;
		ROnesOfSeconds = RSeconds % 10;
		// Tenths come from the whole time multiplied by ten. 753.7 truncates to 753, and its last
		// digit, 3, is the tenth.
		ROneTenthOfSeconds = (int)(RaceTimeForCar * 10);
		ROneTenthOfSeconds %= 10;
		// Each digit list is indexed by the digit it shows. Tens of seconds only reach 5 because
		// RSeconds is below 60, which matches its six entries.
		if (RMinutes != RPreviousMinutes) {
			// The old object is hidden before the new one is shown, so one digit per column stays
			// visible. The new object is then remembered for the next change.
			RPreviousActiveMinutesGameObject.SetActive(false);
			ListOfRMinutes[RMinutes].gameObject.SetActive(true);
			RPreviousActiveMinutesGameObject = ListOfRMinutes[RMinutes].gameObject;
			RPreviousMinutes = RMinutes;
		}
		
		// RTensOfSeconds is at most 5, which stays inside the six-entry tens list.
		if (RTensOfSeconds != RPreviousTensOfSeconds) {
			RPreviousActiveTensOfSecondsGameObject.SetActive(false);
			ListOfRTensOfSeconds[RTensOfSeconds].gameObject.SetActive(true);
			RPreviousActiveTensOfSecondsGameObject = ListOfRTensOfSeconds[RTensOfSeconds].gameObject;
			RPreviousTensOfSeconds = RTensOfSeconds;
		}
		
		if (ROnesOfSeconds != RPreviousOnesOfSeconds) {
			RPreviousActiveOnesOfSecondsGameObject.SetActive(false);
			ListOfROnesOfSeconds[ROnesOfSeconds].gameObject.SetActive(true);
			RPreviousActiveOnesOfSecondsGameObject = ListOfROnesOfSeconds[ROnesOfSeconds].gameObject;
			RPreviousOnesOfSeconds = ROnesOfSeconds;
		}
		
		if (ROneTenthOfSeconds != RPreviousOneTenthOfSeconds) {
			RPreviousActiveOneTenthOfSecondsGameObject.SetActive(false);
			ListOfROneTenthOfSeconds[ROneTenthOfSeconds].gameObject.SetActive(true);
			RPreviousActiveOneTenthOfSecondsGameObject = ListOfROneTenthOfSeconds[ROneTenthOfSeconds].gameObject;
			RPreviousOneTenthOfSeconds = ROneTenthOfSeconds;
		}
	}

	/// <summary>
	/// Sets the music volume from 0 upward in steps of 0.001, one step per frame, checking the
	/// current volume before each step. From silence it reaches 0.2 after about 200 frames, roughly
	/// 6.7 seconds at 30 fps. A source already at 0.2 or louder leaves the loop without a change.
	/// </summary>
	public virtual IEnumerator FadeBackgroundMusicIn()
	{
		float maxVolume = 0.2F;
		float fadeSpeed = 0.001F;
		
		float i = 0;
		while (AudiosSourceRaceBackgroundMusic.volume < maxVolume) {
			AudiosSourceRaceBackgroundMusic.volume = i;
			// Yielding null resumes the loop on the next frame, which makes the fade speed depend
			// on frame rate.
			yield return null;
			i += fadeSpeed;
		}
	}

	/// <summary>
	/// Waits the configured delay in scaled time, which passes more slowly than real time while
	/// timeScale is below 1. It then displays the interstitial requested in Awake and loads the
	/// Results scene, where the static ResultsRaceTime still holds the race time.
	/// </summary>
	public virtual IEnumerator LoadResultsScene()
	{
		yield return new WaitForSeconds(WaitThisAmountOfSecondsToLoadResultsAfterRaceFinished);
		AdMobAndroid.displayInterstital();
		Application.LoadLevel("Results");
	}

	/// <summary>
	/// Shows the race-over label two scaled seconds after the finish, before the Results scene
	/// loads at four.
	/// </summary>
	public virtual IEnumerator LoadRaceOverTexture()
	{
		yield return new WaitForSeconds(2);
		GUITextureHolderRaceOverLabel.gameObject.SetActive(true);
	}

	/// <summary>
	/// Any trigger entered by this object's collider starts the clock, but only when the countdown
	/// is off and only on the first entry. Later entries leave StartTimeForTimer unchanged.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		if (UseStartingLights) {
			return;
		}
		if (!UseStartingLights && !RaceStartedForPlayer) {
			RaceStartedForPlayer = true;
			StartTimeForTimer = Time.timeSinceLevelLoad;
		}
	}

	/// <summary>
	/// Fisher–Yates shuffle in place. From the last index down, each element is swapped with a
	/// random one at or before it. Random.Range with int bounds excludes the upper bound, so i + 1
	/// lets an element stay where it is. Arrays of length 0 or 1 are left unchanged.
	/// </summary>
	public virtual void RandomizeBuiltinIntArray(int[] arr)
	{
		for (int i = arr.Length - 1; i > 0; i--) {
			int r = UnityEngine.Random.Range(0, i + 1);
			int tmp = arr[i];
			arr[i] = arr[r];
			arr[r] = tmp;
		}
	}

	/// <summary>
	/// The same in-place shuffle for float arrays, with the same bounds.
	/// </summary>
	public virtual void RandomizeBuiltinFloatArray(float[] arr)
	{
		for (int i = arr.Length - 1; i > 0; i--) {
			int r = UnityEngine.Random.Range(0, i + 1);
			float tmp = arr[i];
			arr[i] = arr[r];
			arr[r] = tmp;
		}
	}

	/// <summary>
	/// Finds the clock holders and digit objects by hierarchy path, hides the digits and gives each
	/// one its texture. Every object in a column is found before any is hidden, since
	/// GameObject.Find cannot locate inactive objects. The lists are appended to, so they must
	/// start empty for each index to equal its digit.
	/// </summary>
	public virtual void InitializeRaceTimeDigits()
	{
		GUITextureRHolderMinutes = (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes").GetComponent(typeof(GUITexture));
		GUITextureRHolderDoublePointFirst = (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/DoublePointFirst").GetComponent(typeof(GUITexture));
		GUITextureRHolderDoublePointSecond = (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/DoublePointSecond").GetComponent(typeof(GUITexture));
		GUITextureRHolderOnesOfSeconds = (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds").GetComponent(typeof(GUITexture));
		GUITextureRHolderTensOfSeconds = (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/TensOfSeconds").GetComponent(typeof(GUITexture));
		GUITextureRHolderOneTenthOfSeconds = (GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds").GetComponent(typeof(GUITexture));
		
		// Both separators load the DoublePoint texture from the Numbers folder in Resources.
		GUITextureRHolderDoublePointFirst.guiTexture.texture = (Texture2D)UnityEngine.Resources.Load("Numbers/" + "DoublePoint", typeof(Texture2D));
		GUITextureRHolderDoublePointSecond.guiTexture.texture = (Texture2D)UnityEngine.Resources.Load("Numbers/" + "DoublePoint", typeof(Texture2D));
		
		//Minutes
		ListOfRMinutes.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/" + 0).GetComponent(typeof(GUITexture)));
		ListOfRMinutes.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/" + 1).GetComponent(typeof(GUITexture)));
		ListOfRMinutes.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/" + 2).GetComponent(typeof(GUITexture)));
		ListOfRMinutes.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/" + 3).GetComponent(typeof(GUITexture)));
		ListOfRMinutes.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/" + 4).GetComponent(typeof(GUITexture)));
		ListOfRMinutes.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/" + 5).GetComponent(typeof(GUITexture)));
		ListOfRMinutes.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/" + 6).GetComponent(typeof(GUITexture)));
		ListOfRMinutes.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/" + 7).GetComponent(typeof(GUITexture)));
		ListOfRMinutes.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/" + 8).GetComponent(typeof(GUITexture)));
		ListOfRMinutes.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/Minutes/" + 9).GetComponent(typeof(GUITexture)));
		// Every minutes digit starts hidden. Awake later shows the 0 object in Normal mode.
		ListOfRMinutes[0].gameObject.SetActive(false);
		ListOfRMinutes[1].gameObject.SetActive(false);
		ListOfRMinutes[2].gameObject.SetActive(false);
		ListOfRMinutes[3].gameObject.SetActive(false);
		ListOfRMinutes[4].gameObject.SetActive(false);
		ListOfRMinutes[5].gameObject.SetActive(false);
		ListOfRMinutes[6].gameObject.SetActive(false);
		ListOfRMinutes[7].gameObject.SetActive(false);
		ListOfRMinutes[8].gameObject.SetActive(false);
		ListOfRMinutes[9].gameObject.SetActive(false);
		
		//OnesOfSeconds
		ListOfROnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/" + 0).GetComponent(typeof(GUITexture)));
		ListOfROnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/" + 1).GetComponent(typeof(GUITexture)));
		ListOfROnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/" + 2).GetComponent(typeof(GUITexture)));
		ListOfROnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/" + 3).GetComponent(typeof(GUITexture)));
		ListOfROnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/" + 4).GetComponent(typeof(GUITexture)));
		ListOfROnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/" + 5).GetComponent(typeof(GUITexture)));
		ListOfROnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/" + 6).GetComponent(typeof(GUITexture)));
		ListOfROnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/" + 7).GetComponent(typeof(GUITexture)));
		ListOfROnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/" + 8).GetComponent(typeof(GUITexture)));
		ListOfROnesOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OnesOfSeconds/" + 9).GetComponent(typeof(GUITexture)));
		// Ones digits are hidden the same way, after all ten are found.
		ListOfROnesOfSeconds[0].gameObject.SetActive(false);
		ListOfROnesOfSeconds[1].gameObject.SetActive(false);
		ListOfROnesOfSeconds[2].gameObject.SetActive(false);
		ListOfROnesOfSeconds[3].gameObject.SetActive(false);
		ListOfROnesOfSeconds[4].gameObject.SetActive(false);
		ListOfROnesOfSeconds[5].gameObject.SetActive(false);
		ListOfROnesOfSeconds[6].gameObject.SetActive(false);
		ListOfROnesOfSeconds[7].gameObject.SetActive(false);
		ListOfROnesOfSeconds[8].gameObject.SetActive(false);
		ListOfROnesOfSeconds[9].gameObject.SetActive(false);
		
		//ROneTenthOfSeconds
		ListOfROneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/" + 0).GetComponent(typeof(GUITexture)));
		ListOfROneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/" + 1).GetComponent(typeof(GUITexture)));
		ListOfROneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/" + 2).GetComponent(typeof(GUITexture)));
		ListOfROneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/" + 3).GetComponent(typeof(GUITexture)));
		ListOfROneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/" + 4).GetComponent(typeof(GUITexture)));
		ListOfROneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/" + 5).GetComponent(typeof(GUITexture)));
		ListOfROneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/" + 6).GetComponent(typeof(GUITexture)));
		ListOfROneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/" + 7).GetComponent(typeof(GUITexture)));
		ListOfROneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/" + 8).GetComponent(typeof(GUITexture)));
		ListOfROneTenthOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/OneTenthOfSeconds/" + 9).GetComponent(typeof(GUITexture)));
		// Tenths digits are hidden the same way, after all ten are found.
		ListOfROneTenthOfSeconds[0].gameObject.SetActive(false);
		ListOfROneTenthOfSeconds[1].gameObject.SetActive(false);
		ListOfROneTenthOfSeconds[2].gameObject.SetActive(false);
		ListOfROneTenthOfSeconds[3].gameObject.SetActive(false);
		ListOfROneTenthOfSeconds[4].gameObject.SetActive(false);
		ListOfROneTenthOfSeconds[5].gameObject.SetActive(false);
		ListOfROneTenthOfSeconds[6].gameObject.SetActive(false);
		ListOfROneTenthOfSeconds[7].gameObject.SetActive(false);
		ListOfROneTenthOfSeconds[8].gameObject.SetActive(false);
		ListOfROneTenthOfSeconds[9].gameObject.SetActive(false);
		
		//TensOfSeconds
		ListOfRTensOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/TensOfSeconds/" + 0).GetComponent(typeof(GUITexture)));
		ListOfRTensOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/TensOfSeconds/" + 1).GetComponent(typeof(GUITexture)));
		ListOfRTensOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/TensOfSeconds/" + 2).GetComponent(typeof(GUITexture)));
		ListOfRTensOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/TensOfSeconds/" + 3).GetComponent(typeof(GUITexture)));
		ListOfRTensOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/TensOfSeconds/" + 4).GetComponent(typeof(GUITexture)));
		ListOfRTensOfSeconds.Add((GUITexture)GameObject.Find("GUITextures/RaceTimeDigits/TensOfSeconds/" + 5).GetComponent(typeof(GUITexture)));
		// The tens column stops at 5.
		ListOfRTensOfSeconds[0].gameObject.SetActive(false);
		ListOfRTensOfSeconds[1].gameObject.SetActive(false);
		ListOfRTensOfSeconds[2].gameObject.SetActive(false);
		ListOfRTensOfSeconds[3].gameObject.SetActive(false);
		ListOfRTensOfSeconds[4].gameObject.SetActive(false);
		ListOfRTensOfSeconds[5].gameObject.SetActive(false);
		
		//Load Numbers
		int i;
		// Loads Numbers/0 to Numbers/9, so each texture's index equals its digit.
		for (i = 0; i < 10; i++)
			ListOfNumberTextures.Add((Texture2D)UnityEngine.Resources.Load("Numbers/" + i, typeof(Texture2D)));
		// Each column takes textures by position, so entry j shows digit j. The six-entry tens
		// column uses textures 0 to 5.
		int j = 0;
		foreach (GUITexture tempGUITexture in ListOfRMinutes) {
			tempGUITexture.guiTexture.texture = ListOfNumberTextures[j];
			j++;
		}
		j = 0;
		foreach (GUITexture tempGUITexture in ListOfROnesOfSeconds) {
			tempGUITexture.guiTexture.texture = ListOfNumberTextures[j];
			j++;
		}
		j = 0;
		foreach (GUITexture tempGUITexture in ListOfROneTenthOfSeconds) {
			tempGUITexture.guiTexture.texture = ListOfNumberTextures[j];
			j++;
		}
		j = 0;
		foreach (GUITexture tempGUITexture in ListOfRTensOfSeconds) {
			tempGUITexture.guiTexture.texture = ListOfNumberTextures[j];
			j++;
		}
	}

	/// <summary>
	/// Finds the four countdown objects, gives object i the texture StartingLightNumbers/i and
	/// hides them all. Update later shows them one at a time.
	/// </summary>
	public virtual void InitializeListOfStartingLightNumbers()
	{
		//Number counter
		ListOfStartingLightNumbers.Add((GUITexture)GameObject.Find("GUITextures/StartingLightNumbers/" + 0).GetComponent(typeof(GUITexture)));
		ListOfStartingLightNumbers.Add((GUITexture)GameObject.Find("GUITextures/StartingLightNumbers/" + 1).GetComponent(typeof(GUITexture)));
		ListOfStartingLightNumbers.Add((GUITexture)GameObject.Find("GUITextures/StartingLightNumbers/" + 2).GetComponent(typeof(GUITexture)));
		ListOfStartingLightNumbers.Add((GUITexture)GameObject.Find("GUITextures/StartingLightNumbers/" + 3).GetComponent(typeof(GUITexture)));
		int i = 0;
		foreach (GUITexture tempGUITexture in ListOfStartingLightNumbers) {
			tempGUITexture.guiTexture.texture = (Texture2D)UnityEngine.Resources.Load("StartingLightNumbers/" + i, typeof(Texture2D));
			tempGUITexture.gameObject.SetActive(false);
			i++;
		}
	}

	/// <summary>
	/// Finds the clock container and the race-over label, gives the label the RaceOver texture and
	/// then hides it, and loads the corner warning texture. Must run before ScaleGUITextures, which
	/// resizes the label.
	/// </summary>
	public virtual void InitializeOtherGUITextures()
	{
		GUITextureHolderRaceTimeDigitsGameObject = GameObject.Find("RaceTimeDigits").gameObject;
		GUITextureHolderRaceOverLabel = (GUITexture)GameObject.Find("RaceOverLabel").GetComponent(typeof(GUITexture));
		GUITextureHolderRaceOverLabel.guiTexture.texture = (Texture)UnityEngine.Resources.Load("RaceOver");
		GUITextureHolderRaceOverLabel.gameObject.SetActive(false);
		CornerHardRight = (Texture2D)UnityEngine.Resources.Load("CornerHardRight", typeof(Texture2D));
	}

	/// <summary>
	/// Scales each inset's width and height by the screen width over an 800-pixel reference and
	/// keeps its offset. On a 1280-pixel-wide screen the factor is 1.6, and a 40 by 60 inset
	/// becomes 64 by 96. Height uses the same width factor, so the proportions are kept. Hidden
	/// objects are resized too.
	/// </summary>
	public virtual void ScaleGUITextures()
	{
		float originalReferenceWidth = 800;
		// Screen.width is an int, but dividing by the float 800 keeps the fractional factor.
		float screenWidthScalingFactor = Screen.width / originalReferenceWidth;
		
		Rect raceOverInset = GUITextureHolderRaceOverLabel.pixelInset;
		raceOverInset.width *= screenWidthScalingFactor;
		raceOverInset.height *= screenWidthScalingFactor;
		GUITextureHolderRaceOverLabel.pixelInset = raceOverInset;
		// Every digit in a column is resized, not only the visible one, so digits keep the same
		// size when they are swapped in.
		foreach (GUITexture guiTexture in ListOfRMinutes) {
			Rect inset = guiTexture.pixelInset;
			inset.width *= screenWidthScalingFactor;
			inset.height *= screenWidthScalingFactor;
			guiTexture.pixelInset = inset;
		}
		Rect doublePointFirstInset = GUITextureRHolderDoublePointFirst.pixelInset;
		doublePointFirstInset.width *= screenWidthScalingFactor;
		doublePointFirstInset.height *= screenWidthScalingFactor;
		GUITextureRHolderDoublePointFirst.pixelInset = doublePointFirstInset;
		foreach (GUITexture guiTexture in ListOfRTensOfSeconds) {
			Rect inset = guiTexture.pixelInset;
			inset.width *= screenWidthScalingFactor;
			inset.height *= screenWidthScalingFactor;
			guiTexture.pixelInset = inset;
		}
		foreach (GUITexture guiTexture in ListOfROnesOfSeconds) {
			Rect inset = guiTexture.pixelInset;
			inset.width *= screenWidthScalingFactor;
			inset.height *= screenWidthScalingFactor;
			guiTexture.pixelInset = inset;
		}
		foreach (GUITexture guiTexture in ListOfROneTenthOfSeconds) {
			Rect inset = guiTexture.pixelInset;
			inset.width *= screenWidthScalingFactor;
			inset.height *= screenWidthScalingFactor;
			guiTexture.pixelInset = inset;
		}
		Rect doublePointSecondInset = GUITextureRHolderDoublePointSecond.pixelInset;
		doublePointSecondInset.width *= screenWidthScalingFactor;
		doublePointSecondInset.height *= screenWidthScalingFactor;
		GUITextureRHolderDoublePointSecond.pixelInset = doublePointSecondInset;
	}

	/// <summary>
	/// Picks x 0 with height 0.87 for Normal and TimeTrial, or height 0.94 for Elimination.
	/// </summary>
	public virtual void SetRaceTimeLabelPosition()
	{
		float px = 0,py = 0;
		if (RaceMode == RaceModeType.Normal) {
			px = 0;
			py = 0.87F;			
		} else if (RaceMode == RaceModeType.TimeTrial) {
			px = 0;
			py = 0.87F;
		} else if (RaceMode == RaceModeType.Elimination) {
			px = 0;
			py = 0.94F;			
		}
	}

	/// <summary>
	/// Lays out the clock from left to right in screen-relative coordinates: minutes, separator,
	/// tens, ones, separator, tenths, all at the minutes height. digitWidth is the scaled inset
	/// width over the screen width, which equals the unscaled width over 800, so the spacing is the
	/// same on any screen.
	/// </summary>
	public virtual void SetRaceTimeDigitGUITexturesPosition()
	{
		float px = 0, py = 0;
		// Must run after ScaleGUITextures, because reading the scaled width is what makes the
		// layout independent of screen size.
		float digitWidth = ListOfRMinutes[0].pixelInset.width / Screen.width;

		// Normal mode uses x 0.3 and height 0.93. TimeTrial and Elimination use x 0 with heights
		// 0.87 and 0.94.
		if (RaceMode == RaceModeType.Normal) {
			px = 0.3F;
			py = 0.93F;		
		} else if (RaceMode == RaceModeType.TimeTrial) {
			px = 0;
			py = 0.87F;
		} else if (RaceMode == RaceModeType.Elimination) {
			px = 0;
			py = 0.94F;			
		}
		
		//maara väliä numeroiden välillä sarakkeeseen rakennetun positionin avulla
		float movePositionBy = 0 + px + 0.14F;

		//minuutit paikalleen suosituksessa oleviin koordinaatteihinsa
		Vector3 vPosMinutes = GUITextureRHolderMinutes.transform.position;
		// In Normal mode the minutes holder goes to x = 0 + 0.3 + 0.14 = 0.44, at height 0.93.
		vPosMinutes.x = movePositionBy;
		GUITextureRHolderMinutes.transform.position = vPosMinutes;
		//korkeudesta saa hienosäätää omalla muuttujalla height
		float height = py;
		Vector3 vPosHeight = GUITextureRHolderMinutes.transform.position;
		vPosHeight.y = height;
		GUITextureRHolderMinutes.transform.position = vPosHeight;
		
		//minuutista kaksoispiste hienosäätöä x+0,016
		float movePositionBy2 = GUITextureRHolderMinutes.transform.position.x + 0.016F;
		Vector3 vPosDoublePointFirst = GUITextureRHolderDoublePointFirst.transform.position;
		// The first separator sits 0.016 to the right of the minutes, at 0.456 in Normal mode.
		vPosDoublePointFirst.x = movePositionBy2;
		GUITextureRHolderDoublePointFirst.transform.position = vPosDoublePointFirst;
		
		//kaksoispisteen korkeus
		float doublePointFirstHeight = GUITextureRHolderMinutes.transform.position.y;
		Vector3 vPosDoublePointFirstHeight = GUITextureRHolderDoublePointFirst.transform.position;
		// Every column copies the minutes holder's y, so changing py moves the whole row together.
		vPosDoublePointFirstHeight.y = doublePointFirstHeight;
		GUITextureRHolderDoublePointFirst.transform.position = vPosDoublePointFirstHeight;
		
		//kymmenet hienosäätöön x-0,02
		float movePositionBy3 = GUITextureRHolderDoublePointFirst.transform.position.x + digitWidth - 0.02F;
		Vector3 vPosTensOfSeconds = GUITextureRHolderTensOfSeconds.transform.position;
		// Each later digit column adds one digit width minus a small overlap. For a 40-pixel-wide
		// digit, digitWidth is 40 / 800 = 0.05, so the tens land at 0.456 + 0.05 - 0.02 = 0.486.
		vPosTensOfSeconds.x = movePositionBy3;
		GUITextureRHolderTensOfSeconds.transform.position = vPosTensOfSeconds;
		
		//kymmenien korkeus
		float tensHeight = GUITextureRHolderMinutes.transform.position.y;
		Vector3 vPosTensHeight = GUITextureRHolderTensOfSeconds.transform.position;
		vPosTensHeight.y = tensHeight;
		GUITextureRHolderTensOfSeconds.transform.position = vPosTensHeight;
		
		//kymmenistä ykköset hienosäätöön x-0,016
		float movePositionBy4 = GUITextureRHolderTensOfSeconds.transform.position.x + digitWidth - 0.016F;
		Vector3 vPosOnesOfSeconds = GUITextureRHolderOnesOfSeconds.transform.position;
		// In the same example the ones land at 0.486 + 0.05 - 0.016 = 0.52.
		vPosOnesOfSeconds.x = movePositionBy4;
		GUITextureRHolderOnesOfSeconds.transform.position = vPosOnesOfSeconds;
		
		//ykkosten korkeus
		float onesHeight = GUITextureRHolderMinutes.transform.position.y;
		Vector3 vPosOnesHeight = GUITextureRHolderOnesOfSeconds.transform.position;
		vPosOnesHeight.y = onesHeight;
		GUITextureRHolderOnesOfSeconds.transform.position = vPosOnesHeight;
		
		//Kaksoispiste hienosäätöön x+0,016
		float movePositionBy5 = GUITextureRHolderOnesOfSeconds.transform.position.x + 0.016F;
		Vector3 vPosDoublePointSecond = GUITextureRHolderDoublePointSecond.transform.position;
		// The second separator goes 0.016 to the right of the ones, at 0.536 in the example.
		vPosDoublePointSecond.x = movePositionBy5;
		GUITextureRHolderDoublePointSecond.transform.position = vPosDoublePointSecond;
		
		//kaksoispisteen korkeus
		float doublePointSecondHeight = GUITextureRHolderMinutes.transform.position.y;
		Vector3 vPosDoublePointSecondHeight = GUITextureRHolderDoublePointSecond.transform.position;
		vPosDoublePointSecondHeight.y = doublePointSecondHeight;
		GUITextureRHolderDoublePointSecond.transform.position = vPosDoublePointSecondHeight;
		
		//sekunnin kymmenesosat hienosäätöön x-0,018
		float movePositionBy6 = GUITextureRHolderDoublePointSecond.transform.position.x + digitWidth - 0.018F;
		Vector3 vPosOneTenthOfSeconds = GUITextureRHolderOneTenthOfSeconds.transform.position;
		// The tenths land at 0.536 + 0.05 - 0.018 = 0.568 in the example.
		vPosOneTenthOfSeconds.x = movePositionBy6;
		GUITextureRHolderOneTenthOfSeconds.transform.position = vPosOneTenthOfSeconds;
		
		//sekunnin kymmenesosien korkeus
		float oneTenthOfSecondsHeight = GUITextureRHolderMinutes.transform.position.y;
		Vector3 vPosOneTenthOfSecondsHeight = GUITextureRHolderOneTenthOfSeconds.transform.position;
		vPosOneTenthOfSecondsHeight.y = oneTenthOfSecondsHeight;
		GUITextureRHolderOneTenthOfSeconds.transform.position = vPosOneTenthOfSecondsHeight;
	}

	public virtual void Main()
	{
	}

}
