using UnityEngine;

	public class MenuController : MonoBehaviour 
	{
		// Use this for initialization
		void Start () {

		}
		
		// Update is called once per frame
		void Update () {
			
		}
		public void Play(){
			// Loads the scene by name; it must be listed in the build settings.
			Application.LoadLevel ("luongruoi");
		}
	}
