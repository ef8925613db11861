using System;
using System.IO;
using UnityEngine;
using Xunit;

// One test for each thing the game does, each on the example's level, the stand-in engine running the frames.
public class GameTests {

	static PlayerCtrl Start (int wave, string sound = "ON", RuntimePlatform platform = RuntimePlatform.WindowsEditor) {
		return Level.Build (wave, sound, platform);
	}

	static StringWriter Ads () {
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		return output;
	}

	// A zombie a lane each round, turning from lane to lane, until the wave's five rounds are dead.
	static void ClearWave (params int[] yaws) {
		for (int round = 0; round < 5; round++) {
			foreach (int yaw in yaws) {
				Level.Do ("look " + (yaw - Level.player.transform.localEulerAngles.y) / 5 + " 0");
				Level.Do ("fire 2.5");
			}
		}
	}

	[Fact]
	public void WaveStartPlacesPlayerSetsLimitsShowsTextAndWakesFirstZombies () {
		PlayerCtrl player = Start (3);
		Assert.Equal (Level.newX, player.player.transform.position.x);
		Assert.Equal ((-195f, 35f, -50f, 40f), (FPSCamCtrl.minX, FPSCamCtrl.maxX, FPSCamCtrl.minY, FPSCamCtrl.maxY));
		Assert.All (new[] { player.zombieArr10, player.zombieArr11, player.zombieArr12, player.zombieArr13 },
			lane => Assert.True (lane[0].activeInHierarchy && !lane[1].activeInHierarchy));
		Assert.False (player.zombieArr1[0].activeInHierarchy);
		Assert.Equal ((20, 20), (PlayerCtrl.totalZombie, PlayerCtrl.aliveZombie));
		Assert.True (player.fadeIn1.enabled);
		Assert.Contains ("'WAVE 3'", GUI.drawn);
		Level.Do ("wait 3.1");
		Assert.DoesNotContain ("'WAVE 3'", GUI.drawn);
	}

	[Fact]
	public void MouseFireKillsAZombieSparksOnTheCarAndRaisesDustElsewhere () {
		PlayerCtrl player = Start (1);
		string status = Level.Do ("fire 1.5");
		Assert.Contains ("weaponShoot", status);
		Assert.Contains ("prefabShoot", status);
		Assert.Contains ("prefabBloodShoot", status);
		Assert.Equal ((10f, 14), (PlayerCtrl.score, PlayerCtrl.aliveZombie));
		Assert.True (player.zombieArr1[1].activeInHierarchy);
		Level.Do ("wait 3");
		Assert.False (player.zombieArr1[0].activeInHierarchy);
		Level.Do ("look -3 0");
		status = Level.Do ("fire 0.3");
		Assert.Contains ("metalShoot", status);
		Assert.Contains ("prefabMetalShoot", status);
		Level.Do ("look 18 0");
		Assert.Contains ("prefabDustShoot", Level.Do ("fire 0.3"));
	}

	[Fact]
	public void TwentyShotsReloadAndNoShotWhileItPlays () {
		PlayerCtrl player = Start (1);
		Level.Do ("look 0 8");
		int shots = 0;
		string status;
		for (int i = 0; i < 500 && !(status = Level.Do ("fire 0.02")).Contains ("weaponReload"); i++) {
			shots += status.Contains ("weaponShoot") ? 1 : 0;
		}
		Assert.Equal (19, shots);
		Assert.Equal (0, PlayerCtrl.noOfShoot);
		Assert.True (player.gun.animation.IsPlaying ("Reload"));
		Assert.DoesNotContain ("weaponShoot", Level.Do ("fire 0.5"));
		Level.Do ("wait 0.5");
		Assert.Contains ("weaponShoot", Level.Do ("fire 0.1"));
	}

	[Fact]
	public void OnAPhoneOnlyATouchInsideTheFireButtonFires () {
		Start (1, "ON", RuntimePlatform.Android);
		Assert.DoesNotContain ("weaponShoot", Level.Do ("fire 0.5"));
		Assert.DoesNotContain ("weaponShoot", Level.Do ("touch 100 100"));
		Assert.Contains ("weaponShoot", Level.Do ("touch 730 90"));
	}

	[Fact]
	public void ZombieWalksUpHitsWithItsHandAndStopsWhenDead () {
		PlayerCtrl player = Start (1);
		GameObject zombie = player.zombieArr1[0];
		string status = Level.Do ("wait 15");
		Assert.True (Vector3.Distance (zombie.transform.position, player.player.transform.position) <= 1.2f);
		Assert.True (PlayerCtrl.isAttack && PlayerCtrl.life < 100);
		Assert.Contains ("injuredImage", status);
		Assert.Contains ("bloodx", status);
		Level.Do ("fire 1.5");
		Vector3 at = zombie.transform.position;
		Level.Do ("wait 0.5");
		Assert.Equal (at, zombie.transform.position);
		Assert.True (zombie.animation.IsPlaying ("Death"));
	}

