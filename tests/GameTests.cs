using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the scripts through the engine stand-in as the game joins them: a scene is built, frames
/// step, and taps, keys and bullets come in.
/// </summary>
public class GameTests {
	readonly StringWriter output = new StringWriter();
	Transform player;

	public GameTests() {
		Console.SetOut(output);
		// Seventeen scenes named level0 to level16, except index 15, which is named manue. A load
		// by the name manue therefore lands on index 15.
		Host.levels = Enumerable.Range(0, 17).Select(i => i == 15 ? "manue" : "level" + i).ToArray();
	}

	/// <summary>
	/// Loads the level with the scene that build makes; a level loaded later is empty.
	/// </summary>
	static void Open(int level, Action build) {
		// The build runs for the first load only and is then swapped for a no-op. Any level that a
		// tap later loads comes up empty instead of being rebuilt.
		Host.loader = i => { build(); build = () => { }; };
		Host.Load(level);
		// One frame runs Start and the first OnGUI, so the draw log is filled before the test
		// looks.
		Host.Step(0.1f);
	}

	static void Tap(float x, float y) {
		Host.Tap(x, y);
		Host.Step(0.1f);
	}

	static bool Drawn(string what) {
		// Each draw log line ends with the text or texture name it showed, so matching the line's
		// end finds a drawn item by that name.
		return Host.drawLog.Any(d => d.EndsWith(" " + what));
	}

	static GameObject Put(string name, string tag, float z) {
		GameObject o = new GameObject(name);
		o.tag = tag;
		o.transform.position = new Vector3(0, 0, z);
		return o;
	}

	/// <summary>
	/// A hunting level's HUD, player, joystick and gun, with the animal choice given.
	/// </summary>
	gui_script Level(string animal) {
		// The choice is stored before the HUD is added, so it is in place whether the scripts read
		// it in Awake, which AddComponent calls, or in Start.
		PlayerPrefs.SetString("animaltyoe", animal);
		GameObject hud = new GameObject("HUD");
		gui_script gui = hud.AddComponent<gui_script>();
		hud.AddComponent<AudioSource>().Play();
		// Only the twelve health bands get named textures. The HUD's other texture fields stay
		// unset here.
		foreach (string band in new[] { "h01", "h02", "h03", "h04", "h05", "h06", "h07", "h08", "h09", "h10", "h11", "h12" })
			typeof(gui_script).GetField(band).SetValue(gui, new Texture2D { name = band });
		player = new GameObject("Player").transform;
		player.gameObject.AddComponent<AudioSource>();
		Put("Joystick", "joyestack", 0);
		Put("Gun", "gun", 0);
		return gui;
	}

	T Animal<T>(string tag, float z) where T : MonoBehaviour, new() {
		GameObject animal = Put(typeof(T).Name, tag, z);
		animal.AddComponent<Animation>();
		T script = animal.AddComponent<T>();
		typeof(T).GetField("Target").SetValue(script, player);
		// Set after Awake has already run and before the Start of the next Step.
		typeof(T).GetField("DistBull").SetValue(script, 100);
		return script;
	}

	static void Hit(Component animal) {
		// The bullet is placed at the animal's z and the collision is sent directly. It is removed
		// at the end of the single frame stepped here.
		GameObject bullet = Put("Bullet", "Bullet", animal.transform.position.z);
		animal.gameObject.SendMessage("OnCollisionEnter", new Collision(bullet.transform));
		GameObject.Destroy(bullet);
		Host.Step(0.1f);
	}

	[Fact]
	public void TitleMenuPlaysShowsHelpSwitchesSoundAndAsksBeforeQuitting() {
		live_manue.IsSound = true;
		AudioSource music = null;
		Open(0, () => { GameObject menu = new GameObject("Menu"); menu.AddComponent<live_manue>(); music = menu.AddComponent<AudioSource>(); music.Play(); });
		Assert.True(Drawn("menu_Play_N") && Drawn("music_on"));
		Tap(100, 330);
		Assert.True(Drawn("Help") && !Drawn("menu_Play_N"));
		Tap(700, 20);
		Assert.True(Drawn("menu_Play_N"));
		Tap(100, 400);
		Assert.False(live_manue.IsSound);
		Assert.False(music.isPlaying);
		// The key counts as down for the next frame only, because Step resets it to None.
		Host.Press(KeyCode.Escape);
		Host.Step(0.1f);
		Assert.True(Drawn("dialog_frame"));
		Tap(260, 320);
		Assert.Contains("Quit", output.ToString());
		Tap(540, 320);
		Assert.True(Drawn("menu_Play_N"));
		Tap(100, 260);
		Assert.Equal("manue", Application.loadedLevelName);
		live_manue.IsSound = true;
	}

