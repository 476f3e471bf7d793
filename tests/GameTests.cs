using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Game scene jobs 7-21, scene "badter" as the host builds it; the public calls the missing weapon
/// code would make are made on the live objects.</summary>
public class GameTests : Game
{
	const string Leadbolt = "[ads] leadbolt interstitial shown";

	public GameTests()
	{
		PlayerPrefs.SetString("SoundOn", "True");
		PlayerPrefs.SetString("MusicOn", "True");
		PlayerLoop.Load(1);
		Frames(1);
	}

	static FPSPlayer Player => GameObject.FindGameObjectWithTag("Player").GetComponent<FPSPlayer>();
	static GameObject[] Zombies => GameObject.FindGameObjectsWithTag("Enemy");
	static GUITexture Crosshair => Player.CrosshairGuiObjInstance.GetComponent<GUITexture>();
	static int Idle(ZoombieAI zombie) => zombie.GetComponent<Animator>().GetInteger("idle");

	/// <summary>Leaves only the first zombie (enemy1) in play, that far in front of the player.</summary>
	static ZoombieAI Lone(float distance)
	{
		foreach (GameObject other in Zombies.Skip(1)) other.SetActive(false);
		Zombies[0].transform.position = new Vector3(0, 0, distance);
		return Zombies[0].GetComponent<ZoombieAI>();
	}

	static void Die()
	{
		Lone(20);
		Player.ApplyDamage(270);
		Wait(3.6f);
	}

	[Fact]
	public void RoundStartSetsUpAdsOnceAndResetsThePlayer()
	{
		AdsManager ads = AdsManager.SharedObject();
		Assert.False(ads.testMode);
		Assert.Equal("YOUR_HEYZAP_PUBLISHER_ID", ads.HeyzapPublisherID);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(270, Player.hitPoints);
		Assert.True(GameObject.Find("GameManager").GetComponent<AudioSource>().isPlaying);
		Assert.True(GameObject.Find("LevelLoadFade(Clone)"));
		Wait(2.1f);
		Assert.False(GameObject.Find("LevelLoadFade(Clone)"));

		PluginTest.showleadbolt = true;
		int shown = Count(Out, Leadbolt);
		PlayerLoop.Load(1);
		Frames(1);
		PlayerLoop.Load(1);
		Frames(1);
		Assert.Equal(shown + 1, Count(Out, Leadbolt));
	}

	[Theory]
	[InlineData(500, 500)]
	[InlineData(50, 0)]
	[InlineData(100, 100)]
	public void ScoreComesBackFromCashOfOneHundredOrMore(int cash, int score)
	{
		GameManager.score = 7;
		PlayerPrefs.SetInt("cash", cash);
		PlayerLoop.Load(1);
		Frames(1);
		Assert.Equal(score, GameManager.score);
	}

	[Fact]
	public void TwelveZombiesSpawnAndADestroyedOneComesBackAtItsRespawnPoint()
	{
		Assert.Equal(12, Zombies.Length);
		GameObject first = Zombies[0];
		Object.Destroy(first);
		Frames(2);
		Assert.False(first);
		Assert.Equal(12, Zombies.Length);
		Vector3 respawn = GameObject.Find("cube1").transform.position;
		Assert.Contains(Zombies, z => Vector3.Distance(z.transform.position, respawn) < 0.2f);
	}

	[Fact]
	public void AZombieChasesThenBitesOncePerTwoAndAHalfSeconds()
	{
		ZoombieAI zombie = Lone(10);
		Wait(1);
		Assert.InRange(zombie.transform.position.z, 6.3f, 6.7f);
		Assert.Equal(1, Idle(zombie));

		zombie.transform.position = new Vector3(0, 0, 2);
		var crate = new GameObject("crate");
		crate.AddComponent<Collider>();
		crate.transform.position = new Vector3(0, 0, 1);
		Frames(1);
		Assert.Equal(4, Idle(zombie));
		Wait(1.1f);
		Assert.True(FPSPlayer.showhealthindicator);
		Wait(0.8f);
		Assert.Equal(150, Player.hitPoints);
		Wait(2.3f);
		Assert.Equal(150, Player.hitPoints);
		Wait(0.2f);
		Assert.Equal(30, Player.hitPoints);
	}

