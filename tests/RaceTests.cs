using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in and the race script keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test, so each test gets its own captured output and its own
/// scene lists.
/// </summary>
public class RaceTests
{
	/// <summary>
	/// Filled through the out parameters of BuildRaceScene on every Start, because Find skips
	/// hidden objects and could not reach them later.
	/// </summary>
	private List<GameObject> obstacles;
	private List<GameObject> lightNumbers;
	// What the ad service was asked to do, as the AdMob stand-in prints it.
	private StringWriter output = new StringWriter();

	public RaceTests()
	{
		System.Console.SetOut(output);
	}

	// Saves the menu's choices, builds the example's race scene and wakes the script up, as the
	// program does.
	private LapTimeManagerScript Start(params (string Key, int Value)[] choices)
	{
		// PlayerPrefs is a static dictionary, so choices saved by an earlier test would leak in
		// without this clear. Absent keys fall back to the script's defaults.
		PlayerPrefs.DeleteAll();
		foreach (var choice in choices)
			PlayerPrefs.SetInt(choice.Key, choice.Value);
		LapTimeManagerScript race = Program.BuildRaceScene(out obstacles, out lightNumbers);
		// OnEnable runs before Awake, the same order as Main, so the sleep-timeout and setup
		// assertions match what the program prints.
		race.OnEnable();
		race.Awake();
		return race;
	}

	// Runs frames until the level's time reaches seconds, or another level has loaded.
	private static void RunTo(LapTimeManagerScript race, float seconds)
	{
		// The level check ends the loop once Results loads, so a test can ask for a time past the
		// finish without running frames in the results scene.
		while (Time.timeSinceLevelLoad < seconds && Application.loadedLevelName == "Race")
			Program.Frame(race);
	}

	// Runs to second 1, where the car enters the start line's trigger.
	private static void EnterTriggerAtSecondOne(LapTimeManagerScript race)
	{
		RunTo(race, 1F);
		// The collider belongs to the chosen car, so the tests model the player's own car crossing
		// the start line.
		race.OnTriggerEnter(race.ChosenCarObject.GetComponent<Collider>());
	}

	/// <summary>
	/// SingleOrDefault throws if a column has two visible digits, so every clock read also checks
	/// that exactly one digit is shown. An all-hidden column gives "-". Unlike the program's
	/// helper, a visible digit without a texture would throw here.
	/// </summary>
	private static string Shown(IEnumerable<GUITexture> digits)
	{
		GUITexture shown = digits.SingleOrDefault(digit => digit.gameObject.activeInHierarchy);
		return shown == null ? "-" : shown.texture.name;
	}

	private static string Clock(LapTimeManagerScript race)
	{
		return Shown(race.ListOfRMinutes) + ":" + Shown(race.ListOfRTensOfSeconds) + Shown(race.ListOfROnesOfSeconds) + "." + Shown(race.ListOfROneTenthOfSeconds);
	}

	private string Countdown()
	{
		return Shown(lightNumbers.Select(number => number.GetComponent<GUITexture>()));
	}

	/// <summary>
	/// Compares to four decimal places because stiffness values such as 0.024 are floats. Every
	/// case expects a velocity limit of 400.
	/// </summary>
	private static void AssertHandling(CarScript car, float turning, float front, float rear)
	{
		Assert.Equal(turning, car.TurningAmount, 4);
		Assert.Equal(front, car.WheelColliderFLSidewaysFrictionStiffness, 4);
		Assert.Equal(front, car.WheelColliderFRSidewaysFrictionStiffness, 4);
		Assert.Equal(rear, car.WheelColliderRLSidewaysFrictionStiffness, 4);
		Assert.Equal(rear, car.WheelColliderRRSidewaysFrictionStiffness, 4);
		Assert.Equal(400F, car.RigidbodyVelocityLimiterDefault);
	}

