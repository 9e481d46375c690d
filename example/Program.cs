// The example host. It plays Unity's part for one race: it builds the race scene's objects in
// code, writes the saved choices that the menu would have saved, calls the race script's
// lifecycle methods in Unity's order, runs frames of 1/30 s and prints what the player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class Program
{
	public const float FrameSeconds = 1F / 30F;
	private static readonly string[] DigitColumns = { "Minutes", "DoublePointFirst", "TensOfSeconds", "OnesOfSeconds", "DoublePointSecond", "OneTenthOfSeconds" };

	public static void Main(string[] args)
	{
		float seconds = 12;
		foreach (string[] pair in args.Select(arg => arg.Split('=')).Where(pair => pair.Length == 2)) {
			if (pair[0] == "Seconds")
				seconds = float.Parse(pair[1], CultureInfo.InvariantCulture);
			else
				PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
		}
		bool lights = args.Contains("lights"), signs = args.Contains("signs"), cargo = args.Contains("cargo");

		List<GameObject> obstacles, lightNumbers;
		LapTimeManagerScript race = BuildRaceScene(out obstacles, out lightNumbers);
		race.OnEnable();
		race.Awake();
		// What the game's other scripts would set once the race scene is up.
		LapTimeManagerScript.UseStartingLights = race.StartingLightsAreOn = lights;
		LapTimeManagerScript.ShowWarningSigns = signs;
		LapTimeManagerScript.PlayBackgroundMusic = args.Contains("music");

		CarScript car = race.ScriptForCar;
		Console.WriteLine("Track " + race.ChosenTrackNumber + ", active car: " + string.Join(", ", race.ArrayOfPlayerCarGameObjects.Where(o => o.activeInHierarchy).Select(o => o.name))
			+ ", camera follows: " + (race.ScriptForCamera.target == null ? "nothing" : race.ScriptForCamera.target.gameObject.name));
		Console.WriteLine("Obstacles on: " + string.Join(" ", obstacles.Where(o => o.activeInHierarchy).Select(o => o.name)));
		Console.WriteLine("Obstacles off: " + string.Join(" ", obstacles.Where(o => !o.activeInHierarchy).Select(o => o.name)));
		Transform log = obstacles.First(o => o.name == "LogSmall").transform;
		Console.WriteLine(Format("LogSmall at ({0}, {1}, {2}), turned ({3}, {4}, {5})", log.position.x, log.position.y, log.position.z, log.rotation.eulerAngles.x, log.rotation.eulerAngles.y, log.rotation.eulerAngles.z));
		Console.WriteLine(Format("Car {0}: turning {1}, sideways stiffness FL {2} FR {3} RL {4} RR {5}, velocity limit {6}, torque {7} / reverse {8}", car.gameObject.name, car.TurningAmount,
			car.WheelColliderFLSidewaysFrictionStiffness, car.WheelColliderFRSidewaysFrictionStiffness, car.WheelColliderRLSidewaysFrictionStiffness, car.WheelColliderRRSidewaysFrictionStiffness,
			car.RigidbodyVelocityLimiterDefault, car.MotorTorque, car.MotorTorqueReverse));
		Console.WriteLine("Screen sleep: " + SleepName() + ", frame rate " + Application.targetFrameRate);

		// The clock starts when the car enters the start line's trigger, or after the countdown.
		float start = lights ? race.StartingLightsAreOnDuration : 1F;
		bool entered = false, labelShown = false;
		int second = 0;
		while (Application.loadedLevelName != "Results") {
			Frame(race, () => {
				float now = Time.timeSinceLevelLoad;
				if (!lights && !entered && now >= 1F) {
					entered = true;
					race.OnTriggerEnter(race.ChosenCarObject.GetComponent<Collider>());
				}
				if (signs)
					CarScript.NextWaypointIndex = now < 3F ? 0 : now < 5F ? 1 : 2;
				if (now >= start + seconds) {
					if (cargo)
						LapTimeManagerScript.CargoDropped = true;
					else
						LapTimeManagerScript.RaceFinishedForPlayer = true;
				}
			});
			float time = Time.timeSinceLevelLoad;
			if (!labelShown && race.GUITextureHolderRaceOverLabel.gameObject.activeInHierarchy) {
				labelShown = true;
				Console.WriteLine(Format("{0,5:0.00} s  race over label shown", time));
			}
			if ((int)time > second) {
				second = (int)time;
				GUITexture sign = race.GUITextureHolderCornerWarningSign;
				Console.WriteLine(Format("{0,5:0.00} s  clock {1}:{2}{3}.{4}  countdown {5}  sign {6} ({7})  music {8:0.000}  time scale {9:0.000}", time,
					Shown(race.ListOfRMinutes), Shown(race.ListOfRTensOfSeconds), Shown(race.ListOfROnesOfSeconds), Shown(race.ListOfROneTenthOfSeconds),
					Shown(lightNumbers.Select(o => o.GetComponent<GUITexture>())), sign.enabled ? "on" : "off", sign.texture == null ? "no texture" : sign.texture.name,
					race.AudiosSourceRaceBackgroundMusic.volume, Time.timeScale));
			}
		}
		Console.WriteLine(Format("Results race time {0:0.00} s, level loaded: {1}", LapTimeManagerScript.ResultsRaceTime, Application.loadedLevelName));
		race.OnDisable();
		Console.WriteLine("Screen sleep after the race: " + SleepName());
	}

	// One frame of 1/30 s of real time, as Unity runs it: time, then the trigger callbacks and what
	// the game's other scripts do (host), then Update, then the coroutines.
	public static void Frame(LapTimeManagerScript race, Action host = null)
	{
		Time.frameCount++;
		Time.deltaTime = FrameSeconds * Time.timeScale;
		Time.timeSinceLevelLoad += Time.deltaTime;
		if (host != null)
			host();
		race.Update();
		race.StepCoroutines();
	}

	// The race scene's objects that the script looks up or is handed, with its inspector fields
	// filled. The obstacles and the countdown numbers are handed back, since Find skips them once
	// they are hidden.
	public static LapTimeManagerScript BuildRaceScene(out List<GameObject> obstacles, out List<GameObject> lightNumbers)
	{
		Application.LoadLevel("Race");
		Time.timeSinceLevelLoad = 0;
		Screen.width = 1280;
		Screen.height = 720;
		GameObject textures = new GameObject("GUITextures");
		GameObject digits = Child(textures, "RaceTimeDigits");
		foreach (string column in DigitColumns) {
			// Insets are authored for an 800 px wide screen.
			bool colon = column.StartsWith("DoublePoint");
			GameObject holder = Child(digits, column);
			holder.AddComponent<GUITexture>().pixelInset = colon ? new Rect(-10, -20, 20, 40) : new Rect(-20, -20, 40, 40);
			int count = colon ? 0 : column == "TensOfSeconds" ? 6 : 10;
			for (int i = 0; i < count; i++)
				Child(holder, i.ToString()).AddComponent<GUITexture>().pixelInset = new Rect(-20, -20, 40, 40);
		}
		GameObject numbers = Child(textures, "StartingLightNumbers");
		lightNumbers = Enumerable.Range(0, 4).Select(i => Child(numbers, i.ToString())).ToList();
		lightNumbers.ForEach(number => number.AddComponent<GUITexture>());
		Child(textures, "RaceOverLabel").AddComponent<GUITexture>().pixelInset = new Rect(-128, -32, 256, 64);
		GUITexture sign = Child(textures, "CornerWarningSign").AddComponent<GUITexture>();
		sign.enabled = false;
		new GameObject("Main Camera").AddComponent<CameraScript>();
		new GameObject("TouchInput").AddComponent<TouchInputScript>();

		GameObject[] cars = { new GameObject("Car0"), new GameObject("Car1") };
		foreach (GameObject car in cars) {
			car.AddComponent<CarScript>();
			car.AddComponent<Collider>();
			car.SetActive(false);
		}
		obstacles = new[] { "ConcretePipe", "LogSmall" }
			.Concat(new[] { "WoodBarrel", "WoodCrate", "Barrel" }.SelectMany(kind => Enumerable.Range(0, 6).Select(i => kind + i)))
			.Select(name => new GameObject(name)).ToList();

		GameObject manager = new GameObject("LapTimeManager");
		LapTimeManagerScript race = manager.AddComponent<LapTimeManagerScript>();
		race.ScriptForCar = cars[0].GetComponent<CarScript>();
		race.ArrayOfPlayerCarGameObjects = cars;
		race.GUITextureHolderCornerWarningSign = sign;
		race.AudioSourceStartNumberSound = manager.AddComponent<AudioSource>();
		race.AudioSourceStartNumberGoSound = manager.AddComponent<AudioSource>();
		race.AudiosSourceRaceBackgroundMusic = manager.AddComponent<AudioSource>();
		race.AudiosSourceRaceBackgroundMusic.volume = 0;
		return race;
	}

	private static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	// The number that the visible object of a digit column or of the countdown shows, read from
	// its texture.
	private static string Shown(IEnumerable<GUITexture> digits)
	{
		GUITexture shown = digits.FirstOrDefault(digit => digit.gameObject.activeInHierarchy && digit.texture != null);
		return shown == null ? "-" : shown.texture.name;
	}

	private static string SleepName()
	{
		return Screen.sleepTimeout == SleepTimeout.NeverSleep ? "never sleeps" : "system setting";
	}

	private static string Format(string format, params object[] values)
	{
		return string.Format(CultureInfo.InvariantCulture, format, values);
	}
}
