using UnityEngine;

public class Fade_In_Script1 : MonoBehaviour {

	public Texture fadeTexture;
	public float fadeSpeed = 0.5f;
	private float alpha = 1f;

	void Update () {
		alpha -= fadeSpeed * Time.deltaTime;
		if (alpha <= 0) {
			enabled = false;
		}
	}

	void OnGUI () {
		Color color = GUI.color;
		GUI.color = new Color (1, 1, 1, alpha);
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fadeTexture);
		GUI.color = color;
	}
}
