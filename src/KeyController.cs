/*
 * Acts as a shop entry for one key. ClickKey shows this entry's sprite, name, price and quantity
 * in shared UI, passes the price to SumScore as currentPrice, and stores the quantity in
 * PlayerPrefs under "slg".
 */
using UnityEngine;
using UnityEngine.UI;


	public class KeyController : MonoBehaviour 
	{
		public int id;
		GameObject showImage;
		public string ten;
		public int gia;
		public Text ten1;
		public Text gia1;
		public int soluong;
		public Text soluong1;
		GameObject sumScore;
		GameObject GroupController;

		/// <summary>
		/// Relies on Start having already found ShowImage and txtCoin.
		/// </summary>
		public void ClickKey(){
			
			showImage.GetComponent<Image> ().sprite = GetComponent<Image>().sprite;
			ten1.GetComponent<Text> ().text = ten;
			gia1.GetComponent<Text> ().text = "" + gia;

			sumScore.GetComponent<SumScore>().currentPrice = gia;

			soluong1.GetComponent<Text> ().text = "" + soluong;
			PlayerPrefs.SetInt ("slg", soluong);
		}

		// Use this for initialization
		void Start () {

			showImage = GameObject.Find ("ShowImage");
			sumScore = GameObject.Find ("txtCoin");
			GroupController = GameObject.Find ("GroupKey");

		}
		
		// Update is called once per frame
		void Update () {
		}
	}