	[Fact]
	public void AwakeSetsUpTheRaceFromTheSavedChoices()
	{
		// Left over from a race before.
		LapTimeManagerScript.RaceFinishedForPlayer = LapTimeManagerScript.RaceStartedForPlayer = LapTimeManagerScript.CargoDropped = true;
		LapTimeManagerScript.LoadResultsSceneCalled = LapTimeManagerScript.ShowWarningSigns = true;
		Time.timeScale = 0.8F;

		LapTimeManagerScript race = Start(("ChosenTrack", 4), ("ChosenCar", 1));

		// Track 4 turns off the six wood crates and nothing else.
		Assert.All(Enumerable.Range(0, 6), i => Assert.False(obstacles.Single(o => o.name == "WoodCrate" + i).activeInHierarchy));
		Assert.All(obstacles.Where(o => !o.name.StartsWith("WoodCrate")), o => Assert.True(o.activeInHierarchy));
		GameObject[] cars = race.ArrayOfPlayerCarGameObjects;
		Assert.False(cars[0].activeInHierarchy);
		Assert.True(cars[1].activeInHierarchy);
		Assert.Same(cars[1].transform, race.ScriptForCamera.target);
		CarScript car = cars[1].GetComponent<CarScript>();
		AssertHandling(car, 28F, 0.024F, 0.06F);
		Assert.Equal(250F, car.MotorTorque);
		Assert.Equal(-250F, car.MotorTorqueReverse);
		// The car that was not chosen keeps its default handling, so only the chosen car is tuned.
		Assert.Equal(0F, cars[0].GetComponent<CarScript>().TurningAmount);
		Assert.False(LapTimeManagerScript.RaceFinishedForPlayer || LapTimeManagerScript.RaceStartedForPlayer || LapTimeManagerScript.CargoDropped
			|| LapTimeManagerScript.LoadResultsSceneCalled || LapTimeManagerScript.ShowWarningSigns);
		Assert.Equal(1F, Time.timeScale);
		Assert.Equal(30, Application.targetFrameRate);
		Assert.Contains("banner hidden", output.ToString());
		Assert.Contains("interstitial requested for ad unit " + MainScript.IdInterstitial, output.ToString());
	}

	[Fact]
	public void TheHudDigitsGetTheirTexturesAreScaledAndPlaced()
	{
		LapTimeManagerScript race = Start();

		foreach (List<GUITexture> column in new[] { race.ListOfRMinutes, race.ListOfRTensOfSeconds, race.ListOfROnesOfSeconds, race.ListOfROneTenthOfSeconds }) {
			// Inside each column, digit i has the texture named i, so the names Shown returns are
			// the digits themselves.
			Assert.Equal(Enumerable.Range(0, column.Count).Select(i => i.ToString()), column.Select(digit => digit.texture.name));
			// The insets are authored for an 800 px screen, and the scene is 1280 px wide, a
			// factor of 1.6: 40 becomes 64, the colon's 20 becomes 32, and the label's 256 becomes
			// 409.6.
			Assert.All(column, digit => Assert.Equal(64F, digit.pixelInset.width, 3));
			Assert.All(column, digit => Assert.Equal(64F, digit.pixelInset.height, 3));
		}
		Assert.Equal(6, race.ListOfRTensOfSeconds.Count);
		Assert.Equal("DoublePoint", race.GUITextureRHolderDoublePointSecond.texture.name);
		Assert.Equal(32F, race.GUITextureRHolderDoublePointFirst.pixelInset.width, 3);
		Assert.Equal(409.6F, race.GUITextureHolderRaceOverLabel.pixelInset.width, 3);
		GUITexture[] row = { race.GUITextureRHolderMinutes, race.GUITextureRHolderDoublePointFirst, race.GUITextureRHolderTensOfSeconds,
			race.GUITextureRHolderOnesOfSeconds, race.GUITextureRHolderDoublePointSecond, race.GUITextureRHolderOneTenthOfSeconds };
		float[] x = { 0.44F, 0.456F, 0.486F, 0.52F, 0.536F, 0.568F };
		for (int i = 0; i < row.Length; i++) {
			Assert.Equal(x[i], row[i].transform.position.x, 4);
			Assert.Equal(0.93F, row[i].transform.position.y);
		}
		Assert.Equal("0:00.0", Clock(race));
	}

	[Fact]
	public void TheClockStartsWhenTheCarEntersTheTriggerAndShowsMinutesSecondsAndTenths()
	{
		LapTimeManagerScript race = Start();
		RunTo(race, 0.9F);
		Assert.Equal(0F, race.RaceTimeForCar);

		EnterTriggerAtSecondOne(race);
		// Moves time forward and calls Update directly instead of running frames, so 75.37 s takes
		// one call and no coroutine steps. 75.37 s reads as 1 minute, 15 seconds and 3 tenths.
		Time.timeSinceLevelLoad += 75.37F;
		race.Update();

		Assert.Equal(75.37F, race.RaceTimeForCar, 3);
		Assert.Equal("1:15.3", Clock(race));
		// The minutes column has one digit.
		Time.timeSinceLevelLoad += 540F;
		race.Update();
		Assert.Equal("0:15.3", Clock(race));
	}

