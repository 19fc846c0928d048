using UnityEngine;

	public class PatterSystemManager : MonoBehaviour 
	{
		public GameObject[] maps;
		// Use this for initialization
		void Start () {
		}
		
		// Update is called once per frame
		void Update () {
		}
	}
