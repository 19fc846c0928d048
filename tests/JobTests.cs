// One test a job (../shared/GAME.md), each through the example host as a user drives it.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class JobTests
{
	/// <summary>
	/// xUnit builds a new JobTests for each test, so each gets a new Host that resets the shared
	/// statics and starts in Scene1; the assembly attribute keeps tests from running at once on
	/// those statics.
	/// </summary>
	readonly Host host = new Host ();

	void Run (params string[] lines)
	{
		foreach (string line in lines) {
			host.Run (line);
		}
	}

	/// <summary>
	/// Unlike Host's lookup, this sees inactive objects and throws when the name is missing;
	/// prefabs are never found.
	/// </summary>
	static GameObject Find (string name) { return Engine.objects.First (o => o.name == name); }
	static T Get<T> (string name) { return Find (name).GetComponent<T> (); }
	static Vector3 Pos (string name) { return Find (name).transform.position; }
	static void Near (float expected, float actual, float tolerance = 0.2f) { Assert.InRange (actual, expected - tolerance, expected + tolerance); }

	// Scene1
	[Theory]
	[InlineData ("Play")]
	[InlineData ("PlayBegin")]
	[InlineData ("play")]
	public void MenuStartsARun (string button)
	{
		// Set to 0 first, so the assertion shows that only the lowercase play button puts time
		// back to 1.
		Time.timeScale = 0;
		// The click runs in Scene1's first frame, and the scene it asks for is loaded at that
		// frame's end.
		Run ("click Menu " + button);
		Assert.Equal ("luongruoi", host.scene);
		Assert.Equal (button == "play" ? 1 : 0, Time.timeScale);
	}

	[Fact]
	public void MenuOpensTheShop ()
	{
		Run ("click Menu Shop");
		Assert.Equal ("shop", host.scene);
	}

	[Fact]
	public void MenuQuits ()
	{
		Run ("click Menu Quit");
		Assert.True (host.ended);
	}

	[Fact]
	public void IntroWalksAndStopsAtCheckStop ()
	{
		// 60 frames are one second of game time; at speed 2 the player is near z 2, with the
		// camera still 5 behind as it started.
		Run ("frames 60");
		Near (2, Pos ("Player").z, 0.05f);
		Near (5, Pos ("Player").z - Pos ("Main Camera").z, 0.01f);
		Run ("hit CheckStop", "frames 10");
		Assert.Equal (0, Get<PlayerControllerShowStart> ("Player").speed);
		Assert.Equal (90, Host.Heading (Find ("Player")));
		Assert.True (Find ("Effect(Clone)").activeInHierarchy);
	}

	// luongruoi
	[Fact]
	public void RunningMovesCountsAndSpeedsUp ()
	{
		// One second at speed 10 puts the player and the distance near 10; the Road text shows the
		// whole part one frame later.
		Run ("click Menu play", "frames 60");
		Near (10, Pos ("Player").z);
		float road = Road.road;
		Near (10, road);
		Run ("frames 1");
		Assert.Equal (((int)road).ToString (), Get<Text> ("Road").text);
		Near (Pos ("Player").z - 6, Pos ("Main Camera").z);
		Near (Pos ("Player").z, Pos ("Direct").z);
		Run ("frames 300");
		// After six seconds in all, the forward speed has risen from 10 to 12.
		Near (12, Get<Rigidbody> ("Player").velocity.z, 0.01f);
	}

	[Fact]
	public void LaneChangesAreClampedAndBlockedInATurnZone ()
	{
		// Two presses from the centre reach x 2, not 4, as lanes stop at plus or minus 2.
		Run ("click Menu play", "key RightArrow", "key RightArrow");
		Assert.Equal (2, Pos ("Player").x);
		Run ("swipe -120 0");
		Assert.Equal (0, Pos ("Player").x);
		// Neither a canceled touch nor a 40-pixel swipe changes lane, where the 120-pixel one did.
		Run ("cancel", "swipe -40 0");
		Assert.Equal (0, Pos ("Player").x);
		Run ("key LeftArrow", "key LeftArrow");
		Assert.Equal (-2, Pos ("Player").x);
		Run ("hit checkcanturn", "key RightArrow");
		Assert.Equal (-2, Pos ("Player").x);
	}

	[Fact]
	public void JumpAndCrouch ()
	{
		Run ("click Menu play", "key UpArrow");
		Assert.Equal ("stateJump", Get<Animator> ("Player").trigger);
		Assert.Equal ("turn", Get<AudioSource> ("Player").lastClip.name);
		Run ("swipe 0 -120");
		Assert.Equal ("stateCouch", Get<Animator> ("Player").trigger);
	}

	[Theory]
	[InlineData ("LeftArrow", PLAYERSTATE.LEFT, 270, -5)]
	[InlineData ("RightArrow", PLAYERSTATE.RIGHT, 90, 5)]
	public void TurnAtAJunction (string key, PLAYERSTATE heading, double angle, float keptBranchX)
	{
		// Hitting the junction's Turn marks it VuaDiQua and brings in one cloned piece at once; 40
		// frames later two Map pieces stand, the right branch first in creation order.
		Run ("click Menu play", "hit Turn");
		Assert.Equal ("VuaDiQua", Find ("Junction").tag);
		Assert.Single (Engine.objects, o => o.name.EndsWith ("(Clone)") && o.transform.Find ("Turn") != null);
		Run ("frames 40");
		var branches = Engine.objects.Where (o => o.name.StartsWith ("Map")).ToList ();
		Assert.Equal (new[] { 5f, -5f }, branches.Select (b => b.transform.position.x));
		Assert.Equal (new[] { 90.0, 270.0 }, branches.Select (Host.Heading));
		// StartPoints off the pieces' centre lines, so that the two branches' lanes lie apart
		branches.ForEach (b => b.transform.Find ("StartPoint").localPosition = new Vector3 (1, 0, 0));
		// checkcanturn shows the turn arrows; the key then picks the branch and TurnCheck commits
		// it, leaving only that branch.
		Run ("hit checkcanturn");
		Assert.True (Find ("Arrows").activeInHierarchy);
		Run ("key " + key, "hit TurnCheck");
		Assert.Equal (heading, Get<PlayerTest> ("Player").playerState);
		Assert.Equal (angle, Host.Heading (Find ("Player")));
		Assert.Equal (angle, Host.Heading (Find ("Main Camera")));
		GameObject kept = Engine.objects.Single (o => o.name.StartsWith ("Map"));
		Assert.Equal (keptBranchX, kept.transform.position.x);
		Near (kept.transform.Find ("StartPoint").position.z, Pos ("Direct").z, 0.001f);
		float x = Pos ("Player").x;
		// 30 frames at speed 10 are half a second, 5 units along the new heading: +x for right, -x
		// for left.
		Run ("frames 30");
		Near (x + (keptBranchX > 0 ? 5 : -5), Pos ("Player").x);
	}

	[Fact]
	public void TrackPiecesComeAndGo ()
	{
		// CheckEnd takes both branches away; Spaw marks TurnCenter huyMap, and hitting it lays one
		// new piece at the origin and removes CheckEnd.
		Run ("click Menu play", "hit Turn", "frames 40", "hit CheckEnd");
		Assert.DoesNotContain (Engine.objects, o => o.name.StartsWith ("Map"));
		Run ("hit Spaw");
		Assert.Equal ("huyMap", Find ("TurnCenter").tag);
		Run ("hit TurnCenter");
		Assert.Equal (new Vector3 (0, 0, 0).ToString (), Engine.objects.Single (o => o.name.StartsWith ("Map")).transform.position.ToString ());
		Assert.DoesNotContain (Engine.objects, o => o.tag == "CheckEnd");
	}

	[Fact]
	public void ArrowHints ()
	{
		Run ("click Menu play", "hit showArrowUp", "hit showArrowDown");
		Assert.Equal ("up", Get<Animator> ("up").trigger);
		Assert.Equal ("down", Get<Animator> ("down").trigger);
		Assert.True (Find ("down").activeInHierarchy);
	}

	[Fact]
	public void CoinsSpinAndCount ()
	{
		Run ("click Menu play", "frames 2");
		Assert.NotEqual (0, Host.Heading (Find ("Coin(Clone)")));
		Run ("hit Coin(Clone)");
		Assert.Equal (1, Get<Score> ("Score").count);
		Assert.Equal ("1", Get<Text> ("Score").text);
		Assert.Equal ("coin", Get<AudioSource> ("Player").lastClip.name);
		Assert.DoesNotContain (Engine.objects, o => o.tag == "Coin");
	}

	[Fact]
	public void MagnetPullsCoinsForFourSeconds ()
	{
		Run ("click Menu play", "frames 2", "hit Magnet(Clone)");
		Assert.DoesNotContain (Engine.objects, o => o.tag == "CheckMagnet");
		Assert.Equal ("magnet", Get<AudioSource> ("Player").lastClip.name);
		Assert.True (Find ("Effect").activeInHierarchy);
		float gap = Pos ("Coin(Clone)").z - Pos ("CheckCoinPlayer").z;
		// A contact with MagnetCoin draws the coin at least 4 units nearer the player in half a
		// second.
		Run ("hit Coin(Clone) MagnetCoin", "frames 30");
		Assert.True (Pos ("Coin(Clone)").z - Pos ("CheckCoinPlayer").z < gap - 4);
		// 271 frames have passed since the magnet, about 4.5 seconds, past its four, so the magnet
		// and its effect are off.
		Run ("frames 240");
		Assert.False (Find ("MagnetCoin").activeInHierarchy);
		Assert.False (Find ("Effect").activeInHierarchy);
	}

	[Theory]
	[InlineData ("hit Trap")]
	[InlineData ("hit checkout")]
	[InlineData ("bump Jump")]
	[InlineData ("bump Trap2")]
	public void DeathSavesTheRunOnce (string death)
	{
		// The 5 saved plus the one coin gives the 6 expected after death.
		PlayerPrefs.SetInt ("score", 5);
		Run ("click Menu play", "frames 2", "hit Coin(Clone)", "frames 30", death);
		Assert.Equal (Vector3.zero.ToString (), Get<Rigidbody> ("Player").velocity.ToString ());
		Assert.True (Get<Animator> ("Player").bools["stateDie"]);
		Assert.False (Find ("PanelKey").activeInHierarchy);
		// 61 frames, just over a second, before the run is saved and the key panel shows.
		Run ("frames 61");
		Assert.Equal ((int)Road.road, PlayerPrefs.GetInt ("road"));
		Assert.Equal (6, PlayerPrefs.GetInt ("score"));
		Assert.Equal ("6", Get<Text> ("ScoreTotal").text);
		Assert.True (Find ("PanelKey").activeInHierarchy);
	}

	[Fact]
	public void ContinueWithAKey ()
	{
		PlayerPrefs.SetInt ("sokey", 1);
		// The first death is continued with the one key: it is spent, the coin count is kept and
		// the distance resumes from the saved road.
		Run ("click Menu play", "frames 2", "hit Coin(Clone)", "frames 60", "bump Jump", "frames 61", "click Menu OkKey", "frames 1");
		Assert.Equal (0, PlayerPrefs.GetInt ("sokey"));
		Assert.Equal (1, Get<Score> ("Score").count);
		Near (PlayerPrefs.GetInt ("road"), Road.road);
		Assert.False (Find ("PanelKey").activeInHierarchy);
		GameObject player = Find ("Player");
		// With no keys left, OkKey shows PanelOver and the player stays; CancelKey then swaps the
		// key panel for the shop panel.
		Run ("bump Jump", "frames 61", "click Menu OkKey");
		Assert.Contains (player, Engine.objects);
		Assert.True (Find ("PanelOver").activeInHierarchy);
		Run ("click Menu CancelKey");
		Assert.False (Find ("PanelKey").activeInHierarchy);
		Assert.True (Find ("PanelShop").activeInHierarchy);
	}

	[Fact]
	public void PauseAndResume ()
	{
		Run ("click Menu play", "frames 10", "click Menu pause");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Find ("PanelResume").activeInHierarchy);
		Vector3 at = Pos ("Player");
		// With timeScale 0 each frame's deltaTime is 0, so the body does not move.
		Run ("frames 30");
		Assert.Equal (at.ToString (), Pos ("Player").ToString ());
		Run ("click Menu Resum");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Find ("PanelResume").activeInHierarchy);
		Run ("click Menu pause", "click Menu play");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Find ("imageplay").activeInHierarchy);
	}

	[Theory]
	[InlineData ("ResetApp", "luongruoi")]
	[InlineData ("home", "Scene1")]
	[InlineData ("shop", "shop")]
	[InlineData ("playShop", "luongruoi")]
	[InlineData ("Quit", "luongruoi")]
	public void RunMenuNavigates (string button, string scene)
	{
		Run ("click Menu play", "click Menu pause");
		GameObject player = Find ("Player");
		// Each button navigates and restores time; Quit instead ends the host in that frame,
		// before any load, so the paused scene, its player and timeScale 0 remain.
		Run ("click Menu " + button);
		Assert.Equal (scene, host.scene);
		Assert.Equal (button == "Quit", host.ended);
		Assert.Equal (button == "Quit" ? 0 : 1, Time.timeScale);
		Assert.Equal (button == "Quit", Engine.objects.Contains (player));
	}

	[Fact]
	public void VolumeButtons ()
	{
		Run ("click Menu play", "click Menu Volume1");
		Assert.False (Get<AudioSource> ("Menu").isPlaying);
		Assert.False (Find ("Volume1").activeInHierarchy);
		Assert.True (Find ("Volume2").activeInHierarchy);
		Run ("click Menu Volume2");
		Assert.True (Get<AudioSource> ("Menu").isPlaying);
		Assert.True (Find ("Volume1").activeInHierarchy);
	}

	[Fact]
	public void BestDistanceIsKept ()
	{
		// Two seconds at about 10 a second give near 20, saved as roads by the time ResetApp
		// reloads; the new scene shows it, and 60 more frames leave it as is.
		Run ("click Menu play", "frames 120", "click Menu ResetApp");
		int best = PlayerPrefs.GetInt ("roads");
		Near (20, best, 1);
		Run ("frames 60");
		Assert.Equal (best, PlayerPrefs.GetInt ("roads"));
		Assert.Equal (best.ToString (), Get<Text> ("BestRoad").text);
	}

	// shop
	static string[] Slots () { return new[] { "key1", "key2", "key3" }.Select (k => Get<Image> (k).sprite.name).ToArray (); }

	[Fact]
	public void BrowseKeyPacks ()
	{
		// Next shifts the three slots one pack on and wraps round to Pack1; Back shifts them back.
		Run ("click Menu Shop", "click GroupKey Next");
		Assert.Equal (new[] { "Pack2", "Pack3", "Pack4" }, Slots ());
		Run ("click GroupKey Next");
		Assert.Equal (new[] { "Pack3", "Pack4", "Pack1" }, Slots ());
		Run ("click GroupKey Back");
		Assert.Equal (new[] { "Pack2", "Pack3", "Pack4" }, Slots ());
	}

	[Fact]
	public void SelectAKeyPack ()
	{
		// Selecting Pack2 copies its image, name, price and amount to the shop's labels, its price
		// to SumScore and its amount to slg.
		Run ("click Menu Shop", "click Pack2 ClickKey");
		Assert.Equal ("Pack2", Get<Image> ("ShowImage").sprite.name);
		Assert.Equal (new[] { "3 keys", "90", "3" }, new[] { "Ten", "Gia", "SoLuong" }.Select (l => Get<Text> (l).text));
		Assert.Equal (90, Get<SumScore> ("txtCoin").currentPrice);
		Assert.Equal (3, PlayerPrefs.GetInt ("slg"));
	}

	[Theory]
	[InlineData (270, 0, 3, "dialog2")]
	[InlineData (269, 269, 0, "dialog")]
	public void BuyKeys (int score, int scoreAfter, int keysAfter, string dialog)
	{
		// 270 is the pack's 3 keys at 90 each, so the purchase leaves nothing; 269 falls short and
		// nothing changes. Either way a dialog shows and home's animator is told statePlay.
		PlayerPrefs.SetInt ("score", score);
		Run ("click Menu Shop", "click Pack2 ClickKey", "click txtCoin BuyKey");
		Assert.Equal (scoreAfter, PlayerPrefs.GetInt ("score"));
		Assert.Equal (keysAfter, PlayerPrefs.GetInt ("sokey"));
		Assert.Equal (keysAfter.ToString (), Get<Text> ("SoKey").text);
		Assert.Equal (scoreAfter.ToString (), Get<Text> ("CurrentScore").text);
		Assert.True (Find (dialog).activeInHierarchy);
		Assert.Equal ("statePlay", Get<Animator> ("home").trigger);
	}
}
