/*
 * Drives the menu and a run through the game's Google Play calls, then checks the lines they print
 * and the values they keep in player prefs. Each connection theory runs once with the connection
 * opened and once without, and expects the same printed lines in both cases. CrashFromTheMenu
 * presets the FirstHelp1 and FirstTime prefs, starts a run from the menu, and sets the distance
 * partway through. The distance tier reached at the crash then decides which achievements are
 * awarded.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GooglePlayTests : GameTest
{
	const string Unlocked = "Google Play achievements unlocked: ";

	static void Connect(bool connected)
	{
		// The connection is opened only when asked; the false case leaves the services as the menu
		// started them.
		if (connected)
			SA_Singleton<GooglePlayConnection>.instance.connect();
	}

	/// <summary>From the menu, where the services start, to a run that hits the rock at 60.</summary>
	static void CrashFromTheMenu(float distance)
	{
		PlayerPrefs.SetInt("FirstHelp1", 1);
		PlayerPrefs.SetInt("FirstTime", 1);
		Load("MenuScene");
		Do("tap PlayButton\nwait 1");
		// This is set after the run has started, so it is the distance PlayerAnimations holds when
		// the crash happens.
		PlayerAnimations.Distance = distance;
		Do("wait 3");
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void TheMenuButtonsShowTheLeaderboardAndAchievementsConnectedOrNot(bool connected)
	{
		Load("MenuScene");
		Do("wait 0.1");
		Connect(connected);
		Do("tap LeaderBoardButton\nwait 0.1\ntap Achievements\nwait 0.1");
		Assert.Equal(1, Printed("Google Play leaderboard leaderboard_powersurf: no scores yet"));
		Assert.Equal(1, Printed(Unlocked + "none"));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void ASubmittedRunGoesOnTheLeaderboardConnectedOrNot(bool connected)
	{
		CrashFromTheMenu(0);
		Connect(connected);
		string distance = Label("PlayerScore/Score2");
		Do("tap Scores/SubmitYes\nwait 0.2\ntap LeaderBoardFail\nwait 0.1");
		// The your-best line must appear twice after the submit and the leaderboard tap, and the
		// button must still carry exactly one UIEventTrigger.
		Assert.Equal(2, Printed("Google Play leaderboard leaderboard_powersurf: your best " + distance));
		Assert.Single(Find("LeaderBoardFail").GetComponents<UIEventTrigger>());
	}

	/// <summary>
	/// before and after are PrevAchivValue tier counts; 6000 with tier 1 stored moves it to 2 and
	/// prints both achievements in one line, while 2500 with tier 2 stored keeps 2 and prints
	/// nothing.
	/// </summary>
	[Theory]
	[InlineData(2500, 0, 1, "achievement_adrenaline_junkie")]
	[InlineData(6000, 1, 2, "achievement_adrenaline_junkie, achievement_boostaholic")]
	[InlineData(12000, 0, 3, "achievement_adrenaline_junkie, achievement_boostaholic, achievement_untouchable")]
	[InlineData(25000, 3, 4, "achievement_adrenaline_junkie, achievement_boostaholic, achievement_untouchable, achievement_powerboat_hero")]
	[InlineData(2500, 2, 2, null)]
	public void ACrashAwardsOnlyAHigherDistanceTierAndShowsTheAchievementsOnce(float distance, int before, int after, string shown)
	{
		PlayerPrefs.SetInt("PrevAchivValue", before);
		CrashFromTheMenu(distance);
		Assert.Equal(after, PlayerPrefs.GetInt("PrevAchivValue"));
		Assert.Equal(shown == null ? new string[0] : new[] { Unlocked + shown }, Engine.Log.Where(l => l.StartsWith(Unlocked)));
	}

	/// <summary>
	/// Nine fails stored plus this crash make the tenth, which sets FailAchvmnt and prints
	/// achievement_sunken once; eight stored sets neither.
	/// </summary>
	[Theory]
	[InlineData(8, false)]
	[InlineData(9, true)]
	public void TheTenthFailIsAwardedOnce(int failsBefore, bool awarded)
	{
		PlayerPrefs.SetInt("NoOfFails", failsBefore);
		CrashFromTheMenu(0);
		Assert.Equal(awarded ? 1 : 0, PlayerPrefs.GetInt("FailAchvmnt"));
		Assert.Equal(awarded ? 1 : 0, Printed(Unlocked + "achievement_sunken"));
	}
}