	[Fact]
	public void DeathRunsOnceThenShowsTheGameOverPanelsAndSavesCash()
	{
		GameManager.score = 500;
		ZoombieAI zombie = Lone(20);
		Player.ApplyDamage(200);
		Assert.True(FPSPlayer.mynewbool);
		Player.ApplyDamage(100);
		Player.ApplyDamage(100);
		Frames(1);
		Assert.True(GameObject.Find("FPS Camera").GetComponent<MotionBlur>().enabled);
		Assert.False(Player.mygun[0].activeSelf);
		Assert.Equal(1, Count(Out, "hellllllllllllllll0"));
		Wait(1.1f);
		Assert.Equal(0, Idle(zombie));
		Wait(1);
		Assert.True(Drawn("texture deathBg1"));
		Assert.False(Drawn("texture deathBg2"));
		Wait(1.5f);
		Assert.True(Drawn("texture deathBg2"));
		Assert.True(Drawn("label \"500\" style 25"));
		Wait(1);
		Assert.Equal(1, Count(Out, "[ads] heyzap interstitial shown"));
		Assert.Equal(500, PlayerPrefs.GetInt("cash"));
	}

	[Fact]
	public void GameOverRestartReloadsAndHomeGoesToTheMenu()
	{
		Die();
		GameManager.zombieno = 4;
		Click(877, 535);
		Assert.Equal(2, Count(Out, "[level] badter"));
		Assert.Equal(0, GameManager.zombieno);

		Frames(1);
		GameManager.score = 300;
		Die();
		Click(358, 272);
		Assert.Equal("MainMenue", Application.loadedLevelName);
		Assert.Equal(300, PlayerPrefs.GetInt("cash"));
	}

	[Theory]
	[InlineData(true, 200, 1)]
	[InlineData(false, 100, 0)]
	public void AShotZombieDiesScoresOnceAndComesBack(bool headShot, int points, int headShots)
	{
		ZoombieAI zombie = Lone(2);
		Frames(1);
		Assert.Equal(4, Idle(zombie));
		int heads = ZoombieAI.headshotcount;
		if (headShot) zombie.myheaddeath(); else zombie.mydeath();
		Assert.Equal(2, Idle(zombie));
		Wait(1.95f);
		Assert.Equal(270, Player.hitPoints);
		Assert.Equal(1, GameManager.zombieno);
		Wait(0.6f);
		Assert.Equal(points, GameManager.score);
		Wait(0.5f);
		Assert.False(zombie);
		Assert.Equal(heads + headShots, ZoombieAI.headshotcount);
		Frames(1);
		Assert.Single(Zombies);
		Wait(3);
		Assert.Equal(points, GameManager.score);
	}

	[Fact]
	public void ACarKillsAZombieWithoutScore()
	{
		ZoombieAI zombie = Lone(2);
		Frames(1);
		var car = new GameObject("car") { tag = "mycar" };
		car.AddComponent<Collider>();
		car.transform.position = zombie.transform.position;
		Frames(1);
		Assert.Equal(2, Idle(zombie));
		Wait(4.9f);
		Assert.True(zombie);
		Assert.Equal(270, Player.hitPoints);
		Wait(0.2f);
		Assert.False(zombie);
		Assert.Equal(0, GameManager.score);
		Assert.Equal(0, GameManager.zombieno);
	}

	[Fact]
	public void PauseByButtonOrEscapeAndResume()
	{
		GameObject joystick = GameObject.Find("Joystick"), aim = GameObject.Find("Crosshair Aim");
		int shown = Count(Out, Leadbolt);
		Click(1240, 45);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.False(joystick.activeSelf || aim.activeSelf);
		Assert.True(rotationlimit.paused);
		Assert.Equal(shown + 1, Count(Out, Leadbolt));
		Click(870, 405);
		Frames(2);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.True(joystick.activeSelf && aim.activeSelf);
		Assert.False(rotationlimit.paused);

		Key(KeyCode.Escape);
		Assert.True(GameManager.isPause);
		Assert.Equal(0, Time.timeScale);
		Key(KeyCode.Escape);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);

