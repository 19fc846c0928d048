/*
 * Shows the saved score and key count from PlayerPrefs and lets the player spend score on keys,
 * keeping both values in PlayerPrefs and on screen. Start must run before BuyKey, because it looks
 * up the scene objects BuyKey uses and hides both result dialogs.
 */
using UnityEngine;
using UnityEngine.UI;

public class SumScore : MonoBehaviour {
	public GameObject sumScore;
	public int currentPrice;

	public int currentPrice1;
	GameObject currentScore;
	
	int KQ;

	GameObject dialog;


	GameObject  dialog2;
	int sokey;
	GameObject  SoKey;

	GameObject PlayEffect;
	public Text Sokey;
	// Use this for initialization
	void Start () {
		SoKey = GameObject.Find ("SoKey");
		sumScore.GetComponent<Text> ().text = PlayerPrefs.GetInt ("score").ToString ();



		currentScore = GameObject.Find ("CurrentScore");
		dialog = GameObject.Find ("dialog");
		dialog2 = GameObject.Find ("dialog2");
		dialog.SetActive (false);
		dialog2.SetActive (false);

		Sokey.GetComponent<Text> ().text = PlayerPrefs.GetInt ("sokey").ToString ();
		PlayEffect= GameObject.Find ("home");
		}
	
	// Update is called once per frame
	void Update () {

	}

	public void BuyKey()
	{
		PlayEffect.GetComponent<Animator> ().SetTrigger ("statePlay");
		// Cost scales with the stored "slg" quantity; for example, slg 3 at currentPrice 10 costs
		// 30 score and adds 3 keys.
		currentPrice1 = PlayerPrefs.GetInt ("slg") * currentPrice;
		if (PlayerPrefs.GetInt("score") >= currentPrice1) {

			Debug.Log("show so key 1");
			KQ = PlayerPrefs.GetInt ("score")- currentPrice1;
			PlayerPrefs.SetInt ("score", KQ);
			currentScore.GetComponent<Text> ().text = KQ.ToString();
			PlayerPrefs.SetInt ("sokey",  PlayerPrefs.GetInt("sokey") + PlayerPrefs.GetInt("slg"));
			Sokey.GetComponent<Text> ().text = PlayerPrefs.GetInt ("sokey").ToString ();
			dialog2.SetActive(true);
		}else{
			// dialog is shown when the score is too low, and dialog2 after a purchase goes
			// through.
			dialog.SetActive(true);
		}
	}
}
