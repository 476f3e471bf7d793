// The scene files' part: builds each scene's objects with the designer's inspector values, as Unity loads
// them. Blank textures and clips stand in for the art, named after their fields. No game logic here.
using System;
using UnityEngine;

/// <summary>
/// Each builder only creates objects and sets fields; PlayerLoop.AddScene pairs it with its name,
/// and Program opens index 0 through PlayerLoop.Load.
/// </summary>
public static class Scenes
{
	/// <summary>Registers the scenes in build order: 0 "MainMenue", 1 "badter".</summary>
	public static void Register()
	{
		PlayerLoop.AddScene("MainMenue", MainMenue);
		PlayerLoop.AddScene("badter", Badter);
	}

	/// <summary>
	/// A blank asset carries only its field's name, which AudioSource prints, so output lines such
	/// as "[audio] play music" show which clip was meant.
	/// </summary>
	static Texture2D Tex(string name) => new Texture2D { name = name };
	static AudioClip Clip(string name) => new AudioClip { name = name };

	static GUISkin Skin(string name)
	{
		// Thirty-one custom styles are named "0" to "30", so any index from 0 to 30 finds a style
		// and a higher one throws.
		var skin = new GUISkin { name = name, customStyles = new GUIStyle[31] };
		for (int i = 0; i < skin.customStyles.Length; i++) skin.customStyles[i] = new GUIStyle { name = i.ToString() };
		return skin;
	}

	static GameObject Child(string name, GameObject parent, Vector3 localPosition)
	{
		var go = new GameObject(name);
		// The parent is set before localPosition because setting it keeps the world position; the
		// local offset is then taken relative to the parent, or to the world when parent is null.
		go.transform.parent = parent?.transform;
		go.transform.localPosition = localPosition;
		return go;
	}

	static AudioSource Audio(GameObject go, string clip)
	{
		var source = go.AddComponent<AudioSource>();
		source.clip = Clip(clip);
		return source;
	}

	static void MainMenue()
	{
		// Tagged MainCamera so that Camera.main returns it.
		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 1, -10);

