/*
 * Drives the car kit's drive scene with scripted input and checks the car's speed, RPM and
 * distance, the gauges, automatic and manual gear shifts, the route recording with its ghost
 * replay, the teleport, the righting key and the full-screen button. Each test restarts the scene
 * with Play.Start, feeds newline-separated commands to Play.Run and reads the results from found
 * objects and components.
 */
using UnityEngine;
using Xunit;

/// <summary>The car kit, through the drive scene.</summary>
public class CarKitTests
{
	/// <summary>
	/// Repeats the lookup on every call, so after a restart it returns the JControlledCar of the
	/// current scene's Car object.
	/// </summary>
	static JControlledCar Car() { return Play.Get<JControlledCar>("Car"); }

	[Fact]
	public void DrivingRaisesSpeedRpmAndDistanceShiftsGearsAndTurnsTheGauges()
	{
		Play.Start("drive");
		Play.Run("axis Vertical 1\nwait 6");
		JControlledCar car = Car();
		Assert.True(car.CurrentSpeed > 60, "speed " + car.CurrentSpeed);
		Assert.True(car.MotorRunning && car.MotorRPM > car.idleRPM);
		Assert.True(car.CurrentGear >= 2);
		Assert.True(car.TotalDistance > 50);
		Assert.True(Play.Find("Speedometer").transform.eulerAngles.y > 60);
		Assert.True(Play.Find("Tachometer").transform.eulerAngles.y > 30);
		Assert.InRange(Play.Find("GearDial").transform.eulerAngles.x, 180f, 300f);
		Assert.NotEqual(0f, Play.Find("Dial1").transform.eulerAngles.x);
	}

	[Fact]
	public void TheArrowPointsAtTheFinish()
	{
		Play.Start("drive");
		Play.Find("Car").transform.position = new Vector3(40, 0.6f, 40);
		Play.Run("wait 0.1");
		// Precision 1 rounds both sides to one decimal place, so a yaw of 269.96 rounds to 270.0
		// and passes, while 269.9 fails.
		Assert.Equal(270f, Play.Find("Arrow").transform.eulerAngles.y, 1);
	}

	[Fact]
	public void ASecondPassOfTheFinishSpawnsAGhostThatReplaysTheLapAndIsGone()
	{
		Play.Start("drive");
		JRecordRoute record = Play.Get<JRecordRoute>("Car");
		Play.Run("axis Vertical 1");
		// Polls in 0.02 s steps, up to 600 steps (12 s of game time), and stops as soon as the
		// ghost clone exists.
		for (int i = 0; i < 600 && !Play.Find("GhostCar(Clone)"); i++)
			Play.Run("wait 0.02");
		GameObject ghost = Play.Find("GhostCar(Clone)");
		Assert.NotNull(ghost);
		JGhostCar replay = ghost.GetComponent<JGhostCar>();
		// The lap runs from the first pass of the finish to the second, by the teleport.
		Assert.InRange(record.GetHistory(replay.playbackPos - 1).pos.z, 30f, 40f);
		Assert.InRange(record.GetHistory(replay.endPos).pos.z, 30f, 40f);
		// The samples from playbackPos to endPos are the replayed lap, and more than 50 of them
		// means the ghost has a real lap to play.
		int lap = replay.endPos - replay.playbackPos;
		Assert.True(lap > 50);
		Play.Run("wait 0.5");
		// Half a second into the replay, the ghost must be within 1 unit of the sample just before
		// playbackPos, since its squared distance stays below 1.
		Assert.True((ghost.transform.position - record.GetHistory(replay.playbackPos - 1).pos).sqrMagnitude < 1);
		Assert.True(ghost.activeInHierarchy);
		// Waits 0.02 s per lap sample plus 0.1 s, so a lap of 300 gives "wait 6.1".
		// InvariantCulture keeps the decimal separator a dot under any culture.
		Play.Run("wait " + (lap * 0.02f + 0.1f).ToString(System.Globalization.CultureInfo.InvariantCulture));
		// Passes only once the ghost has been destroyed, because a destroyed Unity Object converts
		// to false.
		Assert.False(ghost);
	}

	[Fact]
	public void TheTeleportMovesTheCarBackBehindTheFinish()
	{
		Play.Start("drive");
		Play.Find("Car").transform.position = new Vector3(0, 0.6f, 75);
		// Starting at z 75 and moving along +z at 10 units/s, the car must be between z 10 and 20
		// a second later, with y exactly 0.7 to three decimals.
		Play.Find("Car").rigidbody.velocity = new Vector3(0, 0, 10);
		Play.Run("wait 1");
		Assert.InRange(Play.Find("Car").transform.position.z, 10f, 20f);
		Assert.Equal(0.7f, Play.Find("Car").transform.position.y, 3);
	}

