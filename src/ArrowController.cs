using UnityEngine;


	public class ArrowController : MonoBehaviour 
	{
		Animator animi;


		// Use this for initialization
		void Start () {
			animi = GetComponent<Animator> ();
		}
		
		// Update is called once per frame
		void Update () {
			
			// Set every frame, so the "up" trigger is re-armed as soon as a transition consumes
			// it.
			animi.SetTrigger ("up");
		}
	}
