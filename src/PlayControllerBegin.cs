using UnityEngine;

	public class PlayControllerBegin : MonoBehaviour 
	{
		// Use this for initialization
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
			
		}
		public void PlayBegin(){
			// Loads the same scene as MenuController.Play.
			Application.LoadLevel ("luongruoi");
		}
	}
