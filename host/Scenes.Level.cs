using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// One builder for level1 to level16: the truck at the origin facing +z, held at the start, with
	/// its wheels, bodies and the car kit's controls; StartPoint on its carrier and EndPoint far
	/// ahead; cars to drag behind it; the chase camera; the level's pages and overlay.
	/// </summary>
	static void Level()
	{
		GameObject truck = Obj("TRUCK", null, 0, 1, 0);
		Add<Rigidbody>(truck).mass = 1000;
		Add<Collider>(truck).size = new Vector3(2.4f, 2, 7);
		Add<TruckStarter>(truck);
		Upgrade look = Add<Upgrade>(truck);
		look.flw = Obj("flw", truck);
		look.frw = Obj("frw", truck);
		look.blw = Obj("blw", truck);
		look.brw = Obj("brw", truck);
		look.body1 = Obj("body1", truck);
		look.body2 = Obj("body2", truck);
		look.body3 = Obj("body3", truck);
		look.body4 = Obj("body4", truck);
		look.body5 = Obj("body5", truck);
		RotateWheels spin = Add<RotateWheels>(truck);
		JControlledCar drive = Add<JControlledCar>(truck);
		Wheels(truck, drive);
		spin.flc = drive.wheelFL;
		spin.frc = drive.wheelFR;
		spin.blc = drive.wheelBL;
		spin.brc = drive.wheelBR;
		spin.flw = look.flw.transform;
		spin.frw = look.frw.transform;
		spin.blw = look.blw.transform;
		spin.brw = look.brw.transform;

		Obj("StartPoint", null, 0, 2.2f, -3);
		Obj("EndPoint", null, 0, 1, 100);

		GameObject cam = Obj("Main Camera", null, 12.8f, 1.83f, -1.54f);
		cam.transform.LookAt(truck.transform);
		Add<Camera>(cam);
		Add<SmoothFollow>(cam);

		GameObject game = Obj("GameController");
		Add<AudioSource>(game);
		GameController control = Add<GameController>(game);
		control.time_to_complete = 60;
		control.preplaysound = Clip("preplay");
		control.playbg = Clip("playbg");
		control.crashsound = Clip("crash");
		control.levelcompletesound = Clip("levelcomplete");
		control.go_sound = Clip("go");
		string[] cars = { "REDCAR", "YELLOWVAN" };
		for (int i = 0; i < cars.Length; i++)
		{
			GameObject car = Obj(cars[i], null, 0, 0.7f, -7 - 3.5f * i);
			Add<Rigidbody>(car).mass = 1000;
			Add<Collider>(car).size = new Vector3(1.8f, 1.4f, 3.6f);
			Add<HandDrag>(car).dragobj = Obj(cars[i] + "_drag");
			control.CARS.Add(car);
		}
		Textures("cameraviews", "startdrive", "reset_begin", "pausebtn", "pauseblackbg", "pausebg", "replay_pause",
			"homebtn_pause", "moregames_pause", "close_texture", "PlayButton", "PlayButton2", "timerbg");
		Text("timertext");

		Add<LevelFailScript>(Obj("LEVELFAIL"));
		Textures("blackbg", "crashbg", "HomeBtn", "moregames_texture", "replaybtn");
		Add<LevelCompleteScript>(Obj("LEVELCOMPLETE"));
		Textures("blackbg2", "lcbg", "moregames_lc", "lcStars", "playnext", "homebtn_texture");
		Text("TotalScore");
		Text("LevelScore");
		Text("Coins");
		Add<ShareFactScript>(Obj("ShareFact"));
		Textures("sharebtn");
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	static void GameWin()
	{
		Add<GameWinScript>(Obj("GameWinScript"));
		Textures("moregames_lc", "homebtn_texture");
		Text("TotalScore");
		Text("LevelScore");
		Text("Coins");
	}
}