	[Fact]
	public void StartScreenShowsAdsCopiesHighScoreAndFollowsTheSoundSwitch() {
		play.add = 0;
		live_manue.IsSound = true;
		PlayerPrefs.SetInt("high_score", 42);
		AudioSource music = null;
		Action start = () => {
			GameObject o = new GameObject("Start");
			play screen = o.AddComponent<play>();
			music = o.AddComponent<AudioSource>();
			screen.playbuttonO = new Texture2D { name = "playbuttonO" };
		};
		Open(15, start);
		Assert.Contains("AdMob: banner shown", output.ToString());
		Assert.Contains("LeadBolt: interstitial shown", output.ToString());
		Assert.True(music.isPlaying);
		live_manue.IsSound = false;
		Host.Step(0.1f);
		Assert.False(music.isPlaying);
		// The test expects this tap to load index 14, which the one-shot loader leaves empty. The
		// start screen is therefore built again before the next tap.
		Tap(690, 100);
		Assert.Equal(14, Application.loadedLevel);
		Open(15, start);
		Tap(200, 300);
		Assert.Equal(42, score.hsc);
		Assert.Equal(1, Application.loadedLevel);
		live_manue.IsSound = true;
	}

	[Fact]
	public void LevelKeepsTheChosenAnimalsAndShowsTimeAndTarget() {
		Open(3, () => { Level("elephant"); Put("Elephant", "EL1", 60); Put("Lion", "lion", 60); Put("Stag", "stag", 60); Put("Wolf", "wolf", 60); });
		Assert.Equal(new[] { "Elephant" }, Host.objects.Where(o => o.activeSelf && o.tag != "Untagged" && o.tag != "joyestack" && o.tag != "gun").Select(o => o.name));
		Assert.True(Drawn("Time : 02:38") && Drawn("Target : 0/5"));
	}

	[Fact]
	public void TimeOverShowsTheFailedFrameAndHidesAnimalsJoystickAndGun() {
		Open(3, () => { Level("elephant"); Put("Elephant", "EL1", 60); });
		// One 160-second frame runs out the clock, and a second frame is stepped before the failed
		// frame is checked.
		Host.Step(160);
		Host.Step(0.1f);
		Assert.True(Drawn("failed-frame"));
		Assert.DoesNotContain(Host.objects, o => o.activeSelf && o.tag != "Untagged");
	}

	[Fact]
	public void ReachingTheTargetUnlocksTheNextLevelWhoseButtonLoadsIt() {
		Open(3, () => Level("elephant"));
		// The score is set straight to the target of 5 rather than earned by hits.
		gui_script.currentscore = 5;
		Host.Step(0.1f);
		Host.Step(0.1f);
		Assert.True(Drawn("level-cmplted-frame"));
		Assert.Equal(4, PlayerPrefs.GetInt("ElephantLockedLevel4"));
		Tap(575, 270);
		Assert.Equal(4, Application.loadedLevel);
		// Exactly one console line comes from the Heyzap call.
		Assert.Single(output.ToString().Split('\n'), l => l.StartsWith("Heyzap"));
	}

	[Fact]
	public void NoHealthLeftShowsTheFailedFrameAndSetsGameOver() {
		PlayerPrefs.SetInt("GameOver", 0);
		Open(3, () => Level("elephant"));
		gui_script.HEALTH = 0;
		Host.Step(0.1f);
		Assert.True(Drawn("h12"));
		Host.Step(0.1f);
		Assert.True(Drawn("failed-frame"));
		Assert.Equal(1, PlayerPrefs.GetInt("GameOver"));
	}

	[Fact]
	public void ElephantChargesAtANearShotDiesOnTheSecondHitAndWoundsUpClose() {
		elephantscript elephant = null;
		Open(3, () => { Level("elephant"); elephant = Animal<elephantscript>("EL1", 60); });
		// A bullet lies 5 units short of the elephant for two 1-second frames. The elephant then
		// has to have moved toward the player at z 0.
		GameObject bullet = Put("Bullet", "Bullet", 55);
		Host.Step(1);
		GameObject.Destroy(bullet);
		Host.Step(1);
		Assert.True(elephant.transform.position.z < 60);
		Hit(elephant);
		Hit(elephant);
		Assert.Equal(1, gui_script.currentscore);
		// After the second hit the elephant's script is gone from its object. The object itself
		// has left the scene by the end of a further 2-second frame.
		Assert.Null(elephant.gameObject.GetComponent(typeof(elephantscript)));
		Host.Step(2);
		Assert.DoesNotContain(elephant.gameObject, Host.objects);

		// Second scene: an elephant 3 units from the player costs 5 health on the second
		// 0.15-second frame and nothing on the third.
		Open(3, () => { Level("elephant"); Animal<elephantscript>("EL1", 3); });
		Host.Step(0.15f);
		Assert.Equal(120, gui_script.HEALTH);
		Host.Step(0.15f);
		Assert.Equal(115, gui_script.HEALTH);
		Host.Step(0.15f);
		Assert.Equal(115, gui_script.HEALTH);
	}

