/*
 * Runs the player of a runner game. Each frame Update moves the rigidbody along one of four
 * headings at speedPlayer times a multiplier that speedSpeed raises every tgspeed seconds. It also
 * keeps the main camera trailing behind and snaps the player between three lane markers on left
 * and right input. Trigger colliders drive the track: a checkcanturn trigger opens a turn window,
 * a Turn trigger spawns random pieces at the right and left end markers, and a TurnCheck trigger
 * commits the turn chosen inside the window and destroys the unused branch. Traps and falls set
 * checkJump or checkRoi, and Update turns those into a death that stops the body, saves the
 * distance and banks the run's coins once. Input comes from the arrow keys and from the static
 * swipe flags in SwipeScripts, which this script clears once it has acted on them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
/// <summary>
/// Heading of travel in world axes, as Update's velocity switch sets it: UP is +z, DOWN is −z, LEFT
/// is −x and RIGHT is +x.
/// </summary>
public enum PLAYERSTATE{
	UP,
	DOWN,
	LEFT,
	RIGHT
}
public class PlayerTest : MonoBehaviour {
	/// <summary>
	/// Traps set checkJump and the fall trigger sets checkRoi; while either is true, Update calls
	/// PlayerDie every frame.
	/// </summary>
	public bool checkJump;
	public bool checkRoi;
	public bool checkXoac;
	private bool kt = true;
	public float speedPlayer;
	public GameObject[] SpawMaps;
	private GameObject CheckTurnRight;
	private GameObject mapTurnRight;
	private GameObject mapTurnLeft;
	private bool canTurn;
	private GameObject FollowDirect;
	/// <summary>
	/// Speed multiplier that starts at 1 and is raised by speedSpeed; it scales the body velocity
	/// but not the distance counter.
	/// </summary>
	private float heso = 1;
	private bool checkJump1;
	private bool checkmagnet;
	private GameObject TurnCheck;
	private bool KTTurn;
	public float speedJump;
	private Animator anim;
	/// <summary>
	/// Index into CheckDirect, the lane markers found as Left, Center and Right; it starts at 1,
	/// the center lane, and is kept within 0 to 2.
	/// </summary>
	private int directIndex = 1;
	private bool checkvelocity;
	private GameObject CheckTurnLeft;
	private GameObject[] CheckDirect;
	private Vector3 playerVelocity;
	private Vector3 cameraVelocity;
	private Vector3 PosDie;
	public PLAYERSTATE playerState;
	private GameObject mapVuaDiQua;
	private bool checkcanvelocity;
	private GameObject currentMap;
	private GameObject cameramain;
	public float khoangcachz;
	public float khoangcachx;
	private float tg;
	private bool turning;
	private float KC;
	/// <summary>
	/// Player and camera yaw for each heading: UP 0°, RIGHT 90°, DOWN 180°, LEFT 270°.
	/// </summary>
	private Quaternion rotationRightPlayer = Quaternion.Euler(new Vector3(0f,90f,0f));
	private Quaternion rotationDownPlayer = Quaternion.Euler(new Vector3(0f,180f,0f));
	private Quaternion rotationUpPlayer = Quaternion.Euler(new Vector3(0f,0f,0f));
	private Quaternion rotationLeftPlayer = Quaternion.Euler(new Vector3(0f,270f,0f));
	/// <summary>
	/// Yaws for pieces spawned at the right end marker; the Map1 set below is for the left end
	/// marker and is 180° away from the matching entry here, for example RIGHT uses 180° here and
	/// 0° there.
	/// </summary>
	private Quaternion rotationRightMap = Quaternion.Euler(new Vector3(0f,180f,0f));
	private Quaternion rotationDownMap = Quaternion.Euler(new Vector3(0f,270f,0f));
	private Quaternion rotationUpMap = Quaternion.Euler(new Vector3(0f,90f,0f));
	private Quaternion rotationLeftMap = Quaternion.Euler(new Vector3(0f,0f,0f));
	private Quaternion rotationRightMap1 = Quaternion.Euler(new Vector3(0f,0f,0f));
	private Quaternion rotationDownMap1 = Quaternion.Euler(new Vector3(0f,-270f,0f));
	private Quaternion rotationUpMap1 = Quaternion.Euler(new Vector3(0f,-90f,0f));
	private Quaternion rotationLeftMap1 = Quaternion.Euler(new Vector3(0f,-180f,0f));
	bool POSX = true;
	bool POSZ = true;
	 /// <summary>
	 /// True until the run's score is banked; Road.road grows, and the death-time score add runs,
	 /// only while it is true.
	 /// </summary>
	 bool checkdieScore = true;
	bool checkRoad = true;
	private float PosYStart;
	private GameObject Checkcanturn;
	private GameObject StartPoint;
	public float TurningSpeed;
	public float tgspeed;
	private GameObject menuKey;
	public GameObject menuShop;
	public GameObject menuRight;
	public Text showScore;
	public GameObject Sccore;
	GameObject magnetCoin2;
	GameObject EffectMagnet;

	/// <summary>
	/// Set on any left or right press and cleared when a turn window opens, so the TurnCheck
	/// trigger sees only presses made inside the window.
	/// </summary>
	private bool _keyDownLeft; // nút down event
	private bool _keyDownRight; // nút down event
	public GUIStyle _style;
	private GameObject arrow;
	private GameObject up;
	private GameObject down;
	//amthanh

	public AudioClip coin;
	public AudioClip trap;
	public AudioClip trap2;
	public AudioClip fall;
	public AudioClip turn;
	public AudioClip magnet;
	private AudioSource audio;
	// Use this for initialization
	void Start () {
		// GameObject.Find returns only active objects, so each of these must be active when the
		// scene loads; they are hidden right after and later reached only through the stored
		// references.
		audio = GetComponent<AudioSource>();
		up = GameObject.Find("up");
		up.SetActive(false);
		down = GameObject.Find("down");
		down.SetActive(false);
		arrow = GameObject.Find ("Arrows");
		arrow.SetActive(false);
		TurnCheck =GameObject.Find ("Turn");
		menuKey = GameObject.Find ("PanelKey");
		menuKey.gameObject.SetActive(false);
		menuShop.gameObject.SetActive (false);
		playerState = PLAYERSTATE.UP;
		anim = GetComponent<Animator>();
		CheckTurnLeft = GameObject.Find("CheckEndLeft");
		CheckTurnRight = GameObject.Find("CheckEndRight");
		CheckDirect = new GameObject[3];
		CheckDirect[0] = GameObject.Find("Left");
		CheckDirect[1] = GameObject.Find("Center");
		CheckDirect[2] = GameObject.Find("Right");
		FollowDirect = GameObject.Find ("Direct");

		cameramain = GameObject.Find("Main Camera");
		KC = cameramain.transform.position.y - transform.position.y;
		PosYStart = transform.position.y;

		// Starts the speed-up chain; speedSpeed reschedules itself, so it repeats every tgspeed
		// seconds for the life of this object.
		Invoke("speedSpeed", tgspeed);
		//Score
		Sccore = GameObject.Find("Score");
		magnetCoin2 = GameObject.Find ("MagnetCoin");
		magnetCoin2.SetActive (false);
		EffectMagnet = GameObject.Find ("Effect");
		EffectMagnet.SetActive (false);

}
	/// <summary>
	/// waiting and waiting1 freeze the game after a delay by setting Time.timeScale to 0; waitingMenu
	/// hides menuRight.
	/// </summary>
	IEnumerator waiting(){
		
		yield return new WaitForSeconds (1);
		Time.timeScale = 0;
	}
	IEnumerator waiting1(){
		
		yield return new WaitForSeconds (3);
		Time.timeScale = 0;
	}
	IEnumerator waitingMenu(){
		
		yield return new WaitForSeconds (2);
		menuRight.SetActive(false);
	}
	/// <summary>
	/// Clears every swipe flag after a swipe is handled, so this script does not act on the same
	/// swipe again in a later frame.
	/// </summary>
	void resetSwipe()
	{
		SwipeScripts.isPlayerSwipeRight = false;
		SwipeScripts.isPlayerSwipeDown = false;
		SwipeScripts.isPlayerSwipeLeft = false;
		SwipeScripts.isPlayerSwipeUp=false;
}
	/// <summary>
	/// After n calls heso equals 1.2 to the power n; after three calls it is 1.728, so a
	/// speedPlayer of 10 gives a body speed of 17.28.
	/// </summary>
	void speedSpeed(){
		heso = heso * 1.2f;
		Invoke("speedSpeed", tgspeed);
	}
	// Update is called once per frame
	void Update () {
		//Road
		if(Input.GetKeyDown(KeyCode.LeftArrow) || SwipeScripts.isPlayerSwipeLeft)
		{
				// These presses are recorded for turning even while a turn window is open, when
				// the lane change below is skipped.
				_keyDownLeft=true;
		}
		if(Input.GetKeyDown(KeyCode.RightArrow) || SwipeScripts.isPlayerSwipeRight)
		{
				_keyDownRight=true;
		}
		//Move
		if (Time.timeScale == 1 && checkdieScore)
		{
			// Distance grows at speedPlayer units per second, no matter what heso is.
			Road.road += Time.deltaTime*speedPlayer;
		}
		else if(Time.timeScale==0)
		{
			// A paused frame also clears checkdieScore, which ends distance counting and the
			// death-time score add for the rest of the run; this frame then skips all movement and
			// death handling.
			checkdieScore = false;
			return;
		}
		// The camera keeps its height, takes the center lane marker's coordinate on the cross axis
		// and trails khoangcachz or khoangcachx behind on the travel axis; heading UP with the
		// player at z 50 and khoangcachz 6 puts the camera at z 44.
		switch(playerState)
		{
			case PLAYERSTATE.DOWN:{
				cameramain.transform.position = new Vector3(CheckDirect[1].transform.position.x , 
				                                            cameramain.transform.position.y,
				                                            transform.position.z + khoangcachz);
				playerVelocity = new Vector3(0.0f, 0.0f, -speedPlayer);
				break;
				}
			case PLAYERSTATE.UP:{
				cameramain.transform.position = new Vector3(CheckDirect[1].transform.position.x , 
				                                            cameramain.transform.position.y,
				                                            transform.position.z -khoangcachz);
				playerVelocity = new Vector3(0.0f, 0.0f, speedPlayer);

				break;
				}
			case PLAYERSTATE.LEFT:{
				cameramain.transform.position = new Vector3(transform.position.x +khoangcachx , 
				                                            cameramain.transform.position.y,
				                                            CheckDirect[1].transform.position.z);
				playerVelocity = new Vector3(-speedPlayer,0.0f, 0.0f);
				break;
			}
			case PLAYERSTATE.RIGHT:{
				cameramain.transform.position = new Vector3(transform.position.x -khoangcachx , 
				                                            cameramain.transform.position.y,
				                                            CheckDirect[1].transform.position.z);
				playerVelocity = new Vector3(speedPlayer,0.0f, 0.0f);
				break;
			}
		}
		bool movedSideways = false;
		// Lane changes happen only outside a turn window; inside one, the same presses choose the
		// turn instead.
		if(!canTurn)
		{
			if(Input.GetKeyDown(KeyCode.LeftArrow)|| SwipeScripts.isPlayerSwipeLeft)
			{
				// Every heading uses the same step, with left lowering directIndex toward 0; only
				// the snapped axis differs, x for UP and DOWN and z for LEFT and RIGHT.
				switch(playerState)
				{
				case PLAYERSTATE.DOWN:
				{
					if(directIndex > 0)
					{
						directIndex--;
					}
					else if(directIndex ==0)
					{
						directIndex = 0;
					}
					// The move is an instant snap to the marker's coordinate; the other two axes
					// keep their values.
					transform.position = new Vector3(CheckDirect[directIndex].transform.position.x,transform.position.y,transform.position.z); 
						resetSwipe();
					break;
				}
				case PLAYERSTATE.UP:
				{
					if(directIndex > 0)
					{
						directIndex--;
					}
					else if(directIndex ==0)
					{
						directIndex = 0;
					}
					transform.position = new Vector3(CheckDirect[directIndex].transform.position.x,transform.position.y,transform.position.z); 
						resetSwipe();
					break;
				}
				case PLAYERSTATE.LEFT:
				{
					if(directIndex > 0)
					{
						directIndex--;
					}
					else if(directIndex ==0)
					{
						directIndex = 0;
					}
					transform.position = new Vector3(transform.position.x,transform.position.y,CheckDirect[directIndex].transform.position.z); 

						resetSwipe();
					break;
				}
				case PLAYERSTATE.RIGHT:
				{
					if(directIndex > 0)
					{
						directIndex--;
					}
					else if(directIndex ==0)
					{
						directIndex = 0;
					}
					transform.position = new Vector3(transform.position.x,transform.position.y,CheckDirect[directIndex].transform.position.z); 
						resetSwipe();
					canTurn = false;
					break;
				}
				}
				// Stops a right press in the same frame from moving the player back, so a frame
				// with both presses counts as left.
				movedSideways = true;
			}
		}

		if(!canTurn && !movedSideways)
		{
			if(Input.GetKeyDown(KeyCode.RightArrow)|| SwipeScripts.isPlayerSwipeRight)
			{
				switch(playerState)
				{
					case PLAYERSTATE.DOWN:
					{
						// Right raises directIndex and stops at 2.
						if(directIndex != 2)
						{
							directIndex++;
						}
						else if (directIndex == 2)
						{
							directIndex = 2;
						}
						transform.position = new Vector3(CheckDirect[directIndex].transform.position.x,transform.position.y,transform.position.z); 
						resetSwipe();
						break;
					}
					case PLAYERSTATE.UP:
					{
						if(directIndex != 2)
						{
							directIndex++;
						}
						else if (directIndex == 2)
						{
							directIndex = 2;
						}
						transform.position = new Vector3(CheckDirect[directIndex].transform.position.x,transform.position.y,transform.position.z); 
						resetSwipe();
						break;
					}
					case PLAYERSTATE.LEFT:
					{
						if(directIndex != 2)
						{
							directIndex++;
						}
						else if (directIndex == 2)
						{
							directIndex = 2;
						}
						transform.position = new Vector3(transform.position.x,transform.position.y,CheckDirect[directIndex].transform.position.z); 
						resetSwipe();
						break;
					}
					case PLAYERSTATE.RIGHT:
					{
						if(directIndex != 2)
						{
							directIndex++;
						}
						else if (directIndex == 2)
						{
							directIndex = 2;
						}
						transform.position = new Vector3(transform.position.x,transform.position.y,CheckDirect[directIndex].transform.position.z); 
						resetSwipe();
						break;						
					}
				}
			}
		}
		// Velocity is rewritten every frame with a y of 0, so vertical motion from physics does
		// not carry over; jump and crouch below only fire animator triggers.
		GetComponent<Rigidbody> ().velocity = playerVelocity * heso;
		//Jump
		if (Input.GetKeyDown(KeyCode.UpArrow)||SwipeScripts.isPlayerSwipeUp)
		{
				audio.PlayOneShot(turn,1f);
				anim.SetTrigger("stateJump");
				resetSwipe();
		}
		if (Input.GetKeyDown(KeyCode.DownArrow)||SwipeScripts.isPlayerSwipeDown)
		{
				audio.PlayOneShot(turn,1f);
				anim.SetTrigger("stateCouch");
				resetSwipe();
		}
		//Roi
		if (checkRoi)
		{
			// Turning off the collider ends further contacts for this box; PlayerDie then zeroes
			// the velocity set above in the same frame, which keeps the body still while the flag
			// stays set.
			gameObject.GetComponent<BoxCollider>().enabled = false;
			PlayerDie();
			if (checkdieScore)
			{
				// Banks this run's coins once: a saved score of 120 and a count of 15 make the
				// saved and shown score 135.
				PlayerPrefs.SetInt("score",PlayerPrefs.GetInt("score") + Sccore.GetComponent<Score>().count);
				showScore.GetComponent<Text>().text = (PlayerPrefs.GetInt("score")).ToString();
				checkdieScore = false;
			}

		}
		//Jump
		if (checkJump)
		{
			PlayerDie();
			if (checkdieScore)
			{
				PlayerPrefs.SetInt("score",PlayerPrefs.GetInt("score") + Sccore.GetComponent<Score>().count);
				showScore.GetComponent<Text>().text = (PlayerPrefs.GetInt("score")).ToString();
				checkdieScore = false;
			}

		}
	}
	/// <summary>
	/// Called through Invoke one second after a trap hit or a fall.
	/// </summary>
	void MenuKeyShow(){

		menuKey.gameObject.SetActive (true);
	}
	/// <summary>
	/// Saves the distance, truncated to an int, under "road"; ResetController adds it back when the
	/// run is continued with a key.
	/// </summary>
	void PlayerDie()
	{
		gameObject.GetComponent<Rigidbody>().velocity = new Vector3(0f,0f,0f);
		PlayerPrefs.SetInt("road", (int)Road.road);
		anim.SetBool("stateDie",true);
	}
	/// <summary>
	/// Runs 0.6 seconds after the right piece is spawned and uses the heading current at that
	/// moment.
	/// </summary>
	void instantiateMapLeft()
	{
		instantiateMap(false);
		Destroy(CheckTurnLeft);
	}
	/// <summary>
	/// Physical hits: objects tagged Jump or Trap2 kill the player through checkJump, and ground
	/// sets kt.
	/// </summary>
	void OnCollisionEnter(Collision coll)
	{
		if(coll.gameObject.tag=="ground")
		{
			kt = true;
		}
		if (coll.gameObject.tag=="Jump")
		{
			checkJump = true;
			audio.PlayOneShot(trap,1f);
			Invoke("MenuKeyShow",1f);
		}
		if (coll.gameObject.tag=="Trap2")
		{
			checkJump = true;
			audio.PlayOneShot(trap2,1f);
			Invoke("MenuKeyShow",1f);
		}
	}
	/// <summary>
	/// Each tag is tested in turn rather than as else-if, so every matching branch runs for the
	/// entered collider.
	/// </summary>
	void OnTriggerEnter (Collider coll)
	{
		//amthanh
		if (coll.gameObject.tag == "Coin")
		{
			audio.PlayOneShot(coin,1f);
		}
		if(coll.gameObject.tag=="showArrowUp")
		{
			up.SetActive(true);
			up.GetComponent<Animator>().SetTrigger("up");
		}
		if(coll.gameObject.tag=="showArrowDown")
		{
			down.SetActive(true);
			down.GetComponent<Animator>().SetTrigger("down");
		}
		if(coll.gameObject.tag=="checkcanturn")
		{
			// Opens the turn window and clears older presses; Checkcanturn keeps the trigger that
			// opened it.
			canTurn = true;
			_keyDownLeft=false;
			_keyDownRight=false;
			arrow.SetActive(true);
			arrow.GetComponent<Animator>().SetTrigger("left");
			Checkcanturn = coll.gameObject;
		}
		if(coll.gameObject.tag=="TurnCheck")
		{
			// If neither recorded press is set, no turn happens here and canTurn stays true.
			audio.PlayOneShot(turn,1f);
			if(canTurn && _keyDownLeft)
			{
				// A left turn rotates the heading 90° counter-clockwise (UP to LEFT, LEFT to DOWN,
				// DOWN to RIGHT, RIGHT to UP), keeps the left piece and removes the right one; it
				// clears canTurn, so the right-turn branch below cannot also run.
				Destroy(mapTurnRight);
				switch(playerState)
				{
					case PLAYERSTATE.DOWN:
						{
						
							playerState = PLAYERSTATE.RIGHT;
							// FollowDirect moves to the kept piece's child named StartPoint, so
							// every spawnable piece needs a child with that name.
							FollowDirect.transform.position = mapTurnLeft.transform.Find("StartPoint").transform.position;
							transform.rotation = rotationRightPlayer;
							cameramain.transform.rotation = rotationRightPlayer; 
							canTurn = false;
							_keyDownLeft=false;
							resetSwipe();
							break;
						}
					case PLAYERSTATE.UP:
						{
							playerState = PLAYERSTATE.LEFT;
							FollowDirect.transform.position = mapTurnLeft.transform.Find("StartPoint").transform.position;
							transform.rotation = rotationLeftPlayer;
							cameramain.transform.rotation = rotationLeftPlayer; 
							canTurn = false;
							_keyDownLeft=false;
							resetSwipe();
							break;
						}
					case PLAYERSTATE.LEFT:
						{
							playerState = PLAYERSTATE.DOWN;
							FollowDirect.transform.position = mapTurnLeft.transform.Find("StartPoint").transform.position;
							transform.rotation = rotationDownPlayer;
							cameramain.transform.rotation = rotationDownPlayer; 
							canTurn = false; 
							_keyDownLeft=false;
							resetSwipe();
							break;
						}
					case PLAYERSTATE.RIGHT:
						{
							playerState = PLAYERSTATE.UP;
							FollowDirect.transform.position = mapTurnLeft.transform.Find("StartPoint").transform.position;
							transform.rotation = rotationUpPlayer;
							cameramain.transform.rotation = rotationUpPlayer; 
							canTurn = false; 
							_keyDownLeft=false;
							resetSwipe();
							break;
						}
				}
			}
			// A right turn rotates the heading 90° clockwise; the left branch piece is removed.
			if(canTurn && _keyDownRight)
			{
				Destroy(mapTurnLeft);
				switch(playerState)
				{
					case PLAYERSTATE.DOWN:
						{
							playerState = PLAYERSTATE.LEFT;
							FollowDirect.transform.position = mapTurnRight.transform.Find("StartPoint").transform.position;
							cameramain.transform.rotation = rotationLeftPlayer;
							transform.rotation = rotationLeftPlayer;
							canTurn = false;
							_keyDownRight=false;
							resetSwipe();
							break;
						}
					case PLAYERSTATE.UP:
						{
							playerState = PLAYERSTATE.RIGHT;
							FollowDirect.transform.position = mapTurnRight.transform.Find("StartPoint").transform.position;
							cameramain.transform.rotation = rotationRightPlayer;
							transform.rotation = rotationRightPlayer;
							canTurn = false;
							_keyDownRight=false;
							resetSwipe();
							break;
						}
					case PLAYERSTATE.LEFT:
						{
							playerState = PLAYERSTATE.UP;
							FollowDirect.transform.position = mapTurnRight.transform.Find("StartPoint").transform.position;
							cameramain.transform.rotation = rotationUpPlayer;
							transform.rotation = rotationUpPlayer;
							canTurn = false;
							_keyDownRight=false;
							resetSwipe();
							break;
						}
					case PLAYERSTATE.RIGHT:
						{
							playerState = PLAYERSTATE.DOWN;
							FollowDirect.transform.position = mapTurnRight.transform.Find("StartPoint").transform.position;
							cameramain.transform.rotation = rotationDownPlayer;
							transform.rotation = rotationDownPlayer;
							canTurn = false;
							_keyDownRight=false;
							resetSwipe();
							break;
						}
				}
			}

		}
		if(coll.gameObject.tag =="Turn")
		{
			// Two-step cleanup: the piece tagged at the previous Turn trigger is destroyed, and
			// this trigger's parent takes the tag so it is removed at the next one.
			Destroy(GameObject.FindGameObjectWithTag("VuaDiQua"));
			coll.gameObject.transform.parent.gameObject.tag ="VuaDiQua";
			// The end markers are looked up again by name because the earlier ones were destroyed
			// after spawning.
			CheckTurnLeft = GameObject.Find("CheckEndLeft");
			CheckTurnRight = GameObject.Find("CheckEndRight");
			// The right piece is spawned now and its marker destroyed; the left piece follows 0.6
			// seconds later through instantiateMapLeft.
			instantiateMap(true);
			Destroy (CheckTurnRight);
			Invoke("instantiateMapLeft",0.6f);
		}
		if(coll.gameObject.tag =="CheckEnd")
		{
			// Leaving the junction removes both branch pieces.
			Destroy(mapTurnLeft);
			Destroy(mapTurnRight);
		}
		if(coll.gameObject.tag=="Spaw")
		{
			// Same two-step cleanup as the Turn trigger, using the huyMap tag.
			Destroy(GameObject.FindGameObjectWithTag("huyMap"));
			coll.gameObject.transform.parent.gameObject.tag ="huyMap";
		}
		if(coll.gameObject.tag=="checkout")
		{
			checkRoi = true;
			audio.PlayOneShot(fall,1f);
			Invoke("MenuKeyShow",1f);
		}

		if(coll.gameObject.tag=="Trap")
		{
			
			checkJump =true;
			audio.PlayOneShot(trap,1f);
			Invoke("MenuKeyShow",1f);
		}
		if(coll.gameObject.tag=="TrapRoof")
		{
			
			// checkJump1 is set here, but nothing reads it.
			checkJump1 =true;
		}
		if (coll.gameObject.tag=="CheckMagnet")
		{
			checkmagnet = true;
			audio.PlayOneShot(magnet,1f);
			// The pickup is destroyed so it cannot trigger twice.
			Destroy(coll.gameObject);
			magnetCoin2.SetActive(true);
			Debug.Log("Magnet Coin");
			EffectMagnet.SetActive(true);
			// The magnet lasts 4 seconds from the last one picked up.
			CancelInvoke("checkMagnet");
			Invoke("checkMagnet",4f);
		 }
	}
	/// <summary>
	/// Ends the magnet; its name differs from the checkmagnet field only by case, and the Invoke
	/// strings must match the method name exactly.
	/// </summary>
	void checkMagnet()
	{
		checkmagnet = false;
		magnetCoin2.SetActive(false);
		EffectMagnet.SetActive (false);
	}
	/// <summary>
	/// Spawns a random piece at the right or left end marker. SpawMaps needs at least 5 entries,
	/// because Random.Range(0,5) returns 0 to 4.
	/// </summary>
	void instantiateMap(bool isTurnRight)
	{
		int x = Random.Range(0,5);
		// x picks the prefab; the heading and the side then choose the spawn marker and the yaw,
		// with left pieces using the Map1 rotations.
		switch (playerState)
		{
		case PLAYERSTATE.DOWN:
		{
			if(isTurnRight)
			{
				mapTurnRight = Instantiate(SpawMaps[x],new Vector3(CheckTurnRight.transform.position.x ,CheckTurnRight.transform.position.y,CheckTurnRight.transform.position.z),rotationDownMap) as GameObject;
			}
			else
			{
				mapTurnLeft = Instantiate(SpawMaps[x],new Vector3(CheckTurnLeft.transform.position.x ,CheckTurnLeft.transform.position.y,CheckTurnLeft.transform.position.z),rotationDownMap1) as GameObject;
			}
			break;
		}
		case PLAYERSTATE.UP:
		{
			if(isTurnRight)
			{
				mapTurnRight = Instantiate(SpawMaps[x],new Vector3(CheckTurnRight.transform.position.x ,CheckTurnRight.transform.position.y,CheckTurnRight.transform.position.z),rotationUpMap) as GameObject;
			}
			else
			{
				mapTurnLeft = Instantiate(SpawMaps[x],new Vector3(CheckTurnLeft.transform.position.x ,CheckTurnLeft.transform.position.y,CheckTurnLeft.transform.position.z),rotationUpMap1) as GameObject;
			}
			break;
		}
		case PLAYERSTATE.LEFT:
		{
			if(isTurnRight)
			{
				mapTurnRight = Instantiate(SpawMaps[x],new Vector3(CheckTurnRight.transform.position.x ,CheckTurnRight.transform.position.y,CheckTurnRight.transform.position.z),rotationLeftMap) as GameObject;
			}
			else
			{
				mapTurnLeft = Instantiate(SpawMaps[x],new Vector3(CheckTurnLeft.transform.position.x ,CheckTurnLeft.transform.position.y,CheckTurnLeft.transform.position.z),rotationLeftMap1) as GameObject;
			}
			break;
		}
		case PLAYERSTATE.RIGHT:
		{
			if(isTurnRight)
			{
				mapTurnRight = Instantiate(SpawMaps[x],new Vector3(CheckTurnRight.transform.position.x ,CheckTurnRight.transform.position.y,CheckTurnRight.transform.position.z),rotationRightMap) as GameObject;
			}
			else
			{
				mapTurnLeft = Instantiate(SpawMaps[x],new Vector3(CheckTurnLeft.transform.position.x ,CheckTurnLeft.transform.position.y,CheckTurnLeft.transform.position.z),rotationRightMap1) as GameObject;
			}
			;
			break;
		}
		}
	}
}
