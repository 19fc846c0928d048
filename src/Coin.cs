/*
 * Spins every frame. Once isMagneting is set, it glides toward CheckCoinPlayer. On player contact
 * it adds one to Score's count and destroys itself.
 */
using UnityEngine;

	public class Coin : MonoBehaviour 
	{
		bool isMoveToCoinEnd = false;

		public float moveToCoinEndSpeed = 4.0f;
		public float speedRotate;
		GameObject CheckCoinPlayer;
		public bool isMagneting;
		GameObject Sccore;
		// Use this for initialization
		void Start () {
			CheckCoinPlayer = GameObject.Find ("CheckCoinPlayer");
			Sccore = GameObject.Find ("Score");
		}
		
		// Update is called once per frame
		void Update () {
			// speedRotate is degrees per frame and is not scaled by time.
			transform.Rotate (0, speedRotate, 0);
			if (isMagneting) {
				// Scaling by Time.deltaTime makes moveToCoinEndSpeed units per second, and
				// MoveTowards never overshoots the target.
				float moveSpeed2 = Time.deltaTime  * moveToCoinEndSpeed;
				transform.position = Vector3.MoveTowards (transform.position, CheckCoinPlayer.transform.position, moveSpeed2);
			}
		}
		void OnTriggerEnter(Collider other){
			if (other.gameObject.tag == "Player") {
				Sccore.GetComponent<Score> ().count += 1;
				huycoin ();
			}
		}

		void huycoin(){
			Destroy (this.gameObject);
		}
	}
