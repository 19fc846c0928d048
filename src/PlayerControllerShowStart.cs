using UnityEngine;

	public class PlayerControllerShowStart : MonoBehaviour 
	{
		public GameObject effect;
		// Use this for initialization
		public float speed;
		void Start () {
		}
		
		// Update is called once per frame
		void Update () {

			transform.Translate(Vector3.forward  * Time.deltaTime * speed);

		}
		void OnTriggerEnter(Collider other){
			// Matched by object name, not tag; this stops, turns 90 degrees, then spawns the
			// effect facing the new way.
			if (other.name == "CheckStop") {
				speed = 0;
				transform.Rotate (0, 90, 0);
				Instantiate (effect,transform.position,transform.rotation);
			}
		}
	}
