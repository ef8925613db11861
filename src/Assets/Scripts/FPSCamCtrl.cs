using UnityEngine;

public class FPSCamCtrl : MonoBehaviour {

	public static float minX, maxX, minY, maxY;
	public float sensitivity = 5f;
	private float rotationX = 0f;
	private float rotationY = 0f;

	void Update () {
		rotationX = Mathf.Clamp (rotationX + Input.GetAxis ("Mouse X") * sensitivity, minX, maxX);
		rotationY = Mathf.Clamp (rotationY + Input.GetAxis ("Mouse Y") * sensitivity, minY, maxY);
		transform.localEulerAngles = new Vector3 (-rotationY, rotationX, 0);
	}
}