	[Fact]
	public void LionDiesOnTheSecondHit() {
		Loinscript lion = null;
		Open(3, () => { Level("loin"); lion = Animal<Loinscript>("lion", 60); });
		Hit(lion);
		Assert.Equal(0, gui_script.currentscore);
		Hit(lion);
		Assert.Equal(1, gui_script.currentscore);
		Assert.Null(lion.gameObject.GetComponent(typeof(Loinscript)));
	}

	[Fact]
	public void DinosaurCountsOnlyOnTheFourthHitAndThenStopsWounding() {
		dianasor_script dinosaur = null;
		Open(3, () => { Level("elephant"); dinosaur = Animal<dianasor_script>("Untagged", 3); });
		Hit(dinosaur);
		Hit(dinosaur);
		Hit(dinosaur);
		Assert.Equal(0, gui_script.currentscore);
		Hit(dinosaur);
		Assert.Equal(1, gui_script.currentscore);
		int health = gui_script.HEALTH;
		// A whole second after the dinosaur counts, the health has not moved.
		Host.Step(1);
		Assert.Equal(health, gui_script.HEALTH);
	}

	[Fact]
	public void WaterTileHandsItselfAndTheCameraToItsParentsWater() {
		Open(16, () => {
			new GameObject("Main Camera").AddComponent<Camera>();
			GameObject lake = new GameObject("Lake");
			lake.AddComponent<PlanarReflection>();
			lake.AddComponent<WaterBase>();
			GameObject tile = new GameObject("Tile");
			tile.transform.parent = lake.transform;
			tile.AddComponent<WaterTile>();
		});
		Assert.Contains("PlanarReflection: Tile rendered by Main Camera", output.ToString());
		Assert.Contains("WaterBase: Tile rendered by Main Camera", output.ToString());
	}

	[Fact]
	public void PauseStopsTheClockAndResumeAddsThePause() {
		gui_script gui = null;
		Open(3, () => gui = Level("elephant"));
		// Pause is tapped after 1 second of play, and a 10-second frame passes while paused. The
		// test expects resume to leave timeDuration at 170 and the label at 02:37.
		Host.Step(0.9f);
		Tap(750, 70);
		Host.Step(10);
		Assert.True(Drawn("pause-menu-frame"));
		Tap(575, 270);
		Assert.Equal(170, gui.timeDuration);
		Assert.True(Drawn("Time : 02:37"));
	}

	[Fact]
	public void TimerFormatGivesMinutesAndSecondsAndScalesFontsToTheScreen() {
		Assert.Equal("02:39", TimerFormat.FormatTime(159));
		Assert.Equal("00:05", TimerFormat.FormatTime(5));
		Assert.Equal(22, TimerFormat.getFontSize(22));
		// At width 800, 22 * 100 / 800 is 2.75 percent, which gives 22. At 1600 it gives 44. Width
		// is static, so it is set back to 800.
		Screen.width = 1600;
		Assert.Equal(44, TimerFormat.getFontSize(22));
		Screen.width = 800;
	}

	[Theory]
	[InlineData(115, "h01")]
	[InlineData(55, "h07")]
	[InlineData(11, "h11")]
	public void HealthBarDrawsTheBandOfTheHealth(int health, string band) {
		Open(3, () => Level("elephant"));
		gui_script.HEALTH = health;
		Host.Step(0.1f);
		Assert.True(Drawn(band));
		// Exactly one draw log line names a band, so only the band for the current health is
		// drawn.
		Assert.Single(Host.drawLog, d => d.Contains(" h"));
	}

	[Fact]
	public void RestartReloadsTheSameLevel() {
		Open(3, () => Level("elephant"));
		Host.Step(160);
		Host.Step(0.1f);
		// Output is cleared so that the load print is the only line left after the restart tap.
		output.GetStringBuilder().Clear();
		Tap(500, 240);
		Assert.Equal("LoadLevel 3 level3", output.ToString().Trim());
	}
}
