// The scenes, built in code as the host loads them by name. Art is a blank placeholder.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// The parent is set before localPosition, so x, y and z are offsets from the parent, or world
	/// coordinates when there is none.
	/// </summary>
	static GameObject Obj (string name, float x = 0, float y = 0, float z = 0, GameObject parent = null, string tag = "Untagged")
	{
		GameObject go = new GameObject (name) { tag = tag };
		go.transform.parent = parent?.transform;
		go.transform.localPosition = new Vector3 (x, y, z);
		return go;
	}

	static Text Label (string name)
	{
		return Obj (name).AddComponent<Text> ();
	}

	// Home menu: the character walks in and stops at CheckStop.
	public static void Scene1 ()
	{
		PlayerControllerShowStart intro = Obj ("Player").AddComponent<PlayerControllerShowStart> ();
		intro.speed = 2;
		// The effect becomes a prefab, kept out of the scene; its clone, Effect(Clone), is what
		// the tests look for.
		intro.effect = Engine.Prefab (Obj ("Effect"));
		Obj ("Main Camera", 0, 2, -5).AddComponent<CameraFollow2> ();
		Obj ("CheckStop", 0, 0, 10);
		GameObject menu = Obj ("Menu");
		menu.AddComponent<MenuController> ();
		menu.AddComponent<PlayControllerBegin> ();
		menu.AddComponent<test> ();
	}

	// A piece of track along its own z, ending in a junction, with a coin spawner.
	static GameObject Piece (string name, GameObject coin)
	{
		// Children lie along the piece's z from StartPoint at 0 to the markers at 50; Turn,
		// checkcanturn and TurnCheck carry their names as tags so tag lookups find them.
		GameObject piece = Obj (name);
		Obj ("StartPoint", 0, 0, 0, piece);
		Obj ("Coins", 0, 1, 20, piece).AddComponent<InstanceCoin> ().SpawCoins = new[] { coin };
		Obj ("Turn", 0, 0, 40, piece, "Turn");
		Obj ("checkcanturn", 0, 0, 45, piece, "checkcanturn");
		Obj ("TurnCheck", 0, 0, 50, piece, "TurnCheck");
		Obj ("CheckEndLeft", -5, 0, 50, piece);
		Obj ("CheckEndRight", 5, 0, 50, piece);
		return piece;
	}

	// The run, in the order in which each Start finds what it looks up.
	public static void Luongruoi ()
	{
		Label ("Score").gameObject.AddComponent<Score> ();
		Label ("Road").gameObject.AddComponent<Road> ();

		// Tagged Player, and named as the object that Host's hit and bump commands use when no
		// second object is given.
		GameObject p = Obj ("Player", 0, 1, 0, null, "Player");
		p.AddComponent<SwipeScripts> ();
		PlayerTest player = p.AddComponent<PlayerTest> ();
		p.AddComponent<Rigidbody> ();
		p.AddComponent<Animator> ();
		p.AddComponent<AudioSource> ();
		p.AddComponent<BoxCollider> ();
		player.speedPlayer = 10;
		player.tgspeed = 5;
		player.khoangcachz = 6;
		player.khoangcachx = 6;
		// Each name must be a public field of PlayerTest, as GetField otherwise returns null and
		// SetValue throws; naming the clip after its field lets AudioSource show which one played.
		foreach (string clip in new[] { "coin", "trap", "trap2", "fall", "turn", "magnet" }) {
			typeof (PlayerTest).GetField (clip).SetValue (player, new AudioClip { name = clip });
		}
		Obj ("CheckCoinPlayer", 0, 0, 1, p);
		Obj ("MagnetCoin", 0, 0, 0, p).AddComponent<MagnetCoin> ();
		Obj ("Effect", 0, 0, 0, p);
		GameObject up = Obj ("up");
		up.AddComponent<Animator> ();
		up.AddComponent<ArrowController> ();
		Obj ("down").AddComponent<Animator> ();
		Obj ("Arrows").AddComponent<Animator> ();
		GameObject direct = Obj ("Direct");
		direct.AddComponent<FollowPlayer> ();
		// Lanes are 2 apart, and the tests see the player's x held between -2 and 2.
		Obj ("Left", -2, 0, 0, direct);
		Obj ("Center", 0, 0, 0, direct);
		Obj ("Right", 2, 0, 0, direct);
		Obj ("Main Camera", 0, 4, -6);

		GameObject panelKey = Obj ("PanelKey");
		// PanelShop and ScoreTotal are shared: the player and the menu are given the same objects.
		player.menuShop = Obj ("PanelShop");
		player.menuRight = Obj ("MenuRight");
		player.showScore = Label ("ScoreTotal");
		ResetController menu = Obj ("Menu").AddComponent<ResetController> ();
		menu.gameObject.AddComponent<AudioSource> ();
		menu.menuKey = panelKey;
		menu.menuShop = player.menuShop;
		menu.resum = Obj ("PanelResume");
		menu.OverKey = Obj ("PanelOver");
		menu.imageplay = Obj ("imageplay");
		menu.volume1 = Obj ("Volume1");
		menu.volume2 = Obj ("Volume2");
		menu.showRoad = Label ("BestRoad");
		menu.showLive = Label ("Live");
		menu.showLivemenu = Label ("LiveMenu");
		menu.ShowScoreKey = player.showScore;

		// Components are added after Prefab, so their Awake runs on the prefab itself; clones copy
		// speedRotate and SpeedRound field by field.
		GameObject coin = Engine.Prefab (Obj ("Coin", 0, 0, 0, null, "Coin"));
		coin.AddComponent<Coin> ().speedRotate = 2;
		coin.AddComponent<Round> ().SpeedRound = 1;
		// Five prefabs, Map0 to Map4; Piece builds each one in the scene, and Prefab then takes
		// its whole hierarchy out again.
		player.SpawMaps = Enumerable.Range (0, 5).Select (i => Engine.Prefab (Piece ("Map" + i, coin))).ToArray ();
		// Junction stays in the scene, so its Turn, checkcanturn and TurnCheck are the ones the
		// hit commands find by name.
		Piece ("Junction", coin);
		GameObject center = Obj ("TurnCenter", 0, 0, -30);
		// The range takes the first four, Map0 to Map3.
		center.AddComponent<CheckTurnCenter> ().SpawMaps = player.SpawMaps[..4];
		// Under TurnCenter at z -30, CheckEnd lands at world z 0 and Spaw at -20.
		Obj ("CheckEnd", 0, 0, 30, center, "CheckEnd");
		Obj ("Spaw", 0, 0, 10, center, "Spaw");
		Obj ("Magnets", 0, 1, 15).AddComponent<InstanMagnet> ().Magnet = new[] {
			Engine.Prefab (Obj ("Magnet", 0, 0, 0, null, "CheckMagnet")), Engine.Prefab (Obj ("Magnet", 0, 0, 0, null, "CheckMagnet")) };
		// One marker for each tag, named as its tag, so a hit or bump command can name it.
		foreach (string tag in new[] { "Trap", "Jump", "Trap2", "TrapRoof", "checkout", "ground", "showArrowUp", "showArrowDown" }) {
			Obj (tag, 0, 0, 30, null, tag);
		}
	}

	// The key shop: four packs, three slots to browse them, and the buy dialogs.
	public static void Shop ()
	{
		Text current = Label ("CurrentScore");
		Text soKey = Label ("SoKey");
		Obj ("dialog");
		Obj ("dialog2");
		Obj ("home").AddComponent<Animator> ();
		Obj ("ShowImage").AddComponent<Image> ();
		Text ten = Label ("Ten"), gia = Label ("Gia"), soluong = Label ("SoLuong");
		SumScore sum = Obj ("txtCoin").AddComponent<SumScore> ();
		sum.sumScore = current.gameObject;
		sum.Sokey = soKey;
		// Pack i+1 sells amounts[i] keys at prices[i]; for example, Pack2 is 3 keys at 90.
		int[] prices = { 100, 90, 80, 70 }, amounts = { 1, 3, 5, 10 };
		for (int i = 0; i < 4; i++) {
			GameObject pack = Obj ("Pack" + (i + 1), 0, 0, 0, null, "key");
			// The sprite takes the pack's name, so an Image's text shows which pack a slot holds.
			pack.AddComponent<Image> ().sprite = new Sprite { name = pack.name };
			KeyController key = pack.AddComponent<KeyController> ();
			key.id = i;
			key.ten = amounts[i] + " keys";
			key.gia = prices[i];
			key.soluong = amounts[i];
			key.ten1 = ten;
			key.gia1 = gia;
			key.soluong1 = soluong;
		}
		Obj ("GroupKey").AddComponent<GroupKeyController> ();
		for (int i = 1; i <= 3; i++) {
			Obj ("key" + i).AddComponent<Image> ();
		}
		Obj ("Menu").AddComponent<test> ();
	}
}