		PlayerPrefs.SetString("SoundOn", "False");
		Key(KeyCode.Escape);
		Key(KeyCode.Escape);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void PauseRestartKeepsTheScoreAndMenuGoesHome()
	{
		GameManager.score = 150;
		Click(1240, 45);
		Click(410, 405);
		Frames(1);
		Assert.Equal(2, Count(Out, "[level] badter"));
		Assert.Equal(150, GameManager.score);

		Click(1240, 45);
		Click(640, 405);
		Assert.Equal("MainMenue", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheHudShowsKillsAndScoreAndTheZoomButtonFollowsItsFinger()
	{
		GameManager.zombieno = 2;
		GameManager.score = 300;
		Frames(1);
		Assert.True(Drawn("label \"2\" style 22"));
		Assert.True(Drawn("label \"300\" style 23"));

		void Touch(int finger, TouchPhase phase, float x, bool zoom)
		{
			Input.AddTouch(finger, phase, x, 240);
			Frames(1);
			Assert.Equal(zoom, FPSPlayer.zoom);
		}
		Touch(3, TouchPhase.Began, 1040, true);
		Touch(4, TouchPhase.Moved, 1040, true);
		Touch(3, TouchPhase.Moved, 1045, true);
		Touch(3, TouchPhase.Ended, 600, false);
	}

	[Fact]
	public void ATapLocksTheZoomAHoldZoomsWhileHeldAndTheCrosshairFollows()
	{
		Wait(0.5f);
		void Zoom(float seconds)
		{
			FPSPlayer.zoom = true;
			Wait(seconds);
			FPSPlayer.zoom = false;
			Frames(1);
		}
		Zoom(0.02f);
		Assert.True(Player.zoomed);
		Assert.False(Crosshair.enabled);
		Zoom(0.02f);
		Assert.False(Player.zoomed);
		Assert.False(Crosshair.enabled);
		Wait(0.25f);
		Assert.True(Crosshair.enabled);

		FPSPlayer.zoom = true;
		Frames(1);
		Assert.True(Player.zoomed);
		Zoom(0.5f);
		Assert.False(Player.zoomed);

		Wait(0.25f);
		Player.GetComponent<Ironsights>().reloading = true;
		Frames(1);
		Assert.False(Crosshair.enabled);
	}

	[Theory]
	[InlineData(1, 0, "right")]
	[InlineData(-1, 0, "left")]
	[InlineData(0, 1, "forward")]
	[InlineData(0, -1, "back")]
	[InlineData(0, 0, "")]
	public void TheAxesSetOneMovementFlag(float horizontal, float vertical, string move)
	{
		Input.SetAxis("Horizontal", 1);
		Frames(1);
		Input.SetAxis("Horizontal", horizontal);
		Input.SetAxis("Vertical", vertical);
		Frames(1);
		Assert.Equal(move == "right", FPSPlayer.strafeRight);
		Assert.Equal(move == "left", FPSPlayer.strafeLeft);
		Assert.Equal(move == "forward", FPSPlayer.moveForward);
		Assert.Equal(move == "back", FPSPlayer.moveBack);
	}

	[Fact]
	public void DualOnForcesForward()
	{
		PlayerPrefs.SetString("DualOn", "True");
		Frames(1);
		Assert.True(FPSPlayer.moveForward);
	}

	[Fact]
	public void TheRestartKeyFreezesThePlayerAndReloadsAfterTheFade()
	{
		Key(KeyCode.R);
		Assert.True(Player.restarting);
		Assert.False(Player.enabled || Player.GetComponent<Ironsights>().enabled);
		Wait(1.9f);
		Assert.Equal(1, Count(Out, "[level] badter"));
		Wait(0.2f);
		Assert.Equal(2, Count(Out, "[level] badter"));
	}

	[Fact]
	public void HealingRaisesHitPointsToTheMaximumAndColoursBothTexts()
	{
		FPSPlayer player = Player;
		HealthText[] texts = player.healthGuiObjInstance.GetComponentsInChildren<HealthText>();
		void Heal(float amount, float hitPoints, Color colour)
		{
			player.HealPlayer(amount);
			Assert.Equal(hitPoints, player.hitPoints);
			Assert.All(texts, t => Assert.Equal(hitPoints, t.healthGui));
			Assert.Equal(colour, texts[0].guiText.material.color);
		}
		player.ApplyDamage(250);
		Heal(2, 22, Color.red);
		Heal(10, 32, Color.yellow);
		Heal(500, 270, texts[0].textColor);
		player.ApplyDamage(300);
		player.HealPlayer(50);
		Assert.Equal(-30, player.hitPoints);
	}

	[Fact]
	public void PickItemAndChangeCrossHairPutTheReticleBackOnTheNextPhysicsStep()
	{
		Wait(0.5f);
		Crosshair.texture = Player.Hand;
		Player.PickItem();
		Assert.True(FPSPlayer.selectWeappon);
		Frames(1);
		Assert.Same(Player.Reticle, Crosshair.texture);

		Crosshair.texture = Player.Hand;
		Player.ChangeCrossHair();
		Time.timeScale = 0;
		Frames(1);
		Assert.Same(Player.Hand, Crosshair.texture);
		Time.timeScale = 1;
		Frames(1);
		Assert.Same(Player.Reticle, Crosshair.texture);
	}

	[Fact]
	public void BarbedWireStopsThePlayerUntilItPartsOrAnotherColliderTouches()
	{
		Lone(20);
		GameObject Touching(string name)
		{
			var thing = new GameObject(name);
			thing.AddComponent<Collider>();
			Frames(1);
			return thing;
		}
		GameObject wire = Touching("barbedWireRoll");
		Assert.True(FPSPlayer.isStop);
		wire.transform.position = new Vector3(0, 0, 5);
		Frames(1);
		Assert.False(FPSPlayer.isStop);

		wire.transform.position = Vector3.zero;
		Frames(1);
		Assert.True(FPSPlayer.isStop);
		Touching("rock");
		Assert.False(FPSPlayer.isStop);
	}
}
