/*
 * Connects the game to Google Play Games through the GooglePlayConnection and GooglePlayManager
 * singletons. It reports achievements, submits the run distance as a leaderboard score, and opens
 * the achievement or leaderboard screens. Work is requested by setting the public static flags,
 * and Update polls them every frame. When the player is not connected, a request stays parked in
 * its flag while connect() runs, and OnPlayerConnected resumes it. The object persists across
 * scenes, so button wiring is keyed on the loaded scene name.
 */
using UnityEngine;
using UnionAssets.FLE;

public class PowerBoatPlayService : MonoBehaviour
{
	public GameObject avatar;
	private Texture defaulttexture;
	public DefaultPreviewButton connectButton;
	public SA_Label playerLabel;
	public DefaultPreviewButton[] ConnectionDependedntButtons;
	/// <summary>
	/// When set, the next Update marks a score submit as pending, runs the leaderboard path once
	/// and clears the flag. Start also clears it.
	/// </summary>
	public static bool funCallOneTime;
	public static bool SubmitButtPress;
	public static bool AssignLeadrFun;
	public static bool ShowLB;
	/// <summary>
	/// Start sets this only if the player is already connected. It lets Update attach the menu
	/// button handlers on the first frame in MenuScene.
	/// </summary>
	public static bool FunAddOneTime2;
	/// <summary>
	/// Update re-checks this every frame, and it stays set until Update has finished a report
	/// batch.
	/// </summary>
	public static bool ReportAchivemnt;
	public static bool AchivConnect;
	/// <summary>
	/// Marks that connect() was started so achievements can be reported. OnPlayerConnected turns
	/// this into ReportAchivemnt.
	/// </summary>
	public static bool ReportConnect;
	/// <summary>
	/// Set after a report batch, so the next achievement_updated event opens the achievements UI.
	/// </summary>
	public static bool ReadyToShowAchiv;
	public static bool AchivButPress;
	/// <summary>
	/// Only used in the status bar text of submitScore. The value actually submitted comes from
	/// PlayerAnimations.Distance.
	/// </summary>
	int score = 10;
	const string LEADERBOARD_NAME = "leaderboard_powersurf";
	const string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";
	/// <summary>
	/// Update reports entries 0 to AchivValue-1 in order. It reports entry 4 separately, and only
	/// when the saved NoOfFails is exactly 10.
	/// </summary>
	public string[] AchivNames;
	void Awake ()
	{
		// Keeps this object and its Play Services listeners alive across scene loads. This is why
		// Update checks the loaded scene name before touching scene buttons.
		DontDestroyOnLoad (gameObject);
	}
	// Use this for initialization
	void Start ()
	{
		funCallOneTime = false;
		AchivNames = new string[5];
		AchivNames [0] = "achievement_adrenaline_junkie";
		AchivNames [1] = "achievement_boostaholic";
		AchivNames [2] = "achievement_untouchable";
		AchivNames [3] = "achievement_powerboat_hero";
		AchivNames [4] = "achievement_sunken";

		// OnDestroy removes these listeners. The score and achievement callbacks drive the UI that
		// follows a submit or a report.
		SA_Singleton<GooglePlayConnection>.instance.addEventListener ("player_connected", OnPlayerConnected);
		SA_Singleton<GooglePlayConnection>.instance.addEventListener ("player_disconnected", OnPlayerDisconnected);
		GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;
		SA_Singleton<GooglePlayManager>.instance.addEventListener ("achievement_updated", OnAchivmentUpdated);
		SA_Singleton<GooglePlayManager>.instance.addEventListener ("score_submited", OnScoreSubmited);
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			FunAddOneTime2 = true;
		}
	}

	private void ActionConnectionResultReceived (GooglePlayConnectionResult result)
	{
		if (result.IsSuccess) {
			Debug.Log ("Connected!");
		} else {
			Debug.Log ("Cnnection failed with code: " + result.code.ToString ());
		}
		SA_StatusBar.text = "ConnectionResul:  " + result.code.ToString ();
	}

	void Update ()
	{
		// Reporting needs a connection, so the request goes through ConnectGps. ConnectGps either
		// sets ReportAchivemnt at once or leaves it to OnPlayerConnected.
		if (AchivConnect) {
			ConnectGps ();
			AchivConnect = false;
		} 
		if (ReportAchivemnt) {

			// Example: AchivValue 3 reports entries 0, 1 and 2. On the last pass (i == 2), entry 4
			// is added if NoOfFails is 10, and then the batch is closed.
			if (PlayerAnimations.AchivValue != 0) {
				for (int i = 0; i < PlayerAnimations.AchivValue; i++) {
					reportAchievement (AchivNames [i]);
					if (i == PlayerAnimations.AchivValue - 1) {
						if (PlayerPrefs.GetInt ("NoOfFails") == 10) {
							reportAchievement (AchivNames [4]);
						}
						ReadyToShowAchiv = true;
						ReportAchivemnt = false;
					}
				}
			} else {
				// When nothing was earned, the flag is cleared only if the fail-count achievement
				// applies. Otherwise it stays set and this check runs again next frame.
				if (PlayerPrefs.GetInt ("NoOfFails") == 10) {
					reportAchievement (AchivNames [4]);
					ReadyToShowAchiv = true;
					ReportAchivemnt = false;
				}
			}
		}
		if (Application.loadedLevelName == "MenuScene" && FunAddOneTime2) {
			// Attaches handlers to the menu buttons found by name. FunAddOneTime2 is cleared right
			// after, so later frames do not add them again.
			GameObject.Find ("LeaderBoardButton").GetComponent<UIEventTrigger> ().onClick.Add (new EventDelegate (LeaderBoardYes));
			GameObject.Find ("Achievements").GetComponent<UIEventTrigger> ().onClick.Add (new EventDelegate (AchivButt));
			FunAddOneTime2 = false;
		}
		if (funCallOneTime) {
			// SubmitButtPress must be set before HighScoreYes runs. That makes LeaderBoardYes take
			// the submit branch, or leaves a pending submit for after connecting.
			SubmitButtPress = true;
			HighScoreYes ();
			funCallOneTime = false;
		}
		if (AssignLeadrFun)
		if(Application.loadedLevelName == "RunOnWater")
		if(!GameObject.Find ("LeaderBoardFail").GetComponent<UIEventTrigger> ().onClick.Contains(new EventDelegate(LeaderBoardYes))){
			print("EventAdded......");
			GameObject.Find ("LeaderBoardFail").GetComponent<UIEventTrigger> ().onClick.Add (new EventDelegate (LeaderBoardYes));
			AssignLeadrFun = false;
		}
	}

	public void HighScoreYes ()
	{
		LeaderBoardYes ();
		print ("Hi");
	}

	public void AchivButt ()
	{
		// This flag selects the achievements branch in LeaderBoardYes right away, or in
		// OnPlayerConnected after a connect. showAchivmentsUI clears it.
		AchivButPress = true;
		AndroidNative.ShowToastNotification ("Showing Achievements", 3);
		LeaderBoardYes ();
	}

	public void HighScoreNo ()
	{		
	}

	//Play Services implemetation
	public void ConnectGps ()
	{
		print ("ConnectGps");
		// The reachability checks only show a toast. The connection step below runs whatever the
		// network state is.
		if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
			AndroidNative.ShowToastNotification ("Connecting to Google Server..", 2);
		}
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			AndroidNative.ShowToastNotification ("Check Internet Connection", 2);
		}
		if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork) {
			AndroidNative.ShowToastNotification ("Connecting to Google Server..", 2);
		}
		// If already connected, reporting starts on the next Update. Otherwise ReportConnect is
		// set first, so OnPlayerConnected can start the reporting once connect() succeeds.
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			AndroidNative.ShowToastNotification ("PlayerConnected..", 2);
			ReportAchivemnt = true;
		} else {
			ReportConnect = true;
			SA_Singleton<GooglePlayConnection>.instance.connect ();
		}

	}

	public void LeaderBoardYes ()
	{
		print ("LeaderBoardYes");
		if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
			AndroidNative.ShowToastNotification ("Connecting to Google Server..", 2);
		}
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			AndroidNative.ShowToastNotification ("Check Internet Connection", 2);
		}
		if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork) {
			AndroidNative.ShowToastNotification ("Connecting to Google Server..", 2);
		}
		// When connected, the order is: a pending submit (only in RunOnWater), then achievements,
		// then leaderboard. Each flag is cleared by the branch that uses it.
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			AndroidNative.ShowToastNotification ("Player Connected", 2);
			if (SubmitButtPress && Application.loadedLevelName == "RunOnWater") {
				AndroidNative.ShowToastNotification ("Submitting Score", 1);
				submitScore ();
				SubmitButtPress = false;
			} else if (AchivButPress) {
				showAchivmentsUI ();
			} else if (ShowLB) {
				AndroidNative.ShowToastNotification ("Showing LeaderBoard", 3);
				SA_Singleton<GooglePlayManager>.instance.showLeaderBoard (LEADERBOARD_NAME);
				ShowLB = false;
			}
		} else {
			// When not connected, the request flags stay set, and OnPlayerConnected handles them
			// when the player_connected event arrives.
			AndroidNative.ShowToastNotification ("Connect attempt to google 1..", 3);
			SA_Singleton<GooglePlayConnection>.instance.connect ();
		}
	}

	private void ConncetButtonPress ()
	{
	
		Debug.Log ("GooglePlayManager State  -> " + GooglePlayConnection.state.ToString ());
		// Toggles the connection: disconnects when connected, and connects from any other state.
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			SA_StatusBar.text = "Disconnecting from Play Service...";
			SA_Singleton<GooglePlayConnection>.instance.disconnect ();
		} else {
			SA_StatusBar.text = "Connecting to Play Service...";
			SA_Singleton<GooglePlayConnection>.instance.connect ();
		}
	}

	private void showLeaderBoardsUI ()
	{
		SA_Singleton<GooglePlayManager>.instance.showLeaderBoardsUI ();
		SA_StatusBar.text = "Showing Leader Boards UI";
	}

	private void loadLeaderBoards ()
	{
		// The listener is added before loading and removes itself in OnLeaderBoardsLoaded, so each
		// call gets exactly one callback.
		SA_Singleton<GooglePlayManager>.instance.addEventListener ("leaderboards_loeaded", OnLeaderBoardsLoaded);
		SA_Singleton<GooglePlayManager>.instance.loadLeaderBoards ();
		SA_StatusBar.text = "Loading Leader Boards Data...";
	}

	private void showLeaderBoard ()
	{
		SA_Singleton<GooglePlayManager>.instance.showLeaderBoardById (LEADERBOARD_ID);
		SA_StatusBar.text = "Shwoing Leader Board UI for " + LEADERBOARD_ID;
	}

	private void submitScore ()
	{
		// The distance is rounded to a whole number through its F0 text. For example, 123.6
		// formats as 124 and parses to 124.
		SA_Singleton<GooglePlayManager>.instance.submitScore (LEADERBOARD_NAME, int.Parse (PlayerAnimations.Distance.ToString ("F0")));
		SA_StatusBar.text = "Score " + score.ToString () + " Submited for " + LEADERBOARD_NAME;
	}

	private void showAchivmentsUI ()
	{
		// Cleared first, so a later connect or button press does not reopen the UI.
		AchivButPress = false;
		SA_Singleton<GooglePlayManager>.instance.showAchievementsUI ();
		SA_StatusBar.text = "Showing Achivments UI";
	}

	private void loadAchievements ()
	{
		SA_Singleton<GooglePlayManager>.instance.addEventListener ("achievements_loaded", OnAchivmentsLoaded);
		SA_Singleton<GooglePlayManager>.instance.loadAchievements ();
		SA_StatusBar.text = "Loading Achivments Data...";
	}

	private void reportAchievement (string AchivName)
	{
		AndroidNative.ShowToastNotification ("Reporting Achievement", 2);
		SA_Singleton<GooglePlayManager>.instance.reportAchievement (AchivName);
	}

	private void incrementAchievement ()
	{
		SA_Singleton<GooglePlayManager>.instance.incrementAchievement ("achievement_bored", 1);
		SA_StatusBar.text = "Incrementing achievement_bored...";
	}

	private void revealAchievement ()
	{
		SA_Singleton<GooglePlayManager>.instance.revealAchievement ("achievement_humble");
		SA_StatusBar.text = "Revealing achievement_humble...";

	}

	void FixedUpdate ()
	{
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			if (SA_Singleton<GooglePlayManager>.instance.player.icon != null) {
			}
		} else {
		}

		string conncetButtonLabel = "Connect";
		// The connection-dependent buttons are enabled only while connected and disabled in every
		// other state. This is re-checked on each physics step.
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			conncetButtonLabel = "Disconnect";
			foreach (DefaultPreviewButton b in ConnectionDependedntButtons) {
				b.EnabledButton ();
			}
		} else {
			foreach (DefaultPreviewButton b in ConnectionDependedntButtons) {
				b.DisabledButton ();
			}
			if (GooglePlayConnection.state == GPConnectionState.STATE_DISCONNECTED || GooglePlayConnection.state == GPConnectionState.STATE_UNCONFIGURED) {
				conncetButtonLabel = "Connect";
			} else {
				conncetButtonLabel = "Connecting..";
			}
		}
	}

	//Play Services actions callback
	private void OnAchivmentsLoaded (CEvent e)
	{
		// Removed first, so the listener fires once per loadAchievements call.
		SA_Singleton<GooglePlayManager>.instance.removeEventListener ("achievements_loaded", OnAchivmentsLoaded);
		GooglePlayResult result = e.data as GooglePlayResult;
		if (result.isSuccess) {
			foreach (string tId in SA_Singleton<GooglePlayManager>.instance.achievements.Keys) {
				GPAchievement ach = SA_Singleton<GooglePlayManager>.instance.GetAchievement (tId);
				Debug.Log (ach.id);
				Debug.Log (ach.name);
				Debug.Log (ach.description);
				Debug.Log (ach.type);
				Debug.Log (ach.state);
				Debug.Log (ach.currentSteps);
				Debug.Log (ach.totalSteps);

			}
            
			SA_StatusBar.text = "Total Achivments: " + SA_Singleton<GooglePlayManager>.instance.achievements.Count.ToString ();
			AN_PoupsProxy.showMessage ("Achievments Loaded", "Total Achivments: " + SA_Singleton<GooglePlayManager>.instance.achievements.Count.ToString ());
		} else {
			SA_StatusBar.text = result.message;
			AN_PoupsProxy.showMessage ("Achievments Loaded error: ", result.message);
		}
	}

	private void OnAchivmentUpdated (CEvent e)
	{
		GooglePlayResult result = e.data as GooglePlayResult;
		// Cleared here, so a batch of reports opens the UI once.
		if (ReadyToShowAchiv) {
			ReadyToShowAchiv = false;
			showAchivmentsUI ();          
		}
	}

	private void OnLeaderBoardsLoaded (CEvent e)
	{
		SA_Singleton<GooglePlayManager>.instance.removeEventListener ("leaderboards_loeaded", OnLeaderBoardsLoaded);
		GooglePlayResult result = e.data as GooglePlayResult;
		if (result.isSuccess) {
			if (SA_Singleton<GooglePlayManager>.instance.GetLeaderBoard (LEADERBOARD_ID) == null) {
				AN_PoupsProxy.showMessage ("Leader boards loaded", LEADERBOARD_ID + " not found in leader boards list");
			} else {
                // Shows the current player's all-time global score from the board found by
                // LEADERBOARD_ID.
                SA_StatusBar.text = LEADERBOARD_NAME + "  score  " + SA_Singleton<GooglePlayManager>.instance.GetLeaderBoard (LEADERBOARD_ID).GetCurrentPlayerScore (GPBoardTimeSpan.ALL_TIME, GPCollectionType.GLOBAL).score.ToString ();
				AN_PoupsProxy.showMessage (LEADERBOARD_NAME + "  score", SA_Singleton<GooglePlayManager>.instance.GetLeaderBoard (LEADERBOARD_ID).GetCurrentPlayerScore (GPBoardTimeSpan.ALL_TIME, GPCollectionType.GLOBAL).score.ToString ());

			}

		} else {
			SA_StatusBar.text = result.message;
			AN_PoupsProxy.showMessage ("Leader-Boards Loaded error: ", result.message);
		}
	}

	private void OnScoreSubmited (CEvent e)
	{
		AndroidNative.ShowToastNotification ("Score Submitted", 2);
		GooglePlayResult result = e.data as GooglePlayResult;
		// The leaderboard opens after every score_submited event, and the result is not checked.
		SA_Singleton<GooglePlayManager>.instance.showLeaderBoard (LEADERBOARD_NAME);
	}

	private void OnPlayerDisconnected ()
	{
		SA_StatusBar.text = "Player Diconnected";
	}

	private void OnPlayerConnected ()
	{
		SA_StatusBar.text = "Player Connected";
		AndroidNative.ShowToastNotification ("Player Connected", 3);
		// Resumes the request that was parked before connect(). The order matches LeaderBoardYes,
		// except that ReportConnect comes second and the submit does not check the scene.
		if (SubmitButtPress) {
			AndroidNative.ShowToastNotification ("Submitting Score", 3);
			submitScore ();
			SubmitButtPress = false;
        } else if (ReportConnect) {
            ReportAchivemnt = true;
            ReportConnect = false;
		} else if (AchivButPress) {
			showAchivmentsUI ();
		} else if (ShowLB) {
			AndroidNative.ShowToastNotification ("Showing LeaderBoard", 3);
			SA_Singleton<GooglePlayManager>.instance.showLeaderBoard (LEADERBOARD_NAME);
			print ("OnPlayerConnected...............");
			ShowLB = false;

		}
	}

	private void OnConnectionResult (CEvent e)
	{
		GooglePlayConnectionResult result = e.data as GooglePlayConnectionResult;
		SA_StatusBar.text = "ConnectionResul:  " + result.code.ToString ();
		Debug.Log (result.code.ToString ());
	}

	void OnDestroy ()
	{
		GooglePlayConnection.ActionConnectionResultReceived -= ActionConnectionResultReceived;
		// IsDestroyed is checked so that teardown does not reach a singleton instance that is
		// already gone.
		if (!SA_Singleton<GooglePlayConnection>.IsDestroyed) {
			SA_Singleton<GooglePlayConnection>.instance.removeEventListener ("player_connected", OnPlayerConnected);
			SA_Singleton<GooglePlayConnection>.instance.removeEventListener ("player_disconnected", OnPlayerDisconnected);
		}

		if (!SA_Singleton<GooglePlayManager>.IsDestroyed) {
			SA_Singleton<GooglePlayManager>.instance.removeEventListener ("achievement_updated", OnAchivmentUpdated);
			SA_Singleton<GooglePlayManager>.instance.removeEventListener ("score_submited", OnScoreSubmited);
		}
	}
}