	[Fact]
	public void TheCountdownShowsANumberEachSecondWithItsSoundThenStartsTheClock()
	{
		LapTimeManagerScript race = Start();
		LapTimeManagerScript.UseStartingLights = race.StartingLightsAreOn = true;

		RunTo(race, 0.9F);
		Assert.Equal("-", Countdown());
		// Each number appears about one second after the previous one, starting at second 1.
		// Seconds 1 to 3 play the number sound and second 4 plays the go sound. Stopping each
		// sound after the check makes the next isPlaying prove a new Play.
		foreach (int second in new[] { 1, 2, 3, 4 }) {
			RunTo(race, second + 0.1F);
			Assert.Equal((second - 1).ToString(), Countdown());
			AudioSource sound = second < 4 ? race.AudioSourceStartNumberSound : race.AudioSourceStartNumberGoSound;
			Assert.True(sound.isPlaying);
			sound.Stop();
		}
		RunTo(race, 4.45F);
		Assert.Equal(0F, race.RaceTimeForCar);
		RunTo(race, 6.5F);
		Assert.Equal("-", Countdown());
		// A race time between 1.9 and 2 at 6.5 s means the clock started between 4.5 and 4.6 s,
		// after the last number, and not at the trigger.
		Assert.InRange(race.RaceTimeForCar, 1.9F, 2F);
	}

	[Fact]
	public void TheCornerSignShowsWhileTheNextWaypointIsOneAndGoesThreeSecondsLater()
	{
		LapTimeManagerScript race = Start(("ChosenTrack", 0));
		LapTimeManagerScript.ShowWarningSigns = true;
		GUITexture sign = race.GUITextureHolderCornerWarningSign;
		// NextWaypointIndex is static, so it is set to 0 explicitly before the first frames.
		CarScript.NextWaypointIndex = 0;
		RunTo(race, 3F);
		Assert.False(sign.enabled);

		CarScript.NextWaypointIndex = 1;
		RunTo(race, 5F);
		Assert.True(sign.enabled);
		Assert.Equal("CornerHardRight", sign.texture.name);
		CarScript.NextWaypointIndex = 2;
		// The index leaves 1 at 5 s, and the sign is still on at 7.9 s but off by 8.2 s, about
		// three seconds later.
		RunTo(race, 7.9F);
		Assert.True(sign.enabled);
		RunTo(race, 8.2F);
		Assert.False(sign.enabled);
	}

	[Fact]
	public void AFinishedRaceSlowsTimeKeepsItsTimeShowsTheLabelThenTheAdAndTheResults()
	{
		LapTimeManagerScript race = Start();
		EnterTriggerAtSecondOne(race);
		RunTo(race, 3F);
		float raced = race.RaceTimeForCar, finish = Time.timeSinceLevelLoad;

		LapTimeManagerScript.RaceFinishedForPlayer = true;
		// One frame is enough for the script to slow time and copy the race time into
		// ResultsRaceTime.
		Program.Frame(race);
		Assert.True(Time.timeScale < 1F);
		Assert.Equal(raced, LapTimeManagerScript.ResultsRaceTime);
		// These offsets are level time, which now grows by only timeScale times 1/30 s per frame.
		// The label appears between 1.9 and 2.1 s after the finish, and the ad and Results load
		// between 3.9 and 4.2 s.
		RunTo(race, finish + 1.9F);
		Assert.False(race.GUITextureHolderRaceOverLabel.gameObject.activeInHierarchy);
		RunTo(race, finish + 2.1F);
		Assert.True(race.GUITextureHolderRaceOverLabel.gameObject.activeInHierarchy);
		RunTo(race, finish + 3.9F);
		Assert.Equal("Race", Application.loadedLevelName);
		Assert.DoesNotContain("interstitial shown", output.ToString());
		RunTo(race, finish + 4.2F);
		Assert.Equal("Results", Application.loadedLevelName);
		Assert.Contains("interstitial shown", output.ToString());
	}

	[Fact]
	public void TheMusicPlaysOnceAndFadesIn()
	{
		LapTimeManagerScript race = Start();
		LapTimeManagerScript.PlayBackgroundMusic = true;
		AudioSource music = race.AudiosSourceRaceBackgroundMusic;

		Program.Frame(race);
		Assert.True(music.isPlaying);
		RunTo(race, 2F);
		Assert.InRange(music.volume, 0.05F, 0.07F);
		RunTo(race, 9F);
		Assert.InRange(music.volume, 0.2F, 0.202F);
	}

	[Fact]
	public void TheScreenNeverSleepsWhileTheRaceRunsAndIsSetBackAfter()
	{
		// Screen.sleepTimeout is static and an earlier test may have left it at NeverSleep, so the
		// test sets the starting value itself.
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
		LapTimeManagerScript race = Start();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);

