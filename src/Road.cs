using UnityEngine;
using UnityEngine.UI;
public class Road : MonoBehaviour {
	public Text roadTxt;
	public static float road;
	// Use this for initialization
	void Awake () {
		roadTxt = GetComponent<Text> ();
		road = 0;
	}
	
	// Update is called once per frame
	void Update () {
		roadTxt.text = string.Empty + (int)road;
	}
}
