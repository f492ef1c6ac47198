// Stand-in for the Android plugin and Google Play games services: leaderboards and achievements,
// kept in memory. Google's screens are printed as one line each. As from the real service, each
// answer comes back as an event on the next frame.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GooglePlayResult
{
	public bool isSuccess;
	public string message;
}

public class GooglePlayer
{
	public Texture2D icon;
}

public class GPAchievement
{
	public string id, name, description;
	public GPAchievementType type;
	public GPAchievementState state;
	public int currentSteps, totalSteps;
}

public class GPScore
{
	public long score;
}

public class GPLeaderBoard
{
	public string id, name;
	public GPScore playerScore = new GPScore();

	/// <summary>The player's kept best; there is one player here.</summary>
	public GPScore GetCurrentPlayerScore(GPBoardTimeSpan timeSpan, GPCollectionType collection) { return playerScore; }
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
	public GooglePlayer player;
	public Dictionary<string, GPAchievement> achievements = new Dictionary<string, GPAchievement>();
	List<GPLeaderBoard> leaderBoards = new List<GPLeaderBoard>();
	List<string> answers = new List<string>();

	void Update()
	{
		string[] due = answers.ToArray();
		answers.Clear();
		foreach (string eventName in due)
			dispatch(eventName, new GooglePlayResult { isSuccess = true, message = "" });
	}

	public GPAchievement GetAchievement(string id) { return achievements.TryGetValue(id, out GPAchievement a) ? a : null; }

	public GPLeaderBoard GetLeaderBoard(string id) { return leaderBoards.Find(b => b.id == id || b.name == id); }

	/// <summary>Keeps the player's best score on the board.</summary>
	public void submitScore(string leaderboardName, int score)
	{
		GPLeaderBoard board = GetLeaderBoard(leaderboardName);
		if (board == null)
			leaderBoards.Add(board = new GPLeaderBoard { id = leaderboardName, name = leaderboardName });
		if (score > board.playerScore.score)
			board.playerScore.score = score;
		answers.Add("score_submited");
	}

	public void showLeaderBoard(string leaderboardName) { ShowBoard(GetLeaderBoard(leaderboardName), leaderboardName); }
	public void showLeaderBoardById(string leaderboardId) { ShowBoard(GetLeaderBoard(leaderboardId), leaderboardId); }

	public void showLeaderBoardsUI()
	{
		Debug.Log("Google Play leaderboards: " + (leaderBoards.Count == 0 ? "none" : string.Join(", ", leaderBoards.Select(b => b.name))));
	}

	void ShowBoard(GPLeaderBoard board, string asked)
	{
		Debug.Log("Google Play leaderboard " + asked + ": " + (board == null ? "no scores yet" : "your best " + board.playerScore.score));
	}

	public void showAchievementsUI()
	{
		string[] unlocked = achievements.Values.Where(a => a.state == GPAchievementState.STATE_UNLOCKED).Select(a => a.name).ToArray();
		Debug.Log("Google Play achievements unlocked: " + (unlocked.Length == 0 ? "none" : string.Join(", ", unlocked)));
	}

	public void loadLeaderBoards() { answers.Add("leaderboards_loeaded"); }
	public void loadAchievements() { answers.Add("achievements_loaded"); }

	public void reportAchievement(string achievementName)
	{
		GPAchievement a = Achievement(achievementName);
		a.currentSteps = a.totalSteps;
		a.state = GPAchievementState.STATE_UNLOCKED;
		answers.Add("achievement_updated");
	}

	public void incrementAchievement(string achievementName, int numsteps)
	{
		GPAchievement a = Achievement(achievementName);
		a.type = GPAchievementType.TYPE_INCREMENTAL;
		a.currentSteps += numsteps;
		a.state = a.currentSteps >= a.totalSteps ? GPAchievementState.STATE_UNLOCKED : GPAchievementState.STATE_REVEALED;
		answers.Add("achievement_updated");
	}

	public void revealAchievement(string achievementName)
	{
		GPAchievement a = Achievement(achievementName);
		if (a.state == GPAchievementState.STATE_HIDDEN)
			a.state = GPAchievementState.STATE_REVEALED;
		answers.Add("achievement_updated");
	}

	/// <summary>The achievement with that name; one not met before starts hidden.</summary>
	GPAchievement Achievement(string achievementName)
	{
		GPAchievement a = GetAchievement(achievementName);
		if (a == null)
			achievements[achievementName] = a = new GPAchievement { id = achievementName, name = achievementName, description = "", state = GPAchievementState.STATE_HIDDEN, totalSteps = 1 };
		return a;
	}
}
