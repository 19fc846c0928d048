/*
 * Runs a three-slot carousel: slots key1 to key3 copy sprites from consecutive key-tagged objects,
 * and Next or Back slides the window one place with wraparound. Index is the list position shown
 * in the first slot, and at least three key-tagged objects are needed.
 */
using UnityEngine;
using UnityEngine.UI;



	public class GroupKeyController : MonoBehaviour 
	{
		GameObject[] groupkey;

		GameObject[] groupkey2;

		int Index;
		// Use this for initialization
		void Start () {

			groupkey2 = GameObject.FindGameObjectsWithTag ("key");
			groupkey = new GameObject[]{ GameObject.Find ("key1"), GameObject.Find ("key2"), GameObject.Find ("key3") };
				Index = 0;
		
			groupkey [0].gameObject.GetComponent<Image> ().sprite = groupkey2 [0].gameObject.GetComponent<Image> ().sprite;
			groupkey [1].gameObject.GetComponent<Image> ().sprite = groupkey2 [1].gameObject.GetComponent<Image> ().sprite;
			groupkey [2].gameObject.GetComponent<Image> ().sprite = groupkey2 [2].gameObject.GetComponent<Image> ().sprite;
		}

		public void Next(){
			for(int i=0;i<3;i++){
				Index++;

				if (Index == groupkey2.Length) {
					Index = 0;
				}
						
				groupkey [i].gameObject.GetComponent<Image> ().sprite = groupkey2[Index].gameObject.GetComponent<Image> ().sprite;
			}
			// The loop leaves Index on the last slot's item, and stepping back two makes it the
			// first slot's item. With five keys and Index 0, the slots show 1, 2 and 3, Index
			// reaches 3, and (3+5−2)%5 = 1.
			Index = (Index + groupkey2.Length - 2) % groupkey2.Length;
		}
		public void Back(){
			// Moves Index to the third slot's item, so the descending loop fills slots 2, 1 and 0
			// with the items just before it.
			Index = (Index + 2) % groupkey2.Length;
			for(int i=2;i>=0;i--){
				Index--;

				if (Index <= -1) {
					Index = (groupkey2.Length -1);
				}

				groupkey [i].gameObject.GetComponent<Image> ().sprite = groupkey2[Index].gameObject.GetComponent<Image> ().sprite;
			}
		}
		// Update is called once per frame
		void Update () {
		}
	}