	[Fact]
	public void LifeAtZeroFailsTheMissionAndEscapeCannotPauseOverIt () {
		PlayerCtrl player = Start (1);
		StringWriter ads = Ads ();
		Level.Do ("wait 60");
		Assert.Equal (0f, PlayerCtrl.life);
		Assert.True (player.missonFailed.activeInHierarchy);
		Assert.False (player.fireButton.activeInHierarchy);
		Assert.Equal (0f, Time.timeScale);
		Assert.Contains ("banner shown", ads.ToString ());
		Assert.Contains ("AdMob interstitial", ads.ToString ());
		Level.Do ("esc");
		Assert.False (player.pauseOption.activeInHierarchy);
		Assert.True (PlayerCtrl.screen_Paused);
	}

	[Fact]
	public void ClearedWavesLeadToTheNextUntilMissionComplete () {
		PlayerCtrl player = Start (1);
		ClearWave (0, 25, 50);
		Assert.Equal (150f, PlayerCtrl.score);
		Level.Do ("wait 2.5");
		Assert.True (PlayerCtrl.wave2 && player.fadeIn2.enabled && player.zombieArr8[0].activeInHierarchy);
		Assert.Contains ("'WAVE 2'", GUI.drawn);
		ClearWave (0, 25, 50, 100);
		Level.Do ("wait 2.5");
		Assert.True (PlayerCtrl.wave3 && player.fadeIn3.enabled && player.zombieArr13[0].activeInHierarchy);
		Assert.Equal ((Level.newX, -195f), (player.player.transform.position.x, FPSCamCtrl.minX));
		ClearWave (0, -25, -50, -75);
		Level.Do ("wait 2.5");
		Assert.True (PlayerCtrl.wave4 && player.fadeIn4.enabled && player.zombieArr18[0].activeInHierarchy);
		ClearWave (0, -25, -50, -75, -100);
		Level.Do ("wait 2.5");
		Assert.True (player.missionComplete.activeInHierarchy);
		Assert.Equal (800f, PlayerCtrl.score);
	}

	[Fact]
	public void EscapePausesWithAdsAndEscapeAgainResumes () {
		PlayerCtrl player = Start (1);
		StringWriter ads = Ads ();
		Level.Do ("esc");
		Assert.True (player.pauseOption.activeInHierarchy);
		Assert.False (player.fireButton.activeInHierarchy);
		Assert.Equal ((0f, 0f), (Time.timeScale, AudioListener.volume));
		Assert.Contains ("Heyzap interstitial", ads.ToString ());
		Assert.Contains ("banner shown", ads.ToString ());
		Level.Do ("esc");
		Assert.True (player.fireButton.activeInHierarchy);
		Assert.Equal ((1f, 1f), (Time.timeScale, AudioListener.volume));
		Assert.Contains ("banner hidden", ads.ToString ());
	}

	[Fact]
	public void HudDrawsHealthFromLifeAndThePauseButtonOnlyWhileNotPaused () {
		PlayerCtrl player = Start (1);
		Assert.Equal (new[] { "healthBar 408", "health 329", "scoreBar 216", "'0'", "'WAVE 1'" }, GUI.drawn.GetRange (0, 5));
		Level.Do ("wait 16");
		Assert.Contains ("health " + (int)(PlayerCtrl.life / 100 * 480 * .686f), GUI.drawn);
		Assert.True (player.pauseButton.activeInHierarchy);
		Level.Do ("esc");
		Assert.Empty (GUI.drawn);
		Assert.False (player.pauseButton.activeInHierarchy);
	}

	[Fact]
	public void SoundsPlayWhenOnAndNoneWhenOff () {
		Start (1);
		Assert.Contains ("walkStep", Level.Do ("walk 1"));
		Assert.Contains ("burinigFire", Level.Do ("wait 1.1"));
		Start (1, "OFF");
		Assert.All (new[] { "walk 1", "fire 1", "wait 1.1" }, command => Assert.Contains (" heard= ", Level.Do (command)));
	}

	[Fact]
	public void MouseTurnsTheCameraWithinTheWaveLimits () {
		PlayerCtrl player = Start (1);
		Level.Do ("look 3 2");
		Assert.Equal (new Vector3 (-10, 15, 0), player.transform.localEulerAngles);
		Level.Do ("look 100 -100");
		Assert.Equal (new Vector3 (50, 120, 0), player.transform.localEulerAngles);
	}
}
