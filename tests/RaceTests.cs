using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in and the race script keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RaceTests
{
	private List<GameObject> obstacles;
	private List<GameObject> lightNumbers;

	// Saves the menu's choices, builds the example's race scene and wakes the script up, as the
	// program does.
	private LapTimeManagerScript Start(params (string Key, int Value)[] choices)
	{
		PlayerPrefs.DeleteAll();
		foreach (var choice in choices)
			PlayerPrefs.SetInt(choice.Key, choice.Value);
		LapTimeManagerScript race = Program.BuildRaceScene(out obstacles, out lightNumbers);
		race.OnEnable();
		race.Awake();
		return race;
	}

	private GameObject Obstacle(string name)
	{
		return obstacles.Single(obstacle => obstacle.name == name);
	}

	[Fact]
	public void AwakeSetsUpTheSavedTrackAndCar()
	{
		LapTimeManagerScript race = Start(("ChosenTrack", 4), ("ChosenCar", 0), ("Steering", SteeringModeType.Wheel));

		foreach (int i in Enumerable.Range(0, 6)) {
			Assert.True(Obstacle("Barrel" + i).activeInHierarchy);
			Assert.False(Obstacle("WoodCrate" + i).activeInHierarchy);
		}
		GameObject car = race.ArrayOfPlayerCarGameObjects[0];
		Assert.True(car.activeInHierarchy);
		Assert.Same(car.transform, race.ScriptForCamera.target);
		CarScript handling = car.GetComponent<CarScript>();
		Assert.Equal(28F, handling.TurningAmount, 4);
		Assert.Equal(0.024F, handling.WheelColliderFLSidewaysFrictionStiffness, 4);
		Assert.Equal(0.024F, handling.WheelColliderFRSidewaysFrictionStiffness, 4);
		Assert.Equal(0.06F, handling.WheelColliderRLSidewaysFrictionStiffness, 4);
		Assert.Equal(0.06F, handling.WheelColliderRRSidewaysFrictionStiffness, 4);
		Assert.Equal(400F, handling.RigidbodyVelocityLimiterDefault);
		Assert.Equal(250F, handling.MotorTorque);
		Assert.Equal(-250F, handling.MotorTorqueReverse);
	}
}
