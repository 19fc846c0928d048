using UnityEngine;

public class Round : MonoBehaviour {
	public float SpeedRound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rotation is per frame, not per second, so spin speed depends on frame rate.
		transform.Rotate (0, SpeedRound, 0);
	}
}
