/*
 * Keeps this object level with the player on the axis the player travels along and turns it to
 * face that way, reading playerState from the Player object's PlayerTest.
 */
using UnityEngine;

	public class FollowPlayer : MonoBehaviour 
	{
		PlayerTest playertest;
		//Rotation follow direct
		Quaternion rotationRightDirect = Quaternion.Euler (new Vector3(0,90,0));
		/// <summary>
		/// Yaw per direction: UP 0°, RIGHT 90°, DOWN 180°, LEFT 270°.
		/// </summary>
		Quaternion rotationDownDirect = Quaternion.Euler (new Vector3(0,180,0));
		Quaternion rotationUpDirect = Quaternion.Euler (new Vector3(0,0,0));
		Quaternion rotationLeftDirect = Quaternion.Euler (new Vector3(0,270,0));
		// Use this for initialization
		void Start () {
			playertest = GameObject.Find ("Player").GetComponent<PlayerTest>();
		}
		
		// Update is called once per frame
		void Update () {
			// UP and DOWN copy the player's z and keep x, while LEFT and RIGHT copy x and keep z.
			// y never changes, and any other state leaves the transform as it is.
			switch (playertest.playerState) {
			case PLAYERSTATE.DOWN:
				transform.position = new Vector3 (transform.position.x, transform.position.y, playertest.gameObject.transform.position.z);
				transform.rotation = rotationDownDirect;
				break;
			case PLAYERSTATE.UP:
				transform.position = new Vector3 (transform.position.x, transform.position.y, playertest.gameObject.transform.position.z);
				transform.rotation = rotationUpDirect;
				break;
			case PLAYERSTATE.LEFT:
				transform.position = new Vector3 (playertest.gameObject.transform.position.x, transform.position.y, transform.position.z);
				transform.rotation = rotationLeftDirect; 
				break;
			case PLAYERSTATE.RIGHT:
				transform.position = new Vector3 (playertest.gameObject.transform.position.x, transform.position.y, transform.position.z);
				transform.rotation = rotationRightDirect;
				break;
			}
		}
	}
