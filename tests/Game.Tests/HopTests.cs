/*
 * Plays the hop game through its menu and road scene using scripted taps, arrow keys and waits.
 * After each sequence it checks sprites, labels, positions, time scale and saved prefs. Each test
 * loads its scene fresh. The asserts read the state after the waits, so changing a wait can change
 * where the kid is when it is checked.
 */
using UnityEngine;
using Xunit;

public class HopTests : GameTest
{
	[Fact]
	public void TheSoundToggleIsKeptAndPlayOpensTheRoadWithTheHelpPage()
	{
		Load("Menu");
		Do("tap Sound_Button");
		Assert.Equal("mute", Sprite("Sound_Button"));
		// Reloading the menu checks that the mute choice survives a scene load; the road scene's
		// background sound must then start muted too.
		Load("Menu");
		Assert.Equal("mute", Sprite("Sound_Button"));
		Do("tap Play\nwait 0.1");
		Assert.Equal("PlayAreaPage", Application.loadedLevelName);
		Assert.True(Find("BackgroundSound").GetComponent<AudioSource>().mute);
		Do("tap HelpButton\nwait 3");
		Assert.Equal(new Vector3(0, 750, 0), At("HelpPage_Texture"));
	}

	[Fact]
	public void HopsScoreAndMoveTheKidWhileTheRoadMovesGrowsAndTurnsTheCamera()
	{
		Load("PlayAreaPage");
		Do("key RightArrow\nwait 0.8");
		Assert.Equal("1", Label("ScoreLabel_playArea"));
		// The kid's z follows the score at three units per point: score 1 puts it at z 3, and
		// score 3 at z 9.
		Assert.Equal(3, At("Kid").z);
		Do("key UpArrow\nwait 1.1");
		Assert.Equal("3", Label("ScoreLabel_playArea"));
		Assert.Equal(9, At("Kid").z);
		Assert.True(At("Creator").z < -10);
		Do("key UpArrow\nwait 1.1\nkey UpArrow\nwait 1.1\nkey UpArrow\nwait 1.1");
		Assert.NotNull(Find("Set5"));
		Assert.NotEqual(0, Find("Camera").transform.eulerAngles.y, 1);
		// By the end of these hops Best is saved as 9 and shown as 9 on its label.
		Assert.Equal(9, PlayerPrefs.GetInt("Best"));
		Assert.Equal("9", Label("Best_Label"));
	}

	[Fact]
	public void AFallTakesBackTheLastHopOnceAndTheMudEndsTheRun()
	{
		Load("PlayAreaPage");
		Do("key RightArrow\nwait 1\nkey UpArrow\nwait 1.5");
		// A right hop followed by this up hop leaves the score at -1 and plays the fall clip; the
		// next wait lets the try-again page reach the origin.
		Assert.Equal("-1", Label("ScoreLabel_playArea"));
		Assert.Equal("FallDown2", Clip("joy boy-1"));
		Do("wait 2.5");
		Assert.Equal(Vector3.zero, At("TryAgainPage"));
		// Retrying the same inputs with a longer wait ends the run, yet the score reads 1, so the
		// take-back is not applied a second time.
		Do("tap TryAgainPage/Tryagain\nkey RightArrow\nwait 1\nkey UpArrow\nwait 2");
		Assert.True(Jump.Dead);
		Assert.Equal("1", Label("ScoreLabel_playArea"));
		Do("tap TryAgainPage/Menu");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TheFenceEndsTheRunAndStopsTime()
	{
		Load("PlayAreaPage");
		Do("key RightArrow\nwait 0.8\nkey UpArrow\nwait 3");
		Assert.True(Jump.Dead);
		// The fence stops the game by setting the time scale to zero.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(Vector3.zero, At("TryAgainPage"));
	}

	[Fact]
	public void PauseAndTheExitPanelStopPlayAndItsButtonsResumeOrGoHome()
	{
		Load("PlayAreaPage");
		Do("tap Pause_play_Button");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("play3", Sprite("Pause_play_Button"));
		// Unpausing, then pressing Escape, opens the exit panel and again holds time at 0; Cancel
		// slides the panel back out to x 1500 and restores the time scale to 1.
		Do("tap Pause_play_Button\nkey Escape\nwait 2");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(Vector3.zero, At("ExitPanel"));
		Do("tap ExitPanel/Cancel\nwait 2");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(new Vector3(1500, 0, 0), At("ExitPanel"));
		Do("tap ExitPanel/Home");
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