	[Fact]
	public void RKeyRightsTheCar()
	{
		Play.Start("drive");
		Transform car = Play.Find("Car").transform;
		// The car is rolled upside down with a pitch of 20, and the upward velocity keeps it off
		// the ground. After R, only the yaw of 30 is kept and the car sits at a height of 1.6 to
		// 1.7.
		car.localRotation = Quaternion.Euler(20, 30, 180);
		Play.Find("Car").rigidbody.velocity = new Vector3(0, 3, 0);
		Play.Run("wait 0.1\nkey r");
		Assert.Equal(0f, car.eulerAngles.x, 2);
		Assert.Equal(30f, car.eulerAngles.y, 2);
		Assert.Equal(0f, car.eulerAngles.z, 2);
		Assert.InRange(car.position.y, 1.6f, 1.7f);
	}

	[Fact]
	public void TheFullScreenButtonSwitchesModeAndSize()
	{
		Play.Start("drive");
		Play.Run("wait 0.1\nclick 33 692");
		Assert.True(Screen.fullScreen);
		Assert.Equal(1920, Screen.width);
		Play.Run("click 33 1052");
		Assert.False(Screen.fullScreen);
		Assert.Equal(1280, Screen.width);
		Assert.Equal(720, Screen.height);
	}

	[Fact]
	public void BrakingStopsTheCarWithoutReversing()
	{
		Play.Start("drive");
		Play.Run("axis Vertical 1\nwait 2\naxis Vertical -1\nwait 3");
		float z = Play.Find("Car").transform.position.z;
		Play.Run("wait 1");
		// Compared with the z taken one second earlier, so even the smallest drift fails, and the
		// gear must be back to 1.
		Assert.Equal(0f, Car().CurrentSpeed);
		Assert.Equal(z, Play.Find("Car").transform.position.z);
		Assert.Equal(1, Car().CurrentGear);
	}

	[Fact]
	public void ManualModeShiftsOnlyByKeysIntoReverseToo()
	{
		Play.Start("drive");
		Car().automatic = false;
		Play.Run("axis Vertical 1\nwait 7");
		Assert.Equal(1, Car().CurrentGear);
		// Without automatic shifting, throttle keeps gear 1 and pins the RPM at exactly maxRPM,
		// and the next second may add at most 1 to the speed.
		Assert.Equal(Car().maxRPM, Car().MotorRPM);
		float top = Car().CurrentSpeed;
		Play.Run("wait 1");
		Assert.True(Car().CurrentSpeed <= top + 1);
		Play.Run("key e");
		Assert.Equal(2, Car().CurrentGear);
		// Brakes from gear 2, releases, presses q twice a second apart to reach gear 0, then
		// throttles. A negative z velocity shows the car drives backwards.
		Play.Run("axis Vertical -1\nwait 3\naxis Vertical 0\nkey q\nwait 1\nkey q\nwait 1\naxis Vertical 1\nwait 2");
		Assert.Equal(0, Car().CurrentGear);
		Assert.True(Play.Get<Rigidbody>("Car").velocity.z < -1);
	}

	[Fact]
	public void ShiftsStayWithinTheGearsAndWaitForThePause()
	{
		Play.Start("drive");
		JControlledCar car = Car();
		car.automatic = false;
		Play.Run("wait 1");
		car.ShiftUp();
		car.ShiftUp();
		Assert.Equal(2, car.CurrentGear);
		// Each press follows a 0.6 s wait. Four presses of q from gear 2 must stop at 0 and go no
		// lower.
		for (int i = 0; i < 4; i++)
			Play.Run("wait 0.6\nkey q");
		Assert.Equal(0, car.CurrentGear);
		// Eight presses of e from gear 0 overshoot the last ratio, so the gear must stop at
		// gearRatios.Length - 1.
		for (int i = 0; i < 8; i++)
			Play.Run("wait 0.6\nkey e");
		Assert.Equal(car.gearRatios.Length - 1, car.CurrentGear);
	}

	[Fact]
	public void AStampIsValidOnlyWhileItsSampleIsKept()
	{
		Play.Start("drive");
		JRecordRoute record = Play.Get<JRecordRoute>("Car");
		// With historySize 50, only the newest 50 stamps are valid: newest and newest - 49 are,
		// newest - 50 is not, stamp 0 was dropped once newest passed 90, and a stamp not yet
		// recorded is invalid.
		record.historySize = 50;
		Play.Run("wait 2");
		int newest = record.GetPos();
		Assert.True(newest > 90);
		Assert.True(record.IsValid(newest));
		Assert.True(record.IsValid(newest - 49));
		Assert.False(record.IsValid(newest - 50));
		Assert.False(record.IsValid(0));
		Assert.False(record.IsValid(newest + 1));
	}
}
