using UnityEngine;

public class ZombiCtrlScript : MonoBehaviour {

	public float life = 100f;
	public float ShootPowerLost = 25f;
	public float deathScore = 10f;
	public bool isDeath = false;
	public Transform player;
	public float speed = 1f;
	public float attackDistance = 1.2f;

	void Start () {
		player = GameObject.FindWithTag ("Player").transform;
	}

	void Update () {
		if (life <= 0) {
			animation.Play ("Death");
			PlayerCtrl.isAttack = false;
			return;
		}
		if (Vector3.Distance (transform.position, player.position) > attackDistance) {
			transform.LookAt (player.position);
			transform.position = Vector3.MoveTowards (transform.position, player.position, speed * Time.deltaTime);
			animation.Play ("Walk");
		} else {
			animation.Play ("Attack");
			PlayerCtrl.isAttack = true;
		}
	}
}
