using UnityEngine;
using UnityEngine.UI;
public class Score : MonoBehaviour {
	public Text score;
/// <summary>
/// Coins for this run. Awake resets it to 0 and the label shows it every frame.
/// </summary>
public int count;
	void Awake () {
		score = GetComponent<Text> ();
		count = 0;
		}

	// Update is called once per frame
	void Update () {
		score.text =  string.Empty + count;
	}
	
}
