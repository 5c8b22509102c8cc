using System;
using UnityEngine;
using CnControls;

public class Helicopter : MonoBehaviour {
	public enum HelicoperState { Land, Fly }
	public HelicoperState state;
	// Rotor power follows the stick and winds down to exactly 0 once the stick is let go.
	public float powerValue;
	public float powerSpeed = 0.5f;
	public float maxSpeed = 20;
	public float tiltAngle = 15;
	// Off while spraying water: the speed halves so the spray can be aimed.
	public bool isEasyMode = true;
	public bool isCanUse = true;
	public GameObject body;
	public Rigidbody rigibody;
	// A collision at hitSpeed or more is a hit; at destroySpeed or more it wrecks the helicopter.
	public float hitSpeed = 2;
	public float destroySpeed = 10;
	public event Action OnFly;
	public event Action OnHit;
	public event Action OnDestroy;
	bool isDestroyed;

	void Awake () {
		if (rigibody == null) {
			rigibody = GetComponent<Rigidbody> ();
		}
	}

	void Update () {
		if (isDestroyed) {
			return;
		}
		float h = 0, v = 0;
		if (isCanUse) {
			h = CnInputManager.GetAxis ("Horizontal");
			v = CnInputManager.GetAxis ("Vertical");
		}
		powerValue = Mathf.MoveTowards (powerValue, Mathf.Max (Mathf.Abs (h), Mathf.Abs (v)), powerSpeed * Time.deltaTime);
		if (state == HelicoperState.Land && powerValue > 0) {
			state = HelicoperState.Fly;
			if (OnFly != null) {
				OnFly ();
			}
		}
		float speed = isEasyMode ? maxSpeed : maxSpeed * 0.5f;
		rigibody.velocity = (transform.forward * v + transform.right * h) * speed;
		body.transform.localEulerAngles = new Vector3 (v, 0, -h) * tiltAngle;
	}

	void OnCollisionEnter (Collision collision) {
		if (isDestroyed) {
			return;
		}
		float speed = collision.relativeVelocity.magnitude;
		if (speed >= destroySpeed) {
			isDestroyed = true;
			isCanUse = false;
			if (OnDestroy != null) {
				OnDestroy ();
			}
		} else if (speed >= hitSpeed && OnHit != null) {
			OnHit ();
		}
	}
}
