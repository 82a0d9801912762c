/*
 * Plays the level scenes through scripted drags, clicks and waits. It checks car loading, the
 * drive start and its timer, camera views, pause and replay, completion with its reward, fact and
 * complete pages, saved money and unlocks, time-up failure, the truck choice, the game-win scene
 * and the ad-flow dummies. Helpers open a level with a chosen time limit, drag both cars into
 * place and finish a level by putting the truck past the end.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

/// <summary>The level scenes with their truck, cars and camera, their pages and the ad-flow
/// dummies.</summary>
public class LevelTests
{
	static void Start(string level = "level1", int seconds = 60)
	{
		// The setup callback sets LevelsUnlocked to 1, and the time limit is set before the 0.1 s
		// wait lets the scene run.
		Play.Start(level, () => PlayerPrefs.SetInt(GameEnums.LevelsUnlocked, 1));
		Play.Get<GameController>("GameController").time_to_complete = seconds;
		Play.Run("wait 0.1");
	}

	/// <summary>Drags the car to dz past StartPoint, on screen.</summary>
	static void Drag(string car, float dz)
	{
		// Projects a world point dz units past StartPoint along z to screen pixels with the main
		// camera. F0 rounds to whole pixels, and InvariantCulture keeps the format the same under
		// any culture.
		Vector3 p = Camera.main.WorldToScreenPoint(Play.Find("StartPoint").transform.position + new Vector3(0, 0, dz));
		Play.Run(string.Format(CultureInfo.InvariantCulture, "drag {0} {1:F0} {2:F0}", car, p.x, p.y));
	}

	static void LoadCarsAndGo()
	{
		// REDCAR goes 1 unit and YELLOWVAN 2.5 units past StartPoint. The first test shows
		// startdrive is ignored until both cars are placed.
		Drag("REDCAR", 1);
		Drag("YELLOWVAN", 2.5f);
		Play.Run("click startdrive");
	}

	/// <summary>Puts the truck past EndPoint and taps the fact that follows.</summary>
	static void Complete()
	{
		LoadCarsAndGo();
		// Puts the truck straight at z 101 without driving there. The 3.5 s wait covers the reward
		// and the fact page before the tap dismisses the fact.
		Play.Find("TRUCK").transform.position = new Vector3(0, 1, 101);
		Play.Run("wait 3.5\nclick 640 400");
	}

	static Transform Truck { get { return Play.Find("TRUCK").transform; } }

	static string Text(string name) { return Play.Get<GUIText>(name).text; }

	[Fact]
	public void TheDriveStartsOnceEveryCarIsPastStartPointAndTheTimerCounts()
	{
		Start();
		Play.Run("axis Vertical 1");
		Drag("REDCAR", 1);
		Play.Run("click startdrive\nwait 1");
		// With only REDCAR placed, startdrive stays false and the truck stays at z 0 for a full
		// second despite full throttle.
		Assert.False(GameController.startdrive);
		Assert.Equal(0f, Truck.position.z);
		Drag("YELLOWVAN", 2.5f);
		Play.Run("click startdrive");
		Assert.True(GameController.startdrive);
		Assert.Equal(2, SmoothFollow.obj.currentView);
		// With a 60 s limit the timer reads 01:00 at the start and 00:57 after 3.1 s, and in that
		// time the camera goes from view 2 back to view 1.
		Assert.Equal("01:00", Text("timertext"));
		Play.Run("wait 3.1");
		Assert.Equal(1, SmoothFollow.obj.currentView);
		Assert.Equal("00:57", Text("timertext"));
		Assert.True(Truck.position.z > 5);
		Assert.True(Play.Find("Main Camera").transform.position.z > 3);
		// Wheel flw has turned, so its x Euler angle is no longer 0.
		Assert.NotEqual(0f, Play.Find("flw").transform.eulerAngles.x);
	}

	[Fact]
	public void PauseCloseHomeReplayResetAndCameraViews()
	{
		Start();
		Play.Run("click cameraviews");
		Assert.Equal(1, SmoothFollow.obj.currentView);
		Play.Run("click cameraviews\nclick cameraviews");
		// Camera views cycle 1, 2, 3 and then wrap back to 1.
		Assert.Equal(3, SmoothFollow.obj.currentView);
		Play.Run("click cameraviews");
		Assert.Equal(1, SmoothFollow.obj.currentView);
		Play.Run("click pausebtn");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		float now = Time.time;
		Play.Run("wait 1");
		// With timeScale 0 during pause, Time.time stays frozen through a 1 s wait.
		Assert.Equal(now, Time.time);
		Play.Run("click close_texture");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.False(Play.Find("pausebg"));
		Play.Run("click pausebtn\nclick replay_pause");
		// Play.Count tallies the loads of level1, so replay from pause makes the second load and
		// also restores timeScale 1.
		Assert.Equal(2, Play.Count("loaded scene level1"));
		Assert.Equal(1f, Time.timeScale);
		Play.Run("wait 0.1\nclick reset_begin");
		Assert.Equal(3, Play.Count("loaded scene level1"));
		Play.Run("wait 0.1\nclick pausebtn\nclick homebtn_pause");
		Assert.Equal("MenuPage", Application.loadedLevelName);
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void ADraggedCarFollowsThePointerInZAndYWithItsXKept()
	{
		Start();
		Drag("REDCAR", 1);
		Transform car = Play.Find("REDCAR").transform;
		Vector3 target = Play.Find("StartPoint").transform.position + new Vector3(0, 0, 1);
		Assert.Equal(0f, car.position.x);
		// Precision 0 rounds to whole units, so y and z only need to match the target to the
		// nearest unit, while x must stay exactly 0.
		Assert.Equal(target.z, car.position.z, 0);
		Assert.Equal(target.y, car.position.y, 0);
		Assert.True(Play.Get<HandDrag>("REDCAR").drive_ready);
		Assert.False(Play.Get<HandDrag>("YELLOWVAN").drive_ready);
	}

	[Fact]
	public void TheChosenTruckShowsItsBodyAndWheelPlaces()
	{
		Play.Start("level1", () => Upgrade.truckNo = 3);
		Play.Run("wait 0.1");
		Assert.True(Play.Find("body3"));
		Assert.False(Play.Find("body1"));
		// With truckNo 3 set before the scene starts, body3 is shown instead of body1 and wheel
		// flw sits at that truck's exact local place.
		Assert.Equal(-1.01f, Play.Find("flw").transform.localPosition.x);
		Assert.Equal(2.907f, Play.Find("flw").transform.localPosition.z);
	}

	[Fact]
	public void PassingEndPointShowsTheRewardThenTheFactAndATapTheCompletePage()
	{
		Start();
		Play.Run("axis Vertical 1");
		LoadCarsAndGo();
		// Polls in 0.02 s steps, up to 750 steps (15 s), until LEVELCOMPLETE is set.
		for (int i = 0; i < 750 && !GameController.LEVELCOMPLETE; i++)
			Play.Run("wait 0.02");
		Assert.True(Truck.position.z > 100);
		Assert.True(Play.Find("coin1") && Play.Find("coin3"));
		Assert.False(Play.Find("factspage"));
		Play.Run("wait 3.1");
		Assert.True(Play.Find("factspage"));
		Assert.Equal("fact1", Play.Get<GUITexture>("factspage").texture.name);
		// Audio is muted while the fact page shows. The tap restores volume 1, removes the coins
		// and opens the complete page.
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(Play.Find("lcbg"));
		Play.Run("click 640 400");
		Assert.False(Play.Find("factspage"));
		Assert.False(Play.Find("coin1"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(Play.Find("lcbg"));
	}

	[Fact]
	public void TheCompletePageScoresSavesUnlocksAndPlaysNext()
	{
		Start();
		PlayerPrefs.SetInt(GameEnums.Money, 500);
		Complete();
		int score = int.Parse(Text("LevelScore"));
		// The score falls between 1100 and 1499 inclusive, equals TotalScore and is added to the
		// preset 500. For example, a score of 1200 leaves 1700 saved.
		Assert.InRange(score, 1100, 1499);
		Assert.Equal(score.ToString(), Text("TotalScore"));
		Assert.Equal(500 + score, PlayerPrefs.GetInt(GameEnums.Money));
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnums.LevelsUnlocked));
		// The LEVEL_COMPLETE ad is printed only after a further 2 s, together with the
		// level-complete actions line.
		Assert.False(Play.Printed("ads: show ad LEVEL_COMPLETE"));
		Play.Run("wait 2");
		Assert.True(Play.Printed("run actions level complete.."));
		Assert.True(Play.Printed("ads: show ad LEVEL_COMPLETE"));
		Play.Run("click playnext\nwait 2");
		Assert.Equal("MenuPage", Application.loadedLevelName);
		// playnext loads MenuPage with level_all at x 0, level2 shown and its lock gone.
		Assert.Equal(0f, Play.Find("level_all").transform.position.x, 2);
		Assert.True(Play.Find("level2"));
		Assert.False(Play.Find("lock2"));
	}

	[Fact]
	public void EachCompletedLevelAddsOnlyItsOwnScoreToTheSavedMoney()
	{
		Start();
		PlayerPrefs.SetInt(GameEnums.Money, 500);
		Complete();
		int first = int.Parse(Text("LevelScore"));
		Play.Run("wait 2\nclick playnext\nwait 2\nclick level2\nwait 2\nclick Play_Upgrade\nwait 0.1");
		Assert.Equal("level2", Application.loadedLevelName);
		Complete();
		// Money after two levels is 500 plus both scores, e.g. 500 + 1200 + 1300 = 3000, so the
		// second completion must add only its own score.
		Assert.Equal(500 + first + int.Parse(Text("LevelScore")), PlayerPrefs.GetInt(GameEnums.Money));
	}

	[Fact]
	public void TimeUpShowsTheFailPageFreezesTheTruckAndItsButtonsWork()
	{
		Start("level1", 2);
		Play.Run("axis Vertical 1");
		LoadCarsAndGo();
		Assert.False(Play.Printed("ads: show ad LEVEL_FAIL"));
		// After 3.5 s a 2 s limit has run out: timeup is set, the fail ad is printed, crashbg
		// shows its timeup texture and the truck becomes kinematic.
		Play.Run("wait 3.5");
		Assert.True(GameController.timeup);
		Assert.True(Play.Printed("ads: show ad LEVEL_FAIL"));
		Assert.Equal("timeup", Play.Get<GUITexture>("crashbg").texture.name);
		Assert.True(Play.Get<Rigidbody>("TRUCK").isKinematic);
		float z = Truck.position.z;
		// After failure, pause leaves timeScale at 1 and the kinematic truck does not move.
		Play.Run("click pausebtn\nwait 0.5");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(z, Truck.position.z);
		Play.Run("click moregames_texture");
		Assert.True(Play.Printed("ads: show more games"));
		Play.Run("click replaybtn");
		Assert.Equal(2, Play.Count("loaded scene level1"));
		// The replayed scene gets a 1 s limit before the cars are loaded, so 2.5 s later HomeBtn
		// on the fail page can be clicked.
		Play.Get<GameController>("GameController").time_to_complete = 1;
		Play.Run("wait 0.1");
		LoadCarsAndGo();
		Play.Run("wait 2.5\nclick HomeBtn");
		Assert.Equal("MenuPage", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSixteenLoadsGameWinWhichScoresAndGoesHome()
	{
		Start("level16");
		// TOTALSCORE is preset to 1000, so the shown total must be 1000 plus a level-16 score
		// between 16100 and 16499.
		GameController.TOTALSCORE = 1000;
		Complete();
		Assert.Equal("gamewin", Application.loadedLevelName);
		Play.Run("wait 0.1");
		int score = int.Parse(Text("LevelScore"));
		Assert.InRange(score, 16100, 16499);
		Assert.Equal((1000 + score).ToString(), Text("TotalScore"));
		Play.Run("click homebtn_texture");
		Assert.Equal("MenuPage", Application.loadedLevelName);
	}

	[Fact]
	public void TheAdFlowDummiesLoadTheirScenes()
	{
		Play.Start("Ingame");
		Play.Run("wait 0.1\nclick 100 620");
		Assert.Equal("LevelFail", Application.loadedLevelName);
		Play.Start("Ingame");
		Play.Run("wait 0.1\nclick 250 620\nwait 1.4");
		Assert.Equal("LevelComplete", Application.loadedLevelName);
		// The dummy's message appears between 1.4 and 1.6 s after the click.
		Assert.False(Play.Printed("add for level complet..."));
		Play.Run("wait 0.2");
		Assert.True(Play.Printed("add for level complet..."));
		Play.Run("click 100 620");
		Assert.Equal("DummyMenu", Application.loadedLevelName);
	}

	[Fact]
	public void TimeCannotRunOutBeforeTheStart()
	{
		Start("level1", 1);
		// With no cars loaded and no start, 3 s past a 1 s limit must not fail the level or show
		// crashbg.
		Play.Run("wait 3");
		Assert.False(GameController.LEVELFAIL);
		Assert.False(Play.Find("crashbg"));
	}

	[Fact]
	public void ReplayingAnEarlierLevelUnlocksNothing()
	{
		Start();
		PlayerPrefs.SetInt(GameEnums.LevelsUnlocked, 3);
		Complete();
		// Completing level 1 from 1 unlocked sets 2, but from 3 unlocked it must stay 3.
		Assert.Equal(3, PlayerPrefs.GetInt(GameEnums.LevelsUnlocked));
		Assert.Equal(1, GameController.currentLevel);
	}

	[Fact]
	public void PauseIsRefusedAfterCompleteAndHiddenPagesIgnoreClicks()
	{
		Start();
		// None of these four clicks may load a scene, so level1 still counts a single load.
		Play.Run("click 659 312\nclick 442 115\nclick 640 93\nclick 405 119");
		Assert.Equal(1, Play.Count("loaded scene level1"));
		Assert.Equal("level1", Application.loadedLevelName);
		Complete();
		// After completion, pause leaves timeScale at 1 and shows no pausebg.
		Play.Run("click pausebtn");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Play.Find("pausebg"));
	}
}
