using UnityEngine;

/// <summary>
/// The key purchase handler has no body yet, so clicking it does nothing.
/// </summary>
public class ShopController : MonoBehaviour {
	//key
	public void ClickKey(){
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
