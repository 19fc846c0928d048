using UnityEngine;

	public class MagnetCoin : MonoBehaviour 
	{
		// Use this for initialization
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
			
		}
		/// <summary>
		/// Only flags the coin; Coin moves itself toward CheckCoinPlayer each frame.
		/// </summary>
		void OnTriggerEnter(Collider other){
			if(other.gameObject.tag == "Coin"){
				other.gameObject.GetComponent<Coin> ().isMagneting = true;
			}
		}
	}
