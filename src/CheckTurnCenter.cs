/*
 * When the player enters this trigger, it spawns a random SpawMaps piece at the CheckEnd-tagged
 * marker and then destroys that marker.
 */
using UnityEngine;

	public class CheckTurnCenter : MonoBehaviour 
	{
		public GameObject[] SpawMaps;
		GameObject CheckEnd1;
		// Use this for initialization
		void Start () {
			CheckEnd1 = GameObject.FindGameObjectWithTag ("CheckEnd");
		}
		
		// Update is called once per frame
		void Update () {
			
		}

		void OnTriggerEnter(Collider coll){
			if(coll.gameObject.tag == "Player"){
				CheckEnd1 = GameObject.FindGameObjectWithTag ("CheckEnd");
				SpawMap ();
				Destroy (CheckEnd1);
			}
		}

		void SpawMap(){
			// Integer Random.Range excludes 4, so x is 0 to 3 and SpawMaps needs at least four
			// entries.
			int x = Random.Range (0, 4);
			Instantiate (SpawMaps [x], new Vector3 (CheckEnd1.transform.position.x, CheckEnd1.transform.position.y, CheckEnd1.transform.position.z), transform.rotation);
		}
	}
