// The start: does the host's part. It sets what the game's menu, settings and device would, builds the level as the
// game's scene would, then plays it from typed commands, one frame of the stand-in engine after another.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Level {

	public const float dt = 0.02f;
	public const float newX = 40f;
	public static PlayerCtrl player;

	public static void Main (string[] args) {
		Build (int.Parse (args[0]), args[1], Enum.Parse<RuntimePlatform> (args[2]));
		Console.WriteLine (Status ());
		for (string line; (line = Console.ReadLine ()) != null;) {
			Console.WriteLine (Do (line));
		}
	}

	public static PlayerCtrl Build (int wave, string sound, RuntimePlatform platform) {
		Engine.Reset ();
		PlayerCtrl.wave1 = wave == 1;
		PlayerCtrl.wave2 = wave == 2;
		PlayerCtrl.wave3 = wave == 3;
		PlayerCtrl.wave4 = wave == 4;
		PlayerCtrl.life = 100f;
		PlayerCtrl.score = PlayerCtrl.noOfShoot = 0;
		PlayerCtrl.isAttack = PlayerCtrl.screen_Paused = PlayerCtrl.missionScreenPaused = false;
		Time.timeScale = 1f;
		PlayerPrefs.SetString ("SoundOnOff", sound);
		Application.platform = platform;

		GameObject root = new GameObject ("Player");
		root.tag = "Player";
		GameObject cam = Place ("Camera", root.transform, new Vector3 (), 1f);
		cam.tag = "MainCamera";
		cam.GetComponent<Collider> ().isTrigger = true;
		cam.AddComponent<Camera> ();
		cam.AddComponent<FPSCamCtrl> ();
		cam.AddComponent<AudioSource> ();
		cam.AddComponent<Animation> ();
		player = cam.AddComponent<PlayerCtrl> ();
		player.player = root;
		player.gun = Place ("gun", cam.transform, new Vector3 (), 0f);
		player.gun.AddComponent<Animation> ();
		player.gskin = new GUISkin { customStyles = new GUIStyle[] { new GUIStyle (), new GUIStyle (), new GUIStyle () } };
		foreach (FieldInfo field in typeof (PlayerCtrl).GetFields ()) {
			if (field.GetValue (player) == null) {
				field.SetValue (player, Make (field, cam));
			}
		}
		player.newPosition.position = new Vector3 (newX, 0, 0);
		player.missonFailed.SetActive (false);
		player.missionComplete.SetActive (false);
		player.pauseOption.SetActive (false);
		Place ("car", null, At (0, -15, 8), 1f).tag = "car";
		Place ("wall", null, At (0, 75, 20), 2f);
		Engine.Frame (dt);
		return player;
	}

	static object Make (FieldInfo field, GameObject cam) {
		Type type = field.FieldType;
		if (type == typeof (Transform)) {
			return new GameObject (field.Name).transform;
		} else if (type == typeof (GameObject)) {
			return new GameObject (field.Name);
		} else if (type == typeof (GameObject[])) {
			return Lane (int.Parse (field.Name.Substring ("zombieArr".Length)));
		} else if (typeof (Fade_In_Script1).IsAssignableFrom (type)) {
			Fade_In_Script1 fade = (Fade_In_Script1)cam.AddComponent (type);
			fade.enabled = false;
			fade.fadeTexture = new Texture { name = field.Name };
			return fade;
		}
		UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance (type);
		art.name = field.Name;
		return art;
	}

	static GameObject[] Lane (int n) {
		int yaw = (n < 4 ? n - 1 : n < 10 ? n - 4 : n < 14 ? 10 - n : 14 - n) * 25;
		GameObject[] lane = new GameObject[5];
		for (int i = 0; i < lane.Length; i++) {
			lane[i] = Place ("Zombi" + n + "." + i, null, At (n < 10 ? 0 : newX, yaw, 15), 0.5f);
			lane[i].tag = "Zombi-" + (n >= 4 && n <= 8 ? n - 3 : n);
			lane[i].AddComponent<ZombiCtrlScript> ();
			lane[i].AddComponent<Rigidbody> ();
			lane[i].AddComponent<Animation> ()["Death"].length = 3f;
			Place ("LeftHand", lane[i].transform, new Vector3 (), 0.3f);
			lane[i].SetActive (false);
		}
		return lane;
	}

	static Vector3 At (float x, float yaw, float distance) {
		return new Vector3 (x + distance * MathF.Sin (yaw * Mathf.Deg2Rad), 0, distance * MathF.Cos (yaw * Mathf.Deg2Rad));
	}

	static GameObject Place (string name, Transform parent, Vector3 position, float radius) {
		GameObject thing = new GameObject (name);
		thing.transform.parent = parent;
		thing.transform.localPosition = position;
		if (radius > 0) {
			thing.AddComponent<Collider> ().radius = radius;
		}
		return thing;
	}

	public static string Do (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		float[] n = words.Skip (1).Select (w => float.Parse (w, CultureInfo.InvariantCulture)).Concat (new float[2]).ToArray ();
		float seconds = 0f;
		switch (words.FirstOrDefault ()) {
		case "look":
			Input.axes["Mouse X"] = n[0];
			Input.axes["Mouse Y"] = n[1];
			break;
		case "fire":
			Input.mouseButton = true;
			seconds = n[0];
			break;
		case "touch":
			Input.touches = new Touch[] { new Touch { position = new Vector2 (n[0], n[1]) } };
			break;
		case "walk":
			Input.axes["Vertical"] = 1f;
			seconds = n[0];
			break;
		case "esc":
			Input.keysDown.Add (KeyCode.Escape);
			break;
		case "wait":
			seconds = n[0];
			break;
		default:
			return "commands: look DX DY, fire S, touch X Y, walk S, esc, wait S";
		}
		for (int i = 0; i < Math.Max (1, (int)Math.Round (seconds / dt)); i++) {
			Engine.Frame (dt);
		}
		Input.axes.Clear ();
		Input.mouseButton = false;
		Input.keysDown.Clear ();
		Input.touches = new Touch[0];
		return Status ();
	}

	public static string Status () {
		int wave = PlayerCtrl.wave1 ? 1 : PlayerCtrl.wave2 ? 2 : PlayerCtrl.wave3 ? 3 : PlayerCtrl.wave4 ? 4 : 0;
		GameObject[] panels = { player.missonFailed, player.missionComplete, player.pauseOption, player.fireButton, player.pauseButton };
		Vector3 look = player.transform.localEulerAngles;
		string status = "wave=" + wave + " life=" + PlayerCtrl.life + " score=" + PlayerCtrl.score
			+ " alive=" + PlayerCtrl.aliveZombie + "/" + PlayerCtrl.totalZombie + " shots=" + PlayerCtrl.noOfShoot
			+ " paused=" + PlayerCtrl.screen_Paused + " panels=" + string.Join (",", panels.Where (p => p.activeInHierarchy).Select (p => p.name))
			+ " at=" + player.player.transform.position.x + "," + player.player.transform.position.z + " look=" + look.y + "," + -look.x + " hud=[" + string.Join (", ", GUI.drawn) + "]"
			+ " heard=" + Count (player.audio.heard) + " spawned=" + Count (UnityEngine.Object.spawned);
		player.audio.heard.Clear ();
		UnityEngine.Object.spawned.Clear ();
		return status;
	}

	static string Count (List<string> names) {
		return string.Join (",", names.GroupBy (name => name).Select (g => g.Key + "x" + g.Count ()));
	}
}
