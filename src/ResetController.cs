/*
 * Handles the in-game menu buttons and the continue-with-key flow, passing values between scene
 * loads through PlayerPrefs. Start hides the panels, starts the music, shows the key count and, if
 * the last load came from OkKey, restores the coins and distance saved before it. OkKey spends one
 * key, saves the current coin count and reloads the level, or shows OverKey when no keys are left.
 * Update keeps the best distance under "roads". Buttons that leave the pause state set
 * Time.timeScale back to 1, because pause sets it to 0.
 */
using UnityEngine;
using UnityEngine.UI;
public class ResetController : MonoBehaviour {
	public GameObject diem;
	public GameObject road ;
	public GameObject resum;
	public GameObject stop;
	public GameObject imageplay;
	public Text showRoad;
	public Text showScore;
	public Text showLive;
	public Text showLivemenu;
	public GameObject menuKey;
	public GameObject menuShop;

	public GameObject volume1;
	public GameObject volume2;
	GameObject Player;
	GameObject Sccore;
	public Text ShowScoreKey;
	private AudioSource audio;
	public GameObject OverKey;

	// Use this for initialization
	void Start () {
		menuKey.gameObject.SetActive(false);
		menuShop.gameObject.SetActive (false);
		resum.gameObject.SetActive (false);
		volume2.SetActive (false);
		OverKey.SetActive(false);
		audio = GetComponent<AudioSource>();
		audio.Play();
		showLive.GetComponent<Text>().text=PlayerPrefs.GetInt("sokey").ToString();
		showLivemenu.GetComponent<Text>().text=PlayerPrefs.GetInt("sokey").ToString();
		Player = GameObject.Find("Player");
		Sccore = GameObject.Find("Score");	
		// Score.Awake and Road.Awake reset their values on load and run before this Start, so the
		// restore adds to zero: a saved scoreKey of 40 and road of 300 make the run start with 40
		// coins and a distance of 300; the flag is cleared so a plain reload starts fresh.
		if(PlayerPrefs.GetInt("isUsingKey")!=1){
			ShowScoreKey.GetComponent<Text>().text=(PlayerPrefs.GetInt("score")).ToString();
		}else{
			PlayerPrefs.SetInt("isUsingKey",0);
			Sccore.GetComponent<Score>().count+=PlayerPrefs.GetInt("scoreKey");
			Road.road+=PlayerPrefs.GetInt("road");
		}
	
	}
	public void CancelKey(){
		menuKey.SetActive(false);
		menuShop.gameObject.SetActive (true);
	}
	/// <summary>
	/// With no keys left, the key panel is swapped for OverKey and nothing is saved or reloaded.
	/// </summary>
	public void OkKey(){if(PlayerPrefs.GetInt("sokey")>0){
			//NumeKeyChange
			PlayerPrefs.SetInt("isUsingKey",1);
			PlayerPrefs.SetInt("sokey",PlayerPrefs.GetInt("sokey")-1);
			showLivemenu.GetComponent<Text>().text=PlayerPrefs.GetInt("sokey").ToString();
			menuKey.SetActive(false);
			PlayerPrefs.SetInt ("scoreKey", Sccore.GetComponent<Score> ().count);
			ShowScoreKey.GetComponent<Text> ().text = PlayerPrefs.GetInt ("scoreKey").ToString ();
			Application.LoadLevel ("luongruoi");
		}else{
			menuKey.SetActive(false);
			OverKey.SetActive(true);
		}
	}
	// Update is called once per frame
	void Update () {
		HeightRoad();
		showRoad.text = string.Empty + PlayerPrefs.GetInt("roads");
	}
	void HeightRoad()
	{
		// Stores the distance truncated to an int only when the current float distance is higher
		// than the saved best.
		if(Road.road > PlayerPrefs.GetInt("roads"))
		{
			PlayerPrefs.SetInt("roads", (int)Road.road);
		}
	}
	public void ResetApp()
	{
		
			// timeScale stays 0 across a scene load, so it is reset before reloading.
			Time.timeScale =1;
		Application.LoadLevel("luongruoi");
		

	}
	public void pause()
	{
		Time.timeScale =0;
		resum.gameObject.SetActive (true);
		menuKey.SetActive(false);
	}
	public void Resum()
	{
	
			Time.timeScale =1;
		
		resum.gameObject.SetActive (false);
	}
	public void play(){

			Time.timeScale = 1;
	
		imageplay.SetActive (false);
	}
	public void playShop(){
		Time.timeScale = 1;
		Application.LoadLevel("luongruoi");
		menuShop.SetActive (false);
	}
	public void shop()
	{
		//load scene
		Time.timeScale = 1;
		Application.LoadLevel("shop");
	}
	public void home()
	{
		Time.timeScale = 1;
		Application.LoadLevel("Scene1");
	}
	public void Quit()
	{
		Application.Quit();
	}
	public void Volume1(){
		volume2.SetActive(true);
		audio.Stop();
		volume1.SetActive(false);
	}
	public void Volume2(){
		volume1.SetActive(true);
		audio.Play();
		volume2.SetActive(false);
	}
}
