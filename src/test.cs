using UnityEngine;

public class test : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void play()
	{
		// Time scale is restored to 1 in case play was paused before loading the scene.
		Time.timeScale = 1;
		Application.LoadLevel ("luongruoi");
	}
	public void Shop()
	{
		Application.LoadLevel ("shop");
	}
	public void Quit()
	{
		Application.Quit();
	}

}
