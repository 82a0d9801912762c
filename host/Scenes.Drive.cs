using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// The car kit's scene: the player's car on a straight, the finish 40 m ahead and a teleport at
	/// 80 m that puts the car back at 10 m, so driving on passes the finish again and again.
	/// </summary>
	static void Drive()
	{
		GameObject cam = Obj("Main Camera", null, 0, 30, -30);
		cam.transform.localRotation = Quaternion.Euler(35, 0, 0);
		Add<Camera>(cam);

		GameObject car = Obj("Car", null, 0, 0.6f, 0);
		Add<Rigidbody>(car).mass = 1000;
		Add<Collider>(car).size = new Vector3(1.8f, 1.2f, 4);
		JControlledCar player = Add<JControlledCar>(car);
		Wheels(car, player);
		JRecordRoute record = Add<JRecordRoute>(car);
		Add<JFlipBack>(car);

		GameObject ghost = Obj("GhostCar");
		Add<Rigidbody>(ghost).mass = 1000;
		JGhostCar ghostCar = Add<JGhostCar>(ghost);
		Wheels(ghost, ghostCar);
		ghostCar.playback = record;
		ghost.SetActive(false);

		GameObject finish = Obj("Finish", null, 0, 0.6f, 40);
		Trigger(finish);
		Add<JFinish>(finish);
		JSpawnGhosts spawner = Add<JSpawnGhosts>(finish);
		spawner.original = ghostCar;
		spawner.record = record;

		GameObject teleport = Obj("Teleport", null, 0, 0.6f, 80);
		Trigger(teleport);
		Add<JTeleport>(teleport).dest = Obj("TeleportDest", null, 0, 0, 10).transform;

		GameObject dash = Obj("Dashboard");
		JDisplaySpeed speed = Add<JDisplaySpeed>(Obj("Speedometer", dash));
		speed.car = player;
		speed.dials = new Transform[5];
		for (int i = 0; i < 5; i++)
			speed.dials[i] = Obj("Dial" + (i + 1), dash).transform;
		Add<JDisplayRPM>(Obj("Tachometer", dash)).car = player;
		Add<JDisplayGear>(Obj("GearDial", dash)).car = player;
		Add<JDisplayGearMode>(Obj("GearModeDial", dash)).car = player;
		Add<JDisplayDrive>(Obj("DriveDial", dash)).car = player;
		JShowDirection arrow = Add<JShowDirection>(Obj("Arrow", dash));
		arrow.finish = finish.GetComponent<JFinish>();
		arrow.car = player;
		Add<JSwitchFS>(Obj("FullScreenSwitch"));
	}

	static void Wheels(GameObject car, JCar kit)
	{
		kit.wheelFL = Wheel("WheelFL", car, -0.8f, 1.3f);
		kit.wheelFR = Wheel("WheelFR", car, 0.8f, 1.3f);
		kit.wheelBL = Wheel("WheelBL", car, -0.8f, -1.3f);
		kit.wheelBR = Wheel("WheelBR", car, 0.8f, -1.3f);
	}

	static WheelCollider Wheel(string name, GameObject car, float x, float z)
	{
		WheelCollider wheel = Add<WheelCollider>(Obj(name, car, x, -0.3f, z));
		wheel.radius = 0.4f;
		return wheel;
	}

	static void Trigger(GameObject go)
	{
		Collider gate = Add<Collider>(go);
		gate.isTrigger = true;
		gate.size = new Vector3(20, 4, 1);
	}
}
