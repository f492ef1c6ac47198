using System;
using UnityEngine;

/// <summary>
/// Builds the game's five scenes and its prefabs in code, in place of Unity's scene and asset
/// files. Each button holds the handler the inspector would have set. Art is a blank placeholder.
/// </summary>
public static class Scenes
{
	/// <summary>Lanes across the track, in the boat's own x.</summary>
	static readonly float[] Lanes = { -4.1f, 0, 4.1f };
	/// <summary>Where the boat runs after a right turn, across a section's first leg.</summary>
	const float LegZ = -5.3f;
	/// <summary>Where the boat runs after the left turn, across a section's second leg.</summary>
	const float LegX = 554.6f;

	public static void Register()
	{
		Engine.AddScene("MenuScene", MenuScene);
		Engine.AddScene("LoadingScreen", () => Make("LoadingScreen").AddComponent<LoadingScreen>());
		Engine.AddScene("RunOnWater", RunOnWater);
		Engine.AddScene("Menu", Menu);
		Engine.AddScene("PlayAreaPage", PlayAreaPage);

		Engine.AddResource("GooglePlayServices", Make("GooglePlayServices").AddComponent<PowerBoatPlayService>().gameObject);
		Engine.AddResource("ChartboostAdsPrefab", Make("ChartboostAdsPrefab").AddComponent<CBUIManager>().gameObject);
		foreach (string blank in new[] { "Fire1", "Fire2", "MudSplat" })
			Engine.AddResource(blank, Make(blank));
		for (int i = 0; i < 55; i++)
			Engine.AddResource("Hero/Hero (" + i + ")", new Texture2D(1, 1));
		for (int k = 1; k <= 5; k++)
			Engine.AddResource("Set" + k, Section(k));
		GameObject hopOnly = Make("Set0");
		Road(hopOnly);
		Engine.AddResource("Set0", hopOnly);
	}

	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static GameObject Button(string name, Action onClick, GameObject parent, float x = 0, float y = 0)
	{
		GameObject go = Make(name, parent, x, y);
		go.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(onClick));
		return go;
	}

	static GameObject Sprite(GameObject go, string sprite)
	{
		go.AddComponent<UISprite>().spriteName = sprite;
		return go;
	}

	static void Label(string name, GameObject parent)
	{
		Make(name, parent).AddComponent<UILabel>();
	}

	static GameObject Sound(string name)
	{
		GameObject go = Make(name);
		go.AddComponent<AudioSource>();
		return go;
	}

	/// <summary>A trigger box of the given size.</summary>
	static GameObject Box(string name, string tag, GameObject parent, float x, float y, float z, float sx = 1, float sy = 1, float sz = 1)
	{
		GameObject go = Make(name, parent, x, y, z);
		go.tag = tag;
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(sx, sy, sz);
		box.isTrigger = true;
		return go;
	}

	/// <summary>A marker across the track whose parent's name and position the spawners read.</summary>
	static void Marker(string tag, string parentName, GameObject section, float x, float z, bool alongX)
	{
		Box(tag, tag, Make(parentName, section, x, 0, z), 0, 0, 0, alongX ? 2 : 14, 2, alongX ? 14 : 2);
	}

	static void MenuScene()
	{
		GameObject music = Sound("MenuMusic"), click = Sound("ButtonSound");
		GameObject ui = Make("UI Root");
		GUIMenuScript menu = ui.AddComponent<GUIMenuScript>();
		menu.MenuSound = music;
		menu.ButtonSound = click;
		ExitPanelCall exit = ui.AddComponent<ExitPanelCall>();
		exit.ButtonSound = click;
		Button("PlayButton", menu.Play, ui);
		Sprite(Button("MusicButton", menu.MusicButn, ui), "music");
		Sprite(Button("SoundButton", menu.SoundButn, ui), "Sound");
		Button("LeaderBoardButton", menu.LeaderBoard, ui);
		Button("Achievements", menu.Achievement, ui);
		Button("MoreGamesButton", menu.MoreGames, ui);
		Button("TestButton", Make("TrigTest").AddComponent<TrigTest>().Clicks, ui);
		GameObject more = Make("MoreGames", ui, -525, -137);
		Button("BackButton", menu.Back, more);
		Button("FacebookButton", menu.Facebook, more);
		Button("GooglePlayButton", menu.GooglePlay, more);
		Button("MusicLinkButton", menu.MusicLink, more);
		XmlTest list = Make("XmlTest").AddComponent<XmlTest>();
		list.ButtonSound = click;
		list.Icons = new GameObject[4];
		Action[] icons = { list.Icon1_Butt, list.Icon2_Butt, list.Icon3_Butt, list.Icon4_Butt };
		for (int i = 0; i < 4; i++)
		{
			list.Icons[i] = Button("Icon" + (i + 1), icons[i], more);
			list.Icons[i].AddComponent<Animation>();
		}
		GameObject panel = Make("ExitPanel", ui, 520, 0);
		Button("ExitYes", exit.ExitYes, panel);
		Button("ExitNo", exit.ExitNo, panel);
		Make("GoogleCall").AddComponent<GoogleCall>();
		Make("AdsCall").AddComponent<AdsCall>();
	}

	static void RunOnWater()
	{
		GameObject music = Sound("GameMusic"), jetski = Sound("JetskiSound"), click = Sound("ButtonSound");

		GameObject ui = Make("UI Root");
		GUIFailScript hud = ui.AddComponent<GUIFailScript>();
		hud.MenuSound = music;
		hud.JetskiSound = jetski;
		hud.ButtonSound = click;
		ExitPanelCall exit = ui.AddComponent<ExitPanelCall>();
		exit.ButtonSound = click;
		GameObject health = Make("HealthBar", ui);
		health.AddComponent<UISlider>();
		health.AddComponent<HealthBar>();
		Sprite(Make("Overlay", ui), "BarBlue");
		Label("Score", Make("Distance", ui));
		Sprite(Button("Pause", hud.PauseButton, ui), "pause");
		Sprite(Button("MusicPA", hud.MusicOn, ui), "musicPA");
		Sprite(Button("SoundPA", hud.SoundOn, ui), "soundPA");
		Button("LeaderBoardFail", hud.LeaderBoard, ui);
		Make("PauseScreen", ui, 661, 48);
		Button("SideSwipe", hud.Swipe1, ui, -500, 48);
		Button("SideSwipe2", hud.Swipe2, ui, -500, 48);
		Make("HighScorePopup", ui, -500, 271);
		GameObject again = Make("TryAgainPage", ui, 0, -800);
		Button("Replay", hud.Replay, again);
		Button("Home", hud.Home, again);
		Label("Score2", Make("PlayerScore", ui, 600, 48));
		Label("HighScore", Make("PlayerHighScore", ui, -600, -67));
		GameObject scores = Make("Scores", ui, 0, 847);
		scores.AddComponent<GUISubmitScore>();
		Button("SubmitYes", hud.SubmitYes, scores);
		Button("SubmitNo", hud.SubmitNo, scores);
		GameObject panel = Make("ExitPanel", ui, 520, 0);
		Button("ExitYes", exit.ExitYes, panel);
		Button("ExitNo", exit.ExitNo, panel);
		Button("ExitHome", exit.Home, panel);

		// Spawn points that Randomm2 fills at Left markers: Cube along a -x leg, Cubee along the
		// first stretch and Cubeee along the first +x leg, on the banks beside the lanes.
		for (int i = 0; i < 29; i++)
		{
			float side = i % 2 == 0 ? -10 : 10;
			Make("Cube" + i, null, -100 - 15 * i, 0, side);
			Make("Cubee" + i, null, side, 0, 330 + 11 * i);
			Make("Cubeee" + i, null, 100 + 15 * i, 0, 760 + LegZ + side);
		}

		// The boat: the Player child meets obstacles, so a lane change dodges them.
		GameObject boat = Make("JetBoat");
		GameObject player = Make("Player", boat);
		player.AddComponent<BoxCollider>();
		player.AddComponent<Animation>();
		PlayerAnimations anim = player.AddComponent<PlayerAnimations>();
		anim.PAMusic = music;
		anim.SoundJetski = jetski;
		anim.SoundJump = Sound("JumpSound");
		anim.SoundFuellow = Sound("FuelLowSound");
		anim.SoundCrash = Sound("CrashSound");
		anim.SoundSwipe = Sound("SwipeSound");
		anim.SoundJumpSplash = Sound("SplashSound");
		anim.SoundCollectible = Sound("CollectSound");
		player.AddComponent<PlayerCollision>();
		player.AddComponent<JetSkies>();
		Make("jet_1:handle", Make("jet_1:nurbsCircle1", player)).AddComponent<Renderer>();
		Make("Back_Water_Particles2", Make("Back_Water_Particles", player, 0, 0, -2)).AddComponent<ParticleRenderer>();
		boat.AddComponent<CharacterController>();
		boat.AddComponent<PlayerTurns>().TurnSound = Sound("TurnSound");
		boat.AddComponent<Shifts>();
		boat.AddComponent<createworld>();
		boat.AddComponent<ObjSetsCrea>();
		boat.AddComponent<RandomCreation>();
		boat.AddComponent<ResourcesCreation>();
		boat.AddComponent<Randomm2>();
		Make("RayCastCube", boat, 0, 3, 1);
		Box("FirstSlide", "Untagged", boat, 0, 0, 55, 2, 1, 2).AddComponent<RaycastCube>();
		Box("SecondSlide", "Untagged", boat, 0, 0, 55, 2, 1, 2).AddComponent<RaycastCube>();
		Box("RayCube", "Untagged", boat, 0, 0, 12, 12, 2, 2);
		Box("Wake", "Untagged", boat, 0, 0, -8, 14, 6, 14).AddComponent<Destroyall>();
		Make("CamCube", boat, 0, 6, -12);
		Make("Main Camera").AddComponent<Camera123>();
		Make("Point light").AddComponent<Light>();
		GameObject water = Make("Water");
		water.AddComponent<Renderer>();
		water.AddComponent<Water>();
		GameObject hero = Make("Hero", ui);
		hero.AddComponent<Renderer>();
		hero.AddComponent<textureMove>();

		// The straight first stretch, along +z from the boat. ObjSetsCrea adds the creatures.
		Box("FuelCan", "Fuel", null, 0, 0, 30);
		Box("Rock", "Destroy", null, 0, 0, 60);
		Box("Ship", "Ship", null, 0, 0, 200, 2, 3, 6);
		Box("Mid", "Mid", null, 0, 0, 280, 14, 2, 2);
		Marker("Set1", "LPosZ", null, 0, 300, false);
		Marker("Left", "PosZ", null, 0, 310, false);
		Box("CreateSet", "CreateSet", Make("NextSet", null, 0, 0, 760), 0, 0, -60, 14, 2, 2);
		Box("RightTurnCub", "Untagged", null, 0, 2, 760, 4, 4, 2);

		Templates();
	}

	/// <summary>
	/// The originals the spawners copy, far from the track: creatures, rocks, ships and a fuel can
	/// (Enemies0 to 8), pickups (Enemy0 to 7), row pieces (obj0 to 2, Obj9) and the obstacle rows
	/// (Side0 to 2, three children each, with a Cube spawn point in each blocked lane). Turned as
	/// the rows are, the blocked lanes are the middle and the boat's right, so the left one stays
	/// open.
	/// </summary>
	static void Templates()
	{
		string[] enemies = { "Enemies0", "Enemies1", "Rocks", "Ship", "Rocks", "Ship", "Rocks", "Ship", "Fuel" };
		for (int i = 0; i < 9; i++)
		{
			GameObject e = Box("Enemies" + i, enemies[i], null, -5000, -100, 10 * i);
			if (i < 2)
			{
				e.AddComponent<Animation>();
				e.AddComponent<ObjAnimations>();
			}
		}
		for (int i = 0; i < 8; i++)
			Box("Enemy" + i, i < 4 ? "Positives" : "Negatives", null, -5100, -100, 10 * i);
		string[] pieces = { "Rocks", "Positives", "Negatives" };
		for (int i = 0; i < 3; i++)
			Box("obj" + i, pieces[i], null, -5200, -100, 10 * i);
		Box("Obj9", "Ship", null, -5300, -100, 0, 2, 3, 6);
		for (int k = 0; k < 3; k++)
		{
			GameObject side = Make("Side" + k, null, -5400, -100, 100 * k);
			for (int c = 0; c < 3; c++)
			{
				GameObject row = Make("Row" + c, side, 0, 0, 20 * c);
				row.tag = "obj" + (k == 2 ? c + 1 : c);
				int n = 0;
				for (int lane = 0; lane < 2; lane++)
					if (c == 2 || lane == 1 - c)
						Make("Cube" + n++, row, Lanes[lane]);
			}
		}
	}

	/// <summary>
	/// A track section, in coordinates from the right turn that starts it: a leg along +x, a left
	/// turn, a leg along +z, and the right turn where the next section starts. Each section holds
	/// the hop game's road too, along x = 0, where the boat never goes.
	/// </summary>
	static GameObject Section(int k)
	{
		GameObject set = Make("Set" + k);
		Box("Mid", "Mid", set, 40, 0, LegZ, 2, 2, 14);
		Marker(k == 4 ? "Set4" : "Set1", k == 4 ? "4/RPosX" : "RPosX", set, 60, LegZ, true);
		Marker("Left", "PosX", set, 70, LegZ, true);
		Box("LeftTurnCub", "Untagged", set, 560, 2, LegZ, 2, 4, 4);
		Box("Mid", "Mid", set, LegX, 0, 60, 14, 2, 2);
		string[] tags = { "Set1", "Set2", "ObjCrea", "Set4", "Set5" };
		string[] parents = { "LPosZ", "2/PosZ", "ObjPos", "4/LPosZ", "5/PosZ2" };
		Marker(tags[k - 1], parents[k - 1], set, LegX, 80, false);
		Marker("Left", "PosZ", set, LegX, 90, false);
		Box("CreateSet", "CreateSet", Make("NextSet", set, LegX, 0, 620), 0, 0, -60, 14, 2, 2);
		Box("RightTurnCub", "Untagged", set, LegX, 2, 620, 4, 4, 2);
		Road(set);
		return set;
	}

	/// <summary>
	/// One stretch of the hop game's road: the marker that drops the stretches behind, a hole over
	/// mud, a fence, then the marker that adds the next stretch 40 ahead.
	/// </summary>
	static void Road(GameObject road)
	{
		if (road.name != "SetG")
			Box("SetDestry", "SetDestry", road, 0, 0, 4, 3, 1, 1);
		Box("Hole", "KidFall", road, 0, 0, 16, 3, 1, 1.5f);
		Box("Mud", "KidDown", road, 0, -0.8f, 16, 3, 1, 1.5f);
		Box("Fence", "KidBack", road, 0, 0, 28, 3, 1, 1);
		Box("CreateSet", "CreateSet", Make("HopNext", road, 0, 0, 40), 0, 0, -6, 3, 1, 1);
	}

	static void Menu()
	{
		Sound("Sounds_MenuSound");
		GameObject ui = Make("UI Root");
		menuButtons menu = ui.AddComponent<menuButtons>();
		Button("Play", menu.play, ui);
		Sprite(Button("Sound_Button", menu.Vol, ui), "sound");
		menu.ExitPanel = Make("ExitPanel", ui, -1500, 0);
		Button("Yes", menu.YesButt, menu.ExitPanel);
		Button("Cancel", menu.CancelButt, menu.ExitPanel);
	}

	static void PlayAreaPage()
	{
		GameObject ui = Make("UI Root");
		GUIButton_Script gui = ui.AddComponent<GUIButton_Script>();
		foreach (string label in new[] { "ScoreLabel_playArea", "Steps_Label", "Best_LabelPlayArea", "Best_Label" })
			Label(label, ui);
		Sprite(Button("Pause_play_Button", gui.Pause, ui), "pause2");
		Make("HelpPage_Texture", ui);
		Button("HelpButton", gui.TapHelpButton, ui);
		gui.ExitPanel = Make("ExitPanel", ui, 1500, 0);
		Button("Yes", gui.YesButt, gui.ExitPanel);
		Button("Cancel", gui.CancelButt, gui.ExitPanel);
		Button("Home", gui.HomeButt, gui.ExitPanel);
		GameObject again = Make("TryAgainPage", ui, 0, -800);
		TryAgain retry = again.AddComponent<TryAgain>();
		Button("Tryagain", retry.Tryagain, again);
		Button("Menu", retry.Menu, again);

		GameObject kid = Make("Kid");
		kid.AddComponent<BoxCollider>();
		GameObject boy = Make("joy boy-1", kid);
		boy.AddComponent<Animation>();
		Make("boy_cha", boy).AddComponent<Renderer>();
		Jump jump = kid.AddComponent<Jump>();
		jump.SoundBg = Sound("BackgroundSound");
		jump.SoundJump = Sound("JumpSound");
		jump.SoundCrash = Sound("CrashSound");
		jump.JoyTex = new Texture2D(1, 1);
		kid.AddComponent<SetCreation>();
		kid.AddComponent<SwipeControls>().player = kid.transform;
		Button("OneStep", jump.OneStep_Button, ui);
		Button("TwoStep", jump.TwoStep_button, ui);
		Make("MudSplat", null, 0, -5, 0);

		// The road moves toward the kid, who starts at z 0: a hole over mud at 16, a fence at 28.
		GameObject creator = Make("Creator");
		creator.AddComponent<roadmove>();
		Road(Make("SetG", creator));
		Make("Cubi", null, 0, 0, 6);
		Make("Camera", null, 0, 8, -10).AddComponent<camrotation>();
	}
}
