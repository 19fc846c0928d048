using UnityEngine;

	public class InstanceCoin : MonoBehaviour 
	{
		public GameObject[] SpawCoins;
		// Use this for initialization
		void Start () {
			instantiateCoin ();
		}
		
		// Update is called once per frame
		void Update () {
			
		}
		void instantiateCoin(){
			// The maximum is exclusive, so this always picks index 0.
			int x = Random.Range (0, 1);
			Instantiate (SpawCoins [x], transform.position, transform.rotation);
		}
	}
