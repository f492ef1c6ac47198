/*
 * Drives the boat run through GameTest's helpers: Do runs script lines (waits in seconds, keys,
 * swipes, taps, suspend and resume), while Label, At, Clip, Sprite and Printed read back UI text,
 * positions, animation clips, sprites and console counts. Each test states its starting conditions
 * first, through PlayerPrefs or static game fields, then starts a scene with LaterRun or Load and
 * checks the state after set waits. PlayerPrefs and the Engine flags live for the whole process,
 * so each test sets the values it depends on.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BoatTests : GameTest
{
	[Fact]
	public void TheDistanceCountsAtAbout33ASecondTheBestShowsAndSpeedStepsUp()
	{
		PlayerPrefs.SetFloat("Score", 20);
		LaterRun();
		Do("wait 0.3");
		Assert.Equal("20", Label("PlayerHighScore/HighScore"));
		Do("wait 1.2");
		// After 1.5 s in all, about 33 a second gives roughly 49.5; the range allows for frame
		// timing. The high score stays at 20 until the distance passes it, then follows the
		// distance.
		Assert.InRange(int.Parse(Label("Distance/Score")), 46, 52);
		Assert.InRange(int.Parse(Label("PlayerHighScore/HighScore")), 45, 52);
		PlayerAnimations.Distance = 2501;
		Do("wait 0.1");
		// Crossing a distance threshold raises the speed within a frame or two: 2501 gives 36, and
		// 3501 gives 39.
		Assert.Equal(36, PlayerTurns.speed);
		PlayerAnimations.Distance = 3501;
		Do("wait 0.1");
		Assert.Equal(39, PlayerTurns.speed);
	}

	[Fact]
	public void ArrowsAndSwipesMoveOneLaneAfterTheClipAndSpaceOrAnUpSwipeJumps()
	{
		LaterRun();
		Do("key LeftArrow\nwait 1");
		// One second after the key the boat has not moved yet, because the lane change waits for
		// its clip to finish; by 1.5 s it sits in the left lane at -4.1.
		Assert.Equal(0, At("Player").x);
		Do("wait 0.5");
		Assert.Equal(-4.1, At("Player").x, 3);
		Do("swipe 200 0\nwait 1.5");
		Assert.Equal(0, At("Player").x, 3);
		Do("key Space");
		Assert.Equal("JB1Jump", Clip("Player"));
		// Pressing up 1.05 s after the first jump still leaves the Jump clip playing.
		Do("wait 1.05\nswipe 0 200");
		Assert.Equal("JB1Jump", Clip("Player"));
	}

	[Fact]
	public void LaneChangesNeverSkipOrLeaveALane()
	{
		LaterRun(1);
		// Two presses in the same frame move only one lane, from 0 to 4.1.
		Do("key RightArrow\nkey RightArrow\nwait 1.5");
		Assert.Equal(4.1, At("Player").x, 3);
		// A right press in the rightmost lane does nothing, so the two left presses that follow
		// take the boat from 4.1 through 0 to -4.1.
		Do("key RightArrow\nwait 0.1\nkey LeftArrow\nwait 1.5\nkey LeftArrow\nwait 1.5");
		Assert.Equal(-4.1, At("Player").x, 3);
		Do("key LeftArrow\nwait 1.5");
		Assert.Equal(-4.1, At("Player").x, 3);
	}

	[Fact]
	public void AMarkerAheadTurnsTheBoatRight()
	{
		LaterRun();
		Do("key LeftArrow\nwait 6\ntap SideSwipe2\nwait 20");
		Assert.Equal(90, Find("JetBoat").transform.eulerAngles.y, 1);
		Assert.True(Find("JetBoat").transform.position.x > 50);
	}

	[Fact]
	public void ALeftTurnAcrossZeroEndsAt270AndFreesTheLanes()
	{
		LaterRun();
		GameObject marker = new GameObject("LeftTurnCub");
		marker.AddComponent<BoxCollider>().size = new Vector3(4, 4, 2);
		marker.transform.position = new Vector3(0, 2, 45);
		Do("wait 2.5");
		// The stub's eulerAngles reads back within 0 to 360, so a 90 degree left turn from 0 shows
		// as 270.
		Assert.Equal(270, Find("JetBoat").transform.eulerAngles.y, 1);
		Assert.True(PlayerTurns.RayCastTrig);
	}

	[Fact]
	public void FuelDrainsACanRefillsItLowFuelBlinksAndAnEmptyTankEndsTheRun()
	{
		LaterRun();
		UISlider fuel = Find("HealthBar").GetComponent<UISlider>();
		Do("wait 0.5");
		Assert.True(fuel.value < 1);
		fuel.value = 0.5f;
		Do("wait 0.5");
		// Half a second after the value is set to 0.5 it reads about 0.75, a rise of a quarter
		// less what drained.
		Assert.InRange(fuel.value, 0.74f, 0.75f);
		fuel.value = 0.1f;
		Do("wait 0.1");
		// At 0.1 the overlay flashes between the red and blue sprites, red at first and blue 0.2 s
		// later.
		Assert.Equal("BarRed", Sprite("Overlay"));
		Do("wait 0.2");
		Assert.Equal("BarBlue", Sprite("Overlay"));
		fuel.value = 0;
		Do("wait 3");
		Assert.Equal(0, PlayerTurns.speed);
		Assert.Equal(Vector3.zero, At("TryAgainPage"));
		Assert.Equal(1, Printed("Chartboost: interstitial ad shown and closed"));
		Assert.Equal(1, PlayerPrefs.GetInt("NoOfFails"));
		Do("key LeftArrow\nwait 1.5");
		// After the run ends, lane keys no longer move the boat.
		Assert.Equal(0, At("Player").x);
	}

	[Theory]
	[InlineData(10, true)]
	[InlineData(1000, false)]
	public void ACrashShowsTheFailPageTheAdOnceCountsTheFailAndTheScorePanelOnANewBest(float best, bool panel)
	{
		PlayerPrefs.SetInt("FirstTime", 1);
		PlayerPrefs.SetFloat("Score", best);
		LaterRun();
		Do("wait 2.5");
		Assert.StartsWith("Crash", Clip("Player"));
		Do("wait 3");
		Assert.Equal(Vector3.zero, At("TryAgainPage"));
		// With a best of 10 the run beats it and the score panel comes in to y 154; with a best of
		// 1000 it stays out at y 847.
		Assert.Equal(panel ? new Vector3(0, 154, 0) : new Vector3(0, 847, 0), At("Scores"));
		Assert.Equal(1, Printed("Chartboost: interstitial ad shown and closed"));
		Assert.Equal(1, PlayerPrefs.GetInt("NoOfFails"));
		Do("tap Pause");
		// Pause still stops time after a crash.
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PauseAndSuspendStopAndRestartPlayAndTheHudButtonsToggle()
	{
		LaterRun();
		Do("tap Pause\nwait 1");
		float z = At("JetBoat").z;
		Assert.Equal(new Vector3(0, 48, 0), At("PauseScreen"));
		Do("wait 0.5");
		Assert.Equal(z, At("JetBoat").z);
		Do("tap Pause\nwait 0.3");
		Assert.True(At("JetBoat").z > z);
		// A suspend and resume while paused keeps time stopped and the button showing Play.
		Do("suspend\nresume");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("Play", Sprite("Pause"));
		Do("tap Pause\ntap MusicPA\ntap SoundPA");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("MMusicPA", Sprite("MusicPA"));
		Assert.Equal("MSoundPA", Sprite("SoundPA"));
		Assert.True(Find("GameMusic").GetComponent<AudioSource>().mute);
	}

	[Fact]
	public void TutorialPanelsStopTimeOnTheFirstRunOnlyAndATapResumes()
	{
		Load("RunOnWater");
		Do("wait 2");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new Vector3(0, 48, 0), At("SideSwipe"));
		Do("tap SideSwipe\nkey LeftArrow\nwait 7");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new Vector3(0, 48, 0), At("SideSwipe2"));
		Do("tap SideSwipe2\nwait 0.5");
		Assert.Equal(1, Time.timeScale);
		Load("RunOnWater");
		Do("wait 2");
		Assert.Equal(1, Time.timeScale);
		// On the second load no tutorial stops time, and the panel stays off screen at x -500.
		Assert.Equal(new Vector3(-500, 48, 0), At("SideSwipe"));
	}

	[Fact]
	public void PauseIsIgnoredDuringTheTutorial()
	{
		Load("RunOnWater");
		Do("wait 1\ntap Pause\nsuspend\nresume");
		// During the tutorial the pause screen stays off screen at x 661 and the button keeps its
		// pause sprite; once SideSwipe is tapped, Pause works again.
		Assert.Equal(new Vector3(661, 48, 0), At("PauseScreen"));
		Assert.Equal("pause", Sprite("Pause"));
		Do("tap SideSwipe\ntap Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("Play", Sprite("Pause"));
	}

	[Fact]
	public void EscapeOpensTheExitPanelWhoseButtonsResumeQuitOrGoHome()
	{
		LaterRun();
		Do("key Escape\nwait 1.2");
		float z = At("JetBoat").z;
		Assert.Equal(Vector3.zero, At("ExitPanel"));
		Do("wait 0.3");
		Assert.Equal(z, At("JetBoat").z);
		Do("tap ExitPanel/ExitNo\nwait 0.3");
		Assert.True(At("JetBoat").z > z);
		Do("key Escape\ntap ExitPanel/ExitYes");
		Assert.True(Engine.QuitRequested);
		Do("tap ExitPanel/ExitHome");
		Assert.Equal("MenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void ReplayStartsAFreshRunAndHomeGoesToTheMenu()
	{
		LaterRun();
		Do("wait 3\ntap TryAgainPage/Replay");
		Assert.Equal("LoadingScreen", Application.loadedLevelName);
		Do("wait 0.1");
		// The scene request is served at the end of a frame, so LoadingScreen shows first and
		// RunOnWater follows one short wait later.
		Assert.Equal("RunOnWater", Application.loadedLevelName);
		Assert.True(PlayerAnimations.Go);
		Assert.Equal(new Vector3(0, -800, 0), At("TryAgainPage"));
		Do("tap TryAgainPage/Home");
		Assert.Equal("MenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void TheTrackLoadsTheNextSectionsDropsTheOneTwoBackAndFillsRowsWithCreatures()
	{
		LaterRun();
		Do("key LeftArrow\nwait 6\ntap SideSwipe2\nwait 8");
		Assert.NotNull(Find("obj13"));
		Assert.True(Engine.Objects().Count(o => o.name == "Enemies0(Clone)" && o.transform.position.z > 420) >= 4);
		Do("wait 10");
		Assert.NotNull(Find("Set2"));
		for (int i = 0; i < 8; i++)
		{
			// Stands for the fuel cans a player would pick up on the way.
			Find("HealthBar").GetComponent<UISlider>().value = 1;
			Do("wait 10");
		}
		Assert.NotNull(Find("Set3"));
		Assert.NotNull(Find("Set4"));
		// Set3 and Set4 are loaded while Set2, two sections back, is gone.
		Assert.Null(Find("Set2"));
	}

	[Fact]
	public void ObstacleRowsPickTheirChildAtRandomButNeverTheSameTwiceInARow()
	{
		LaterRun();
		for (int z = 290; z < 296; z += 2)
		{
			// Each marker is made at the origin, so attaching it to an LPosZ parent at the origin
			// gives it a local position of zero, and moving the parent then carries it to z 290,
			// 292 and 294.
			GameObject marker = new GameObject("Set1");
			marker.tag = "Set1";
			BoxCollider box = marker.AddComponent<BoxCollider>();
			box.size = new Vector3(14, 2, 1);
			box.isTrigger = true;
			marker.transform.parent = new GameObject("LPosZ").transform;
			marker.transform.parent.position = new Vector3(0, 0, z);
		}
		Find("JetBoat").transform.position = new Vector3(0, 0, 270);
		Do("wait 1");
		// Names obj13 to obj72 are tried and the list stops at the first one missing. A row with
		// two children counts as 2, a row whose first child sits at local x 0 counts as 0, and any
		// other row counts as 1.
		int[] rows = Enumerable.Range(13, 60).Select(n => Find("obj" + n)).TakeWhile(r => r != null)
			.Select(r => r.transform.childCount == 2 ? 2 : r.transform.GetChild(0).localPosition.x == 0 ? 0 : 1).ToArray();
		Assert.True(rows.Length >= 28);
		for (int i = 1; i < rows.Length; i++)
			Assert.NotEqual(rows[i - 1], rows[i]);
		// Not the fixed cycle 0, 2, 1.
		Assert.Contains(Enumerable.Range(1, rows.Length - 1), i => rows[i] != (rows[i - 1] + 2) % 3);
	}

	[Fact]
	public void BelowSixTenthsFuelOneRowGetsOneFuelCanInEachRun()
	{
		for (int run = 0; run < 2; run++)
		{
			LaterRun();
			Find("HealthBar").GetComponent<UISlider>().value = 0.55f;
			Find("JetBoat").transform.position = new Vector3(0, 0, 270);
			Do("key LeftArrow");
			// The boat's wake clears a can it has passed, so the most seen at once is counted.
			int cans = 0;
			// 90 frames of 1/30 s make three seconds of travel from z 270, past the markers that
			// set up rows.
			for (int frame = 0; frame < 90; frame++)
			{
				Engine.Frame(1f / 30);
				cans = System.Math.Max(cans, Count("Enemies8(Clone)"));
			}
			Assert.Equal(1, cans);
			// The second pass checks that a fresh run gets its can again and that the once-only
			// flag is back at zero.
			Assert.Equal(0, CubeObjs1.Once);
		}
	}

	[Theory]
	[InlineData(500, 1)]
	[InlineData(1200, 2)]
	[InlineData(1700, 5)]
	public void RowCreaturesComeFromTheKindsTheDistanceAllows(float distance, int kinds)
	{
		LaterRun();
		// Past the lane marker, so the row marker is the first trigger after the distance changes.
		Find("JetBoat").transform.position = new Vector3(0, 0, 290);
		Do("key LeftArrow");
		PlayerAnimations.Distance = distance;
		Do("wait 3.5");
		int[] spawned = Engine.Objects().Where(o => o.name.StartsWith("Enemies") && o.name.EndsWith("(Clone)"))
			.Select(o => int.Parse(o.name.Substring(7, 1))).ToArray();
		Assert.True(spawned.Length >= 5);
		// A distance of 500 allows only kind 0, 1200 allows kinds 0 and 1, and 1700 allows kinds 0
		// to 4.
		Assert.All(spawned, kind => Assert.InRange(kind, 0, kinds - 1));
	}
}