		var menuObject = new GameObject("MainMenu");
		Audio(menuObject, "menu music");
		var menu = menuObject.AddComponent<MainMenu>();
		menu.mySkin = Skin("menu skin");
		menu.texTitle = Tex("texTitle");
		menu.DialogueQuit = Tex("DialogueQuit");
		menu.helpScreen = Tex("helpScreen");
		menu.quit = Tex("quit");
		menu.emptyProgressBar = Tex("emptyProgressBar");
		menu.fullProgressBar = Tex("fullProgressBar");
		menu.loadingtext = Tex("loadingtext");
		menu.AudioListenerObj = camera;
		menu.MenuAudio = menuObject;
	}

	static void Badter()
	{
		new GameObject("PluginTest").AddComponent<PluginTest>();

		var joystick = new GameObject("Joystick").AddComponent<Joystick>();
		var crossaim = new GameObject("Crosshair Aim");
		// PlayerLoop.Prefab returns the object it marks as a template, so components are added to
		// the template and Instantiate later copies them.
		var levelLoadFade = PlayerLoop.Prefab(new GameObject("LevelLoadFade"));
		levelLoadFade.AddComponent<LevelLoadFade>();
		var painFade = PlayerLoop.Prefab(new GameObject("PainFade"));
		painFade.AddComponent<PainFade>();

		var managerObject = new GameObject("GameManager");
		Audio(managerObject, "music");
		var manager = managerObject.AddComponent<GameManager>();
		manager.myskin = Skin("game skin");
		manager.zombiesscore = Tex("zombiesscore");
		manager.zombiestex = Tex("zombiestex");
		manager.bg = Tex("bg");
		manager.Joystick = joystick.gameObject;
		manager.crossaim = crossaim;
		manager.levelLoadFadeObj = levelLoadFade;

		// The player: a root, the body tagged Player, its camera and its weapons.
		var root = new GameObject("Player Root");
		var body = Child("FPS Player", root, new Vector3(0, 0, 0));
		body.tag = "Player";
		body.AddComponent<Collider>();
		var player = body.AddComponent<FPSPlayer>();
		body.AddComponent<Ironsights>();
		body.AddComponent<FPSRigidBodyWalker>();
		// Offsets are local to the body: the camera sits 0.9 up, the weapons 0.8 up and 0.3
		// forward, and the gun at the weapons' origin.
		var camera = Child("FPS Camera", body, new Vector3(0, 0.9f, 0));
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<MotionBlur>().enabled = false;
		var weapons = Child("Weapons", body, new Vector3(0, 0.8f, 0.3f));
		var weaponOrder = weapons.AddComponent<PlayerWeapons>();
		var gun = Child("Gun", weapons, new Vector3(0, 0, 0));
		gun.tag = "gun";
		gun.AddComponent<WeaponBehavior>();
		weaponOrder.weaponOrder = new[] { gun };
		var shadow = Child("Shadow", root, new Vector3(0, 0, 0)).AddComponent<Projector>();

		var crosshair = PlayerLoop.Prefab(new GameObject("Crosshair"));
		crosshair.AddComponent<GUITexture>().texture = Tex("Reticle");
		// Health text is a root object with a shadow child, and both carry HealthText and GUIText.
		var health = Child("Health", null, new Vector3(0, 0, 0));
		health.AddComponent<HealthText>();
		health.AddComponent<GUIText>();
		var healthShadow = Child("Health Shadow", health, new Vector3(0, 0, 0));
		healthShadow.AddComponent<HealthText>();
		healthShadow.AddComponent<GUIText>();

		player.maximumHitPoints = 270;
		player.levelLoadFadeObj = levelLoadFade;
		player.painFadeObj = painFade;
		player.CrosshairGuiObj = crosshair;
		player.healthGuiObjInstance = health;
		player.weaponObj = weapons;
		player.moveJoystick = joystick;
		player.shadow = shadow;
		// player.to gets the transform of an empty Death Turn object under the root.
		player.to = Child("Death Turn", root, new Vector3(0, 0, 0)).transform;
		player.restartScene = KeyCode.R;
		player.use = KeyCode.F;
		// The player and the manager share one skin object.
		player.myskin = manager.myskin;
		player.missionreward = Tex("missionreward");
		player.deathBg1 = Tex("deathBg1");
		player.deathBg2 = Tex("deathBg2");
		player.healthindicator = Tex("healthindicator");
		player.kills = Tex("kills");
		player.headshots = Tex("headshots");
		player.clockBG = Tex("clockBG");
		player.clockFG = Tex("clockFG");
		player.Reticle = Tex("Reticle");
		player.Hand = Tex("Hand");
		player.painLittle = Clip("painLittle");
		player.painBig = Clip("painBig");
		player.die = Clip("die");

		// The zombie prefab and its score popups.
		var zombie = PlayerLoop.Prefab(new GameObject("Zombie") { tag = "Enemy" });
		zombie.AddComponent<Collider>();
		zombie.AddComponent<Animator>();
		zombie.AddComponent<NavMeshAgent>();
		Audio(zombie, "zombie");
		zombie.AddComponent<animationscript>();
		var ai = zombie.AddComponent<ZoombieAI>();
		ai.deathSound = Clip("deathSound");
		ai.zombiehit = Clip("zombiehit");
		// Score popups are bare templates with no components.
		ai.scorePopup1 = PlayerLoop.Prefab(new GameObject("Score Popup 100")).transform;
		ai.scorePopup2 = PlayerLoop.Prefab(new GameObject("Score Popup 200")).transform;
		ai.levelLoadFadeObj = levelLoadFade;
		ai.painFadeObj = painFade;

		// Twelve zombies, each with a start and a respawn point, 15 to 30 units round the player.
		var spawner = new GameObject("ZombieInstantiate").AddComponent<ZombieInstantiate>();
		// Every public field of ZombieInstantiate whose name starts with enemy gets the zombie
		// template. Every field starting with cube gets a new root object, placed by the number
		// after cube, which must parse as an int or int.Parse throws. Other fields keep their
		// values.
		foreach (var field in typeof(ZombieInstantiate).GetFields())
		{
			if (field.Name.StartsWith("enemy")) field.SetValue(spawner, zombie);
			if (!field.Name.StartsWith("cube")) continue;
			int n = int.Parse(field.Name.Substring(4));
			// Points step 0.9 radians round the origin, where the player body sits; for cube5 the
			// angle is 4.5 and the distance 15 + 5 = 20, giving about (-19.6, 0, -4.2).
			double angle = n * 0.9;
			// n % 16 keeps the distance within 15 to 30, so cube16 would sit 15 units out again.
			float distance = 15 + n % 16;
			field.SetValue(spawner, Child(field.Name, null, new Vector3((float)Math.Sin(angle) * distance, 0, (float)Math.Cos(angle) * distance)));
		}
	}
}