		race.OnDisable();
		Assert.Equal(SleepTimeout.SystemSetting, Screen.sleepTimeout);
	}

	[Fact]
	public void TheShufflesReorderArraysInPlace()
	{
		LapTimeManagerScript race = Start();
		// Long enough that a shuffle gives the same order back too rarely to matter.
		int[] ordered = Enumerable.Range(1, 20).ToArray(), ints = ordered.ToArray();
		float[] orderedFloats = ordered.Select(x => (float)x).ToArray(), floats = orderedFloats.ToArray();
		race.RandomizeBuiltinIntArray(ints);
		race.RandomizeBuiltinFloatArray(floats);
		Assert.NotEqual(ordered, ints);
		Assert.Equal(ordered, ints.OrderBy(x => x));
		Assert.NotEqual(orderedFloats, floats);
		Assert.Equal(orderedFloats, floats.OrderBy(x => x));

		// Empty and single-element arrays must pass through unchanged.
		int[] none = { }, one = { 7 };
		race.RandomizeBuiltinIntArray(none);
		race.RandomizeBuiltinIntArray(one);
		Assert.Empty(none);
		Assert.Equal(new[] { 7 }, one);
	}

	[Fact]
	public void SteeringOtherThanTheWheelKeepsTheBaseTurningAndRearStiffness()
	{
		LapTimeManagerScript race = Start(("ChosenTrack", 4), ("Steering", 1));

		// With steering 1 on track 4 the turning stays 40 and the rear stiffness 0.04, where the
		// wheel gives 28 and 0.06. The front stiffness is the same.
		AssertHandling(race.ScriptForCar, 40F, 0.024F, 0.04F);
	}

	[Theory]
	[InlineData(0, 0.02F, "")]
	[InlineData(1, 0.02F, "WoodBarrel0 WoodBarrel1 WoodBarrel2 WoodBarrel3 WoodBarrel4 WoodBarrel5")]
	[InlineData(2, 0.02F, "Barrel0 Barrel1 Barrel2 Barrel3")]
	[InlineData(3, 0.02F, "LogSmall")]
	[InlineData(4, 0.024F, "WoodCrate0 WoodCrate1 WoodCrate2 WoodCrate3 WoodCrate4 WoodCrate5")]
	[InlineData(5, 0.024F, "ConcretePipe")]
	[InlineData(6, 0.024F, "WoodBarrel0 WoodBarrel1 WoodBarrel2 WoodBarrel3 WoodBarrel4 WoodBarrel5")]
	[InlineData(7, 0.024F, "Barrel0 Barrel1 Barrel2 Barrel3 Barrel4")]
	[InlineData(8, 0.024F, "ConcretePipe")]
	[InlineData(9, 0.024F, "WoodBarrel0 WoodBarrel1 WoodBarrel2 WoodBarrel3 WoodBarrel4 WoodBarrel5")]
	[InlineData(10, 0.024F, "")]
	[InlineData(11, 0.024F, "ConcretePipe")]
	[InlineData(12, 0.024F, "WoodCrate0 WoodCrate1 WoodCrate2")]
	[InlineData(13, 0.024F, "WoodBarrel0 WoodBarrel1 WoodBarrel2")]
	[InlineData(14, 0.024F, "Barrel0 Barrel1 Barrel2 Barrel3 Barrel4 Barrel5")]
	[InlineData(15, 0.024F, "LogSmall")]
	[InlineData(16, 0.024F, "LogSmall")]
	[InlineData(17, 0.024F, "WoodCrate0 WoodCrate1 WoodCrate2 WoodCrate3 WoodCrate4 WoodCrate5")]
	[InlineData(18, 0.024F, "WoodBarrel0 WoodBarrel1 WoodBarrel2 WoodBarrel3 WoodBarrel4 WoodBarrel5")]
	[InlineData(19, 0.024F, "Barrel0 Barrel1 Barrel2 Barrel3 Barrel4 Barrel5")]
	public void EachTrackTurnsItsObstaclesOffAndHandlesTheChosenCar(int track, float front, string off)
	{
		LapTimeManagerScript race = Start(("ChosenTrack", track), ("ChosenCar", 1));

		// The expected string follows the obstacle list's build order: pipe, log, then wood
		// barrels, crates and barrels 0 to 5. An empty string means every obstacle stays on. The
		// front stiffness is 0.02 for tracks 0 to 3 and 0.024 from track 4 up.
		Assert.Equal(off, string.Join(" ", obstacles.Where(o => !o.activeInHierarchy).Select(o => o.name)));
		Assert.True(race.ArrayOfPlayerCarGameObjects[1].activeInHierarchy);
		Assert.Same(race.ArrayOfPlayerCarGameObjects[1].transform, race.ScriptForCamera.target);
		AssertHandling(race.ArrayOfPlayerCarGameObjects[1].GetComponent<CarScript>(), 28F, front, 0.06F);
	}

	[Fact]
	public void TrackTenMovesAndTurnsTheSmallLog()
	{
		Start(("ChosenTrack", 10));

		Transform log = obstacles.Single(o => o.name == "LogSmall").transform;
		Assert.Equal(new Vector3(152.5F, 3F, 88.5F), log.position);
		Assert.Equal(new Vector3(90F, 180F, 0F), log.rotation.eulerAngles);
	}

	[Fact]
	public void ASavedTrackOutsideZeroToNineteenTurnsNothingOnOrOff()
	{
		LapTimeManagerScript race = Start(("ChosenTrack", 20));

		// With track 20 no obstacle, car or camera target is changed, so every car stays inactive
		// as BuildRaceScene left it.
		Assert.All(obstacles, o => Assert.True(o.activeInHierarchy));
		Assert.All(race.ArrayOfPlayerCarGameObjects, car => Assert.False(car.activeInHierarchy));
		Assert.Null(race.ScriptForCamera.target);
	}

	[Fact]
	public void ASecondTriggerEntryDoesNotRestartTheClock()
	{
		LapTimeManagerScript race = Start();
		EnterTriggerAtSecondOne(race);
		RunTo(race, 3F);

		race.OnTriggerEnter(race.ChosenCarObject.GetComponent<Collider>());
		RunTo(race, 4F);
		// About 3 s of race time at level time 4 s means the clock kept its start at second 1 and
		// did not restart at 3.
		Assert.InRange(race.RaceTimeForCar, 2.95F, 3.05F);
	}

	[Fact]
	public void WithSoundEffectsOffTheCountdownIsSilent()
	{
		LapTimeManagerScript race = Start(("SFX", 0));
		LapTimeManagerScript.UseStartingLights = race.StartingLightsAreOn = true;

		RunTo(race, 4.4F);
		// The countdown still shows its numbers with SFX at 0; only the sounds stay off.
		Assert.Equal("3", Countdown());
		Assert.False(race.AudioSourceStartNumberSound.isPlaying);
		Assert.False(race.AudioSourceStartNumberGoSound.isPlaying);
	}

	[Fact]
	public void WithMusicOffTheBackgroundMusicStaysOff()
	{
		LapTimeManagerScript race = Start(("MusicOn", 0));
		LapTimeManagerScript.PlayBackgroundMusic = true;

		RunTo(race, 2F);
		Assert.False(race.AudiosSourceRaceBackgroundMusic.isPlaying);
		Assert.Equal(0F, race.AudiosSourceRaceBackgroundMusic.volume);
	}

	[Fact]
	public void ADroppedCargoEndsTheRaceTheSameWayAndTheResultsStartOnce()
	{
		LapTimeManagerScript race = Start();
		EnterTriggerAtSecondOne(race);
		RunTo(race, 3F);

		// A dropped cargo sets RaceFinishedForPlayer on the next frame and records the race time,
		// just like a finish.
		LapTimeManagerScript.CargoDropped = true;
		Program.Frame(race);
		Assert.True(LapTimeManagerScript.RaceFinishedForPlayer);
		Assert.True(Time.timeScale < 1F);
		Assert.Equal(race.RaceTimeForCar, LapTimeManagerScript.ResultsRaceTime);
		// Frames go on past the results, so a second start would show its ad as well.
		for (int frame = 0; frame < 180; frame++)
			Program.Frame(race);
		Assert.Equal("Results", Application.loadedLevelName);
		// RunTo would stop once Results loads, so the fixed loop keeps calling Update and
		// coroutines afterwards. Exactly one "interstitial shown" line proves the results sequence
		// ran only once.
		Assert.Single(output.ToString().Split('\n'), line => line.Contains("interstitial shown"));
	}

	[Fact]
	public void OutsideNormalRaceModeTheClockRowIsNotPlaced()
	{
		LapTimeManagerScript race = Start(("RaceMode", RaceModeType.TimeTrial));

		Assert.Equal(0F, race.GUITextureRHolderMinutes.transform.position.x);
		Assert.Equal(0F, race.GUITextureRHolderOneTenthOfSeconds.transform.position.y);
		// In time trial the row stays at the origin and every column shows no visible digit, so
		// the clock reads "-:--.-".
		Assert.Equal("-:--.-", Clock(race));
	}
}
