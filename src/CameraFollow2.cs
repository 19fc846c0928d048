using UnityEngine;


	public class CameraFollow2 : MonoBehaviour 
	{

		GameObject player;
		public float khoangcach;
		// Use this for initialization
		void Start () {
			player = GameObject.Find ("Player");
			// The z gap is captured once at start and kept constant, so the camera trails the
			// player at a fixed distance.
			khoangcach = player.transform.position.z - transform.position.z;

		}
		
		// Update is called once per frame
		void Update () {
			transform.position = new Vector3 (transform.position.x, transform.position.y, player.transform.position.z - khoangcach);
		}
	}
