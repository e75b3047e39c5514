/*
 * Drives each of the game's jobs through Host commands, then checks the scene, scales, positions,
 * sprites, sounds, URLs and GameManager picks that result. xUnit makes a new instance for every
 * test, so each test builds a fresh Host that rereads scenes.txt and rehooks scene filling, and
 * its constructor first destroys every live object. Engine, DOTween and GameManager keep static
 * state, so the tests run one at a time. Cue adds paused tweens under the ids that the scripts
 * play. The played list shows which of those tweens ran, and in what order.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// One test for each job of the game, each through the scripts of src/ in the scenes that the
/// example host fills, with the rules those jobs rest on checked on the way.
/// </summary>
public class JobTests {
	/// <summary>
	/// Built before the constructor body runs; building it resets Engine.Scenes and
	/// Engine.FillScene for this test.
	/// </summary>
	readonly Host host = new Host ();
	/// <summary>
	/// Ids of cued tweens, in the order their completions ran.
	/// </summary>
	readonly List<string> played = new List<string> ();

	/// <summary>
	/// Kept objects are destroyed too, so nothing carried across loads survives into the next test;
	/// as they are marked destroyed, their coroutines and tweens drop out on the next frame.
	/// </summary>
	public JobTests () {
		foreach (var g in Engine.Objects.ToList ()) Object.Destroy (g);
	}

	void Run (params string[] commands) {
		foreach (var c in commands) host.Run (c);
	}

	/// <summary>Stands in for the scene's animations with these ids: paused tweens that note when they play.</summary>
	void Cue (params string[] ids) {
		// A zero-length move with no delay completes on the first tween step after DOTween.Play
		// unpauses it, adding its id once; a finished tween is removed, and the next scene load
		// destroys the cue object, so an id must be cued again after either to record another
		// play.
		foreach (var id in ids) new GameObject ("cue").transform.DOMoveX (0, 0).SetId (id).Pause ().OnComplete (() => played.Add (id));
	}

	static string Scene => Engine.Scenes[Application.loadedLevel];
	static GameObject Find (string name) => GameObject.Find (name);
	static float Scale (string name) => Find (name).transform.localScale.x;
	/// <summary>
	/// Throws when sp or mg is not an active object, which is why the finished-box test checks sp
	/// first.
	/// </summary>
	static bool Sparkles => Find ("sp").GetComponent<ParticleSystem> ().isPlaying && Find ("mg").GetComponent<AudioSource> ().isPlaying;
	static string[] Sprites (params string[] names) => names.Select (n => Find (n).GetComponent<tk2dSprite> ().CurrentSprite.name).ToArray ();

	/// <summary>
	/// Commands move in frames of 1/60 s, so the scene must be unchanged 54 frames after the tap
	/// and changed 12 frames later, which pins the load to about 0.9 to 1.1 s after the tap.
	/// </summary>
	void NextLoads (string scene) {
		string before = Scene;
		Run ("tap next");
		Assert.True (Find ("np").GetComponent<ParticleSystem> ().isPlaying);
		Run ("wait 0.9");
		Assert.Equal (before, Scene);
		Run ("wait 0.2");
		Assert.Equal (scene, Scene);
	}

	/// <summary>The two-tap shaping: the first tap takes both to 0.8, the second finishes and sends the hand off.</summary>
	void Shape (string hand, string shrinks, string grows) {
		Run ("tap " + hand, "wait 0.6");
		Assert.Equal ((0.8f, 0.8f), (Scale (shrinks), Scale (grows)));
		Run ("tap " + hand, "wait 1.6");
		Assert.Equal ((0f, 1f), (Scale (shrinks), Scale (grows)));
		Assert.Equal (-10, Find (hand).transform.position.y);
	}

	[Fact]
	public void MusicStartsInMainMenuAndPlayGoesOnToSelectionWithIt () {
		// The tap's frame performs the load and Frame adds one more, so selection is already
		// current; BGS must still be found there, playing at half volume.
		Run ("load MainMenu", "tap play");
		Assert.Equal ("selection", Scene);
		var music = Find ("BGS").GetComponent<AudioSource> ();
		Assert.True (music.isPlaying);
		Assert.Equal (0.5f, music.volume);
	}

	[Fact]
	public void EyesBlinkEveryHalfSecond () {
		Run ("load MainMenu");
		var eyes = Find ("eyes");
		// The load's two frames come first; then the eyes must still be on after 24 more frames,
		// off after 12 more, and on again 30 frames later.
		Run ("wait 0.4");
		Assert.True (eyes.activeSelf);
		Run ("wait 0.2");
		Assert.False (eyes.activeSelf);
		Run ("wait 0.5");
		Assert.True (eyes.activeSelf);
	}

	[Fact]
	public void MenuButtonsOpenTheirPages () {
		Run ("load MainMenu", "tap moregames");
		// OpenedURL holds only the last URL, so each tap is checked right after it.
		Assert.Contains ("/store/apps/dev", Engine.OpenedURL);
		Run ("tap privicy");
		Assert.Contains ("privacy_policy", Engine.OpenedURL);
	}

	[Fact]
	public void EachDishLoadsItsScene () {
		foreach (var (dish, scene) in new[] { ("meatballs", "meatballs"), ("noodls", "noodlecookin"), ("rice", "rice") }) {
			Run ("load MainMenu", "tap play", "tap " + dish);
			Assert.Equal (scene, Scene);
		}
	}

	[Fact]
	public void BackKeyGoesToThePreviousSceneButFromRiceAndNoodleCookingToSelection () {
		// Scene 0 and frying are skipped; rice and noodlecookin must go back to index 1, and every
		// other scene to the one before it.
		for (int level = 1; level < Engine.Scenes.Length; level++) {
			if (Engine.Scenes[level] == "frying") continue;
			int previous = Engine.Scenes[level] is "rice" or "noodlecookin" ? 1 : level - 1;
			Run ("load " + Engine.Scenes[level], "back");
			Assert.Equal (previous, Application.loadedLevel);
			// A key held for a few frames still goes back only once.
			Run ("load " + Engine.Scenes[level]);
			// Escape enters pressed only on going from up to down, and pressed is cleared after
			// the first frame, so the later frames of the wait see it held but not pressed.
			Engine.Hold (KeyCode.Escape, true);
			Run ("wait 0.1");
			Engine.Hold (KeyCode.Escape, false);
			Assert.Equal (previous, Application.loadedLevel);
		}
	}

	[Fact]
	public void PlateCooksTheOnionOnce () {
		Run ("load meatballs");
		Cue ("1", "5", "2");
		Run ("tap plate");
		// A second cue for 1 would record any replay, so the expected list shows that the second
		// plate tap plays nothing.
		Cue ("1");
		Run ("tap plate", "wait 6.5");
		Assert.Equal (new[] { "1", "5", "2" }, played);
		Assert.Equal ((0f, 1f), (Scale ("onion"), Scale ("onl")));
		Assert.True (Sparkles);
	}

	[Fact]
	public void Plate1CooksTheMeatAndHandsOverSaltPaperAndSpoon () {
		Run ("load meatballs");
		Cue ("12");
		Run ("tap plate1", "wait 9");
		Assert.Equal ((0f, 1f, 1f), (Scale ("meat"), Scale ("mel"), Scale ("salf")));
		Assert.Equal (6, Find ("plate1").transform.position.x);
		Assert.NotNull (Find ("salt").GetComponent<Drag> ());
		Run ("tap paperdrage", "tap spondrage");
		Assert.NotNull (Find ("paper").GetComponent<Drag> ());
		Assert.Equal (new[] { "12" }, played);
		NextLoads ("molding");
	}

	[Fact]
	public void PaperFollowsThePointerOnlyOnceItIsDraggable () {
		Run ("load meatballs");
		var paper = Find ("paper").transform;
		// z is set to 5 so the drag can show that z stays while x and y follow the pointer.
		paper.position = new Vector3 (0, 0, 5);
		Run ("drag paper 3 4");
		// Without a Drag component, OnMouseDrag has no receiver and the paper stays put.
		Assert.Equal (0, paper.position.x);
		Run ("tap paperdrage", "drag paper 3 4");
		Assert.Equal ((3f, 4f, 5f), (paper.position.x, paper.position.y, paper.position.z));
	}

	[Fact]
	public void HandsShapeTheMeatInTwoTapsAndThenSendNothing () {
		Run ("load molding", "tap pf", "tap modf");
		Assert.Equal ((1f, 1f), (Scale ("fp"), Scale ("modf")));
		Cue ("1", "3");
		Run ("tap plate", "tap plate1");
		// Both plate rounds are cued, yet only one 1 and one 3 are expected, so the second round
		// plays nothing.
		Cue ("1", "3");
		Run ("tap plate", "tap plate1");
		Shape ("hand", "meat", "metl");
		Assert.Null (Find ("fp"));
		Assert.True (Sparkles);
		Shape ("hand2", "metl", "kity");
		// With 8 and 13 cued, further hand taps must play no animation.
		Cue ("8", "13");
		Run ("tap hand", "tap hand2");
		Assert.Equal (new[] { "1", "3" }, played);
		NextLoads ("frying");
	}

	[Fact]
	public void NoodleCookingShowsThePan () {
		Run ("load noodlecookin", "tap pann");
		Assert.Equal (1, Scale ("pann"));
		NextLoads ("noodmolding");
	}

	[Fact]
	public void HandsShapeTheNoodlesInTwoTaps () {
		Run ("load noodmolding", "tap pa1", "tap hdf");
		Assert.Equal ((1f, 1f), (Scale ("nf"), Scale ("hd")));
		Shape ("hand", "noodi", "nkity");
		Assert.Null (Find ("hd"));
		Shape ("hand2", "metl", "kity");
		NextLoads ("nooddecoration");
	}

	[Fact]
	public void FacePartsAreShownAndStoredAndTheNextStepWaitsForAllFour () {
		var m = GameManager.Instance;
		foreach (var (scene, next) in new[] { ("nooddecoration", "noodlbox1"), ("ricedecoration", "ricebox1") }) {
			m.clip_g = m.eye_g = m.nos_g = m.mosh_g = "old";
			Run ("load " + scene);
			// Loading the decoration scene must reset all four picks to null.
			Assert.Equal (new string[4], new[] { m.clip_g, m.eye_g, m.nos_g, m.mosh_g });
			played.Clear ();
			Cue ("8");
			Run ("pick clip_cg clip2", "pick eye_cg eye3", "pick nose_cg nose1");
			// After three picks, 8 must still be paused; only the fourth pick starts it.
			Assert.Empty (played);
			Run ("pick mosh_cg mouth4");
			Assert.Equal (new[] { "8" }, played);
			var picked = new[] { "clip2", "eye3", "nose1", "mouth4" };
			Assert.Equal (picked, Sprites ("clp", "eye", "nose", "mosh"));
			Assert.Equal (picked, new[] { m.clip_g, m.eye_g, m.nos_g, m.mosh_g });
			Assert.All (new[] { "clp", "eye", "nose", "mosh" }, part => Assert.Equal (1, Scale (part)));
			var panel = Find ("P").GetComponent<ScrollRect> ();
			Run ("tap panalscoral", "wait 1.5");
			// Partway through the scroll, the horizontal position is only checked to lie near 0.5.
			Assert.InRange (panel.horizontalNormalizedPosition, 0.45f, 0.55f);
			Run ("wait 1.1");
			Assert.Equal ((1f, 1f), (panel.horizontalNormalizedPosition, panel.verticalNormalizedPosition));
			Run ("tap ssp");
			Assert.True (Sparkles);
			NextLoads (next);
		}
	}

	[Fact]
	public void BoxAndLidAreShownAndStoredAndTheNextStepWaitsForABox () {
		var m = GameManager.Instance;
		foreach (var (scene, next) in new[] { ("noodlbox1", "noodboxeat"), ("ricebox1", "riceboxeat") }) {
			m.box_g = m.open_g = "old";
			Run ("load " + scene);
			Assert.Equal (((string) null, (string) null), (m.box_g, m.open_g));
			played.Clear ();
			Cue ("8");
			Run ("pick open_cg lid2");
			// A lid alone must not start 8; the box pick does.
			Assert.Empty (played);
			Run ("pick box_cg box3");
			Assert.Equal (new[] { "8" }, played);
			Assert.Equal (new[] { "box3", "lid2" }, Sprites ("box", "op"));
			Assert.Equal (("box3", "lid2"), (m.box_g, m.open_g));
			Assert.Equal ((1f, 1f), (Scale ("box"), Scale ("op")));
			Run ("wait 2.6");
			var panel = Find ("P").GetComponent<ScrollRect> ();
			Assert.Equal ((1f, 1f), (panel.horizontalNormalizedPosition, panel.verticalNormalizedPosition));
			NextLoads (next);
		}
	}

	[Fact]
	public void FinishedBoxShowsThePickedPartsAndOpensOnce () {
		var m = GameManager.Instance;
		foreach (var (scene, box, sparkles) in new[] { ("noodboxeat", "box1", true), ("riceboxeat", "box", true), ("lunchboxeat", "box", false) }) {
			(m.box_g, m.open_g, m.clip_g, m.eye_g, m.nos_g, m.mosh_g) = ("box3", null, "clip2", "eye3", "nose1", "mouth4");
			Run ("load " + scene);
			// op keeps the sprite that Fill named after it, though open_g is null.
			Assert.Equal (new[] { "box3", "op", "clip2", "eye3", "nose1", "mouth4" }, Sprites (box, "op", "clp", "eye", "nose", "mosh"));
			Run ("tap " + box);
			Assert.Equal ((1f, 1f), (Scale ("op"), Scale ("kity1")));
			// Sparkles is read only when sp exists; lunchboxeat must show none.
			Assert.Equal (sparkles, Find ("sp") != null && Sparkles);
			// The lid is closed by hand, so the second tap can show that the box opens only once.
			Find ("op").transform.localScale = new Vector3 (0, 0, 0);
			Run ("tap " + box);
			Assert.Equal (0, Scale ("op"));
			Run ("tap ratebtn");
			Assert.Contains ("/store/apps/details", Engine.OpenedURL);
			Run ("tap homebtn");
			Assert.Equal ("MainMenu", Scene);
			Run ("load " + scene, "tap replaybtn");
			Assert.Equal ("MainMenu", Scene);
		}
	}

	[Fact]
	public void PlateCooksTheRiceAndHandsOverSaltPaperAndSpoon () {
		Run ("load rice");
		Cue ("1", "12");
		Run ("tap plate", "wait 7.5");
		Assert.Equal ((0f, 1f, 1f), (Scale ("r"), Scale ("rl"), Scale ("rf")));
		Assert.True (Sparkles);
		Assert.NotNull (Find ("salt").GetComponent<Drag> ());
		Run ("tap paperdrage", "tap spondrage");
		Assert.NotNull (Find ("paper").GetComponent<Drag> ());
		// Both cues must play, 1 before 12.
		Assert.Equal (new[] { "1", "12" }, played);
		NextLoads ("ricemolding");
	}

	[Fact]
	public void HandsShapeTheRiceInTwoTapsWithSparkle () {
		Run ("load ricemolding", "tap bof", "tap bof1", "tap hd1");
		Assert.Equal ((1f, 1f, 1f), (Scale ("bf"), Scale ("bf1"), Scale ("hd1")));
		Shape ("hand", "ricep1", "ricl");
		Assert.Null (Find ("hd1"));
		Assert.True (Sparkles);
		Shape ("hand2", "ricl", "rik");
		NextLoads ("ricedecoration");
	}
}
