using UnityEngine;

	public class InstanMagnet : MonoBehaviour 
	{
		public GameObject[] Magnet;
		// Use this for initialization
		void Start () {
			InstanMagnetCoin ();
		}
		
		// Update is called once per frame
		void Update () {
			
		}
		void InstanMagnetCoin(){
			// The maximum is exclusive: this picks 0 or 1, so two prefabs are needed.
			int x = Random.Range (0, 2);
			Instantiate (Magnet [x], transform.position, transform.rotation);
		}
	}
