/*
 * xUnit tests that build the game scene through the Play base class, drive it frame by frame, and
 * assert on static game state, PlayerPrefs, tags and clone names. Most tests start from Game or
 * QuietGame, place prefabs with Spawn or Enemy, then advance time with Engine.Step at 1/30 s or
 * with Run and give input with Tap. Many checks read and write statics such as
 * scoreDisplayer.score, player.health and GameController.countEnemy directly. Enemies are picked
 * by index into the controller's objects array, so the slot numbers tie these tests to that
 * array's order.
 */
using System;
using System.IO;
using System.Linq;
using Spine.Unity;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Jobs 1 to 10 of the game scene, run by the engine stand-in's frames.</summary>
public class GameTests : Play
{
	/// <summary>
	/// Scenes.hero is read on every access, so after a scene reload this gives the new hero's
	/// transform rather than a stale one.
	/// </summary>
	static Transform Hero { get { return Scenes.hero.transform; } }

	/// <summary>The game scene with GameController switched off, so nothing spawns by itself.</summary>
	static void QuietGame()
	{
		Game();
		// The whole object is deactivated rather than the script disabled, so SetActive also stops
		// any coroutines it started, through Engine.StopCoroutines.
		Scenes.controller.gameObject.SetActive(false);
	}

	static GameObject Spawn(GameObject prefab, Vector3 position)
	{
		// The prefab's own rotation is kept so only the position varies; the clone's name gains
		// "(Clone)", which later Find calls rely on.
		return (GameObject)Object.Instantiate(prefab, position, prefab.transform.rotation);
	}

	static GameObject Enemy(int slot, Vector3 position, bool marked = true)
	{
		// The slot indexes the controller's prefab array; the tests below call slot 14 a ninja, 17
		// a peasant and 11 a knight.
		var enemy = Spawn(Scenes.controller.objects[slot], position);
		// The target component is added up front unless marked is false, which lets a test check
		// that the game adds it itself.
		if (marked) enemy.AddComponent<target>();
		return enemy;
	}

	/// <summary>
	/// Only objects that are active in the hierarchy and not destroyed are counted, as the stub's
	/// FindGameObjectsWithTag filters them.
	/// </summary>
	static int Count(string tag) { return GameObject.FindGameObjectsWithTag(tag).Length; }

	/// <summary>
	/// Seen steps 30 frames per second of game time and reports whether the condition held in any
	/// single frame, so a state that appears and vanishes is still caught; a fractional frame count
	/// rounds up, for example 0.05 s gives 1.5, which runs 2 steps.
	/// </summary>
	static bool Seen(float seconds, Func<bool> happened)
	{
		bool seen = false;
		for (int i = 0; i < seconds * 30; i++)
		{
			Engine.Step(1f / 30);
			seen |= happened();
		}
		return seen;
	}

	[Fact]
	public void Spawning_comes_on_a_timer_that_shortens_with_score_and_speeds_the_scroll()
	{
		Game();
		// With no score, the scroll starts at -20.
		Assert.Equal(-20, staticSpeed.scrollingSpeed.y);
		Run(0.6f);
		// After 0.6 s the counter must read exactly 1, so the first spawn falls before 0.6 s and
		// the second after it.
		Assert.Equal(1, GameController.countEnemy);
		Assert.True(Count("enemy1") + Count("enemy2") > 0);
		scoreDisplayer.score = 3000;
		Run(2);
		// At a score of 3000, the scroll must land between -26.5 and -26, which is 6 to 6.5 faster
		// than the starting -20.
		Assert.InRange(staticSpeed.scrollingSpeed.y, -26.5f, -26);
		// At 10000 points the gap would be 1/3 s, but it stays at 1/maxenemy.
		scoreDisplayer.score = 10000;
		Run(0.6f);
		int before = GameController.countEnemy;
		Run(2.05f);
		// Exactly four spawns in 2.05 s pins the gap near half a second; a 1/3 s gap would give
		// six, because 2.05 × 3 is 6.15.
		Assert.Equal(before + 4, GameController.countEnemy);
	}

	[Fact]
	public void Items_drop_gems_coins_and_owned_pets_only()
	{
		// pet3 is marked as owned before the scene starts, so it is the only pet allowed to drop.
		PlayerPrefs.SetInt("pet3", 1);
		Game();
		bool gem = false, coins = false, owned = false, other = false;
		// The loop runs 120 s at 30 steps per second, checked every frame: the gem, coins and
		// owned pet each need to appear only once, but any other pet appearing in any frame fails
		// the test.
		for (int i = 0; i < 120 * 30; i++)
		{
			Engine.Step(1f / 30);
			gem |= GameObject.Find("diamond(Clone)") != null;
			coins |= Count("coins") > 0;
			owned |= GameObject.Find("pet3(Clone)") != null;
			other |= GameObject.FindGameObjectsWithTag("pet").Any(p => p.name != "pet3(Clone)");
		}
		Assert.True(gem && coins && owned);
		Assert.False(other);
	}

	[Fact]
	public void Saved_elo_picks_the_preset()
	{
		Game();
		// With no saved elo, the preset gives speedY 20.
		Assert.Equal(20, config.speedY);
		PlayerPrefs.SetInt("elo", 10000);
		Application.LoadLevel(1);
		// One frame is stepped after each reload before the values are read, so the new scene's
		// setup has run.
		Engine.Step(1f / 30);
		Assert.Equal(22, config.speedY);
		PlayerPrefs.SetInt("elo", 20000);
		Application.LoadLevel(1);
		Engine.Step(1f / 30);
		// At elo 20000, the scroll starts at -25 instead of -20 and maxenemy is 3.
		Assert.Equal(-25, staticSpeed.scrollingSpeed.y);
		Assert.Equal(3, config.maxenemy);
	}

	[Fact]
	public void Nothing_spawns_once_the_hero_is_dead()
	{
		Game();
		Run(0.6f);
		// Health 0 marks the hero dead, and the enemies already out are destroyed, so any found
		// later must be new.
		player.health = 0;
		foreach (var enemy in GameObject.FindGameObjectsWithTag("enemy1").Concat(GameObject.FindGameObjectsWithTag("enemy2")))
			Object.Destroy(enemy);
		int timer = GameController.countEnemy;
		Run(5);
		// The timer keeps counting after death, so the check is that no enemy appears, not that
		// the counter stops.
		Assert.True(GameController.countEnemy > timer);
		Assert.Equal(0, Count("enemy1") + Count("enemy2"));
	}

	[Fact]
	public void Tutorial_leads_the_taps_then_starts_spawning_once_pet4_is_caught()
	{
		Game(tutorialDone: false);
		var tip = Scenes.tip;
		Assert.Equal("TAP TO JUMP UP", tip.text);
		// Each tap must change the tip at once, before any frame runs, while the follow-up tips
		// appear only after the given waits.
		Tap();
		Assert.Equal("GREAT!", tip.text);
		Run(2.5f);
		Assert.Equal("TAP TO JUMP DOWN", tip.text);
		Tap();
		Assert.Equal("WELL DONE!", tip.text);
		Run(1.2f);
		Assert.Equal("TAP TO ATTACK!", tip.text);
		Run(2);
		Tap();
		Run(1.2f);
		Assert.Equal("PERFECT!", tip.text);
		Run(2.5f);
		// Through the whole tutorial, no enemy timer tick has happened, because spawning waits for
		// pet4.
		Assert.Equal(0, GameController.countEnemy);
		var pet = GameObject.Find("pet4(Clone)");
		// Moving pet4 onto the hero is how the catch is made, and 0.2 s of frames lets the contact
		// register and activate the fourth pet.
		pet.transform.position = Hero.position;
		Run(0.2f);
		Assert.True(Scenes.pets[3].activeSelf);
		Assert.True(PlayerPrefs.HasKey("tutorial"));
		Run(1);
		Assert.True(GameController.countEnemy > 0);
		// Power at 100 must show the last tip and save its key within one frame.
		player.su = 100;
		Engine.Step(1f / 30);
		Assert.Equal("DOUBLE TAP TO USE POWER", tip.text);
		Assert.True(PlayerPrefs.HasKey("tutorialboost"));
	}

	[Fact]
	public void Intro_run_sends_one_enemy_at_each_threshold_and_halts_after_each()
	{
		// The intro scene is built by hand: a score with TextMesh, a hidden spiderman, and an
		// inactive controller whose five slots all hold the same enemy prefab.
		var score = new GameObject("score");
		score.AddComponent<TextMesh>();
		score.AddComponent<scoreDisplayer>().incrementSpeed = 10;
		var spiderman = new GameObject("spiderman");
		spiderman.SetActive(false);
		var controllerObject = new GameObject("gamecontroller");
		var enemy = new GameObject("enemy");
		Engine.Prefab(enemy);
		controllerObject.AddComponent<Gamecontroller0>().objects = Enumerable.Repeat(enemy, 5).ToArray();
		controllerObject.SetActive(false);
		var intro = new GameObject("intro").AddComponent<player0>();
		intro.spiderman = spiderman;
		intro.gamecontroller = controllerObject;
		player.health = 3;
		// Sent enemies are counted as children of the controller's transform, and after 6 s
		// exactly one has been sent.
		Run(6);
		Assert.True(spiderman.activeSelf);
		Assert.Equal(1, controllerObject.transform.childCount);
		Run(1.6f);
		// 1.6 s later the scroll halts at 0, and the score then holds still for the next second.
		Assert.Equal(0, staticSpeed.scrollingSpeed.y);
		float halted = scoreDisplayer.score;
		Run(1);
		Assert.Equal(halted, scoreDisplayer.score);
		// A tap resumes the scroll at -20.
		Tap();
		Assert.Equal(-20, staticSpeed.scrollingSpeed.y);
		// Thirty rounds of a tap and 2 s pass every remaining threshold, which ends with five
		// children, one per threshold.
		for (int i = 0; i < 30; i++)
		{
			Tap();
			Run(2);
		}
		Assert.Equal(5, controllerObject.transform.childCount);
	}

	[Fact]
	public void Score_counts_from_two_seconds_by_health_and_pays_each_tier_once()
	{
		Game();
		Run(1.8f);
		// No score is counted before 2 s.
		Assert.Equal(0, scoreDisplayer.score);
		Run(1.2f);
		// After 3 s the score is between 25 and 35, about one second of counting, and the tutorial
		// achievement has been reported at full progress.
		Assert.InRange(scoreDisplayer.score, 25, 35);
		Assert.Equal(100, Social.progress["ACHIEVEMENT_ID_TUTORIAL"]);
		scoreDisplayer.score = 15000;
		Run(0.5f);
		// Jumping to 15000 pays every tier up to it once: 200 + 400 + 600 + 800 + 1000 + 1500
		// makes 4500 keys.
		Assert.Equal(200 + 400 + 600 + 800 + 1000 + 1500, PlayerPrefs.GetInt("keysu"));
		Assert.True(PlayerPrefs.HasKey("unlock15k"));
		// Negative health freezes the score.
		player.health = -1;
		float stopped = scoreDisplayer.score;
		Run(0.5f);
		Assert.Equal(stopped, scoreDisplayer.score);
	}

	[Fact]
	public void A_resumed_run_starts_from_the_saved_score()
	{
		PlayerPrefs.SetInt("isloadsavescore", 1);
		PlayerPrefs.SetFloat("savescore", 500);
		QuietGame();
		// Both prefs are set before the scene starts, and the saved 500 shows in the score and its
		// TextMesh straight after setup.
		Assert.Equal(500, scoreDisplayer.score);
		Assert.Equal("500", GameObject.Find("score").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void A_tap_jumps_the_hero_to_the_other_wall_with_its_sound()
	{
		PlayerPrefs.SetInt("isturnOnSound", 1);
		QuietGame();
		// The hero starts at 16 and, one second after a tap, sits at -16 on the other wall.
		Assert.Equal(16, player.posplay);
		Tap();
		// The tap sets isLeft and calljump at once, and calljump is cleared again once the jump is
		// over.
		Assert.True(player.isLeft && player.calljump);
		Assert.Contains(Scenes.sound.PlayerJump, a => a.isPlaying);
		Run(1);
		Assert.Equal(-16, player.posplay);
		Assert.False(player.calljump);
	}

	[Fact]
	public void Hits_cost_one_health_each_and_the_last_one_kills()
	{
		PlayerPrefs.SetInt("isturnOnSound", 1);
		QuietGame();
		// Three contacts tagged enemy, enemy1 and enemy take health from 3 to 0; each hit object
		// is destroyed before the next, so only one touches at a time.
		foreach (var tag in new[] { "enemy", "enemy1", "enemy" })
		{
			Assert.True(player.myAnimation.isPlaying);
			var hit = new GameObject("hit") { tag = tag };
			hit.AddComponent<Collider>();
			hit.transform.position = Hero.position;
			Run(0.1f);
			Object.Destroy(hit);
		}
		Assert.Equal(0, player.health);
		Assert.False(player.myAnimation.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("countdie"));
		Assert.Contains(Scenes.sound.PlayerDie, a => a.isPlaying);
		// After death, a tap no longer moves the hero, so isLeft stays false.
		Tap();
		Assert.False(player.isLeft);
	}

	[Fact]
	public void Coins_and_gems_the_hero_touches_are_saved()
	{
		// Keys start at 7, and one coin from xu[0] plus a gem bring them to 12, so that coin is
		// worth 5 and the gem adds one diamond.
		PlayerPrefs.SetInt("keysu", 7);
		QuietGame();
		Spawn(Scenes.controller.xu[0], Hero.position);
		Spawn(Scenes.controller.diamonds, Hero.position);
		Run(1.5f);
		Assert.Equal(12, PlayerPrefs.GetInt("keysu"));
		Assert.Equal(12, player.su);
		Assert.Equal(1, PlayerPrefs.GetInt("keydiamond"));
	}

	[Fact]
	public void Enemies_in_sight_are_shot_once_and_killed()
	{
		QuietGame();
		// The ninja is placed 10 left of and 10 above the hero without a target; one step must add
		// the target and fire exactly one shot.
		var ninja = Enemy(14, Hero.position + new Vector3(-10, 10), marked: false);
		Engine.Step(1f / 30);
		Assert.NotNull(ninja.GetComponent<target>());
		Assert.Equal(1, Count("shot"));
		// A second attack on the same enemy fires nothing more.
		Scenes.hero.CheckAttackEnemy1(ninja);
		Assert.Equal(1, Count("shot"));
		Run(0.3f);
		// The destroyed enemy compares equal to null through the stub's == operator.
		Assert.True(ninja == null);
		Assert.Equal(0, Count("shot"));
	}

	[Fact]
	public void Peasants_face_the_way_they_walk_and_turn_at_the_edges()
	{
		QuietGame();
		var peasant = Enemy(17, new Vector3(0, 45)).transform;
		Engine.Step(1f / 30);
		bool turned = false;
		// Each frame, the sign of the x scale must match the sign of the step in x, so the peasant
		// has to move every frame; turned records that it faced positive at least once in 2 s.
		for (int i = 0; i < 60; i++)
		{
			float x = peasant.position.x, facing = peasant.localScale.x;
			Engine.Step(1f / 30);
			Assert.Equal(Math.Sign(facing), Math.Sign(peasant.position.x - x));
			turned |= facing > 0;
		}
		Assert.True(turned);
		// Placed at 9.5, past the edge, the peasant must be back within -8 to 8 after 2 s.
		peasant.position = new Vector3(9.5f, peasant.position.y);
		player.health = 1;
		Run(2);
		Assert.InRange(peasant.position.x, -8, 8);
	}

	[Fact]
	public void The_slash_kills_enemy2_and_ninjas_in_the_jump_path()
	{
		QuietGame();
		var knight = Enemy(11, new Vector3(5, -15));
		var ninja = Enemy(15, new Vector3(-5, -15));
		// Their own movement is switched off so they stay in the jump path.
		ninja.GetComponent<climbingEnemy>().enabled = false;
		knight.GetComponent<treeTranslate>().enabled = false;
		Tap();
		Run(1);
		Assert.True(knight == null && ninja == null);
		// Health stays at 3, so the slash kills cost nothing.
		Assert.Equal(3, player.health);
	}

	[Fact]
	public void Hero_skin_colour_and_clips_follow_the_saved_hero_and_side()
	{
		PlayerPrefs.SetInt("CHAR_INDEX", 3);
		QuietGame();
		var skeleton = Scenes.hero.GetComponent<SkeletonAnimation>();
		// CHAR_INDEX 3 gives the Amazone skin and a tint of 235, 207, 52 on the first child's
		// sprite.
		Assert.Equal("Amazone", skeleton.initialSkinName);
		Assert.Equal(new Color32(235, 207, 52, 255), (Color)Hero.GetChild(0).GetComponent<SpriteRenderer>().color);
		Assert.Equal("Run_All", skeleton.AnimationName);
		var spiderman = new GameObject("spiderman");
		// A spiderman object with playercontrol, added after the scene, plays clips that follow
		// the hero's jumps and death.
		var crawl = spiderman.AddComponent<SkeletonAnimation>();
		spiderman.AddComponent<playercontrol>();
		Engine.Step(1f / 30);
		Assert.Equal("crawl_all", crawl.AnimationName);
		Tap();
		// The attack plays on track 1 while the crawl plays blue_jump at time scale 10, which
		// drops back to 3 after landing.
		Assert.Equal("Attack-Amazon", skeleton.state.GetCurrent(1));
		Assert.Equal("blue_jump", crawl.AnimationName);
		Assert.Equal(10, crawl.timeScale);
		Run(1);
		Assert.Equal("crawl_all", crawl.AnimationName);
		Assert.Equal(3, crawl.timeScale);
		// Landing on the far side gives Fly-All, and tapping back to the starting side gives
		// Run_All again.
		Assert.Equal("Fly-All", skeleton.AnimationName);
		Tap();
		Run(1);
		Assert.Equal("Run_All", skeleton.AnimationName);
		player.health = 0;
		Engine.Step(1f / 30);
		Assert.Equal("fall_all", crawl.AnimationName);
	}

	[Fact]
	public void A_caught_pet_follows_with_its_skin_and_is_lost_to_an_enemy()
	{
		PlayerPrefs.SetInt("isturnOnSound", 1);
		QuietGame();
		// Catching pet[1] from the controller activates Scenes.pets[2], so the two arrays are
		// offset by one.
		Spawn(Scenes.controller.pet[1], Hero.position);
		Run(0.5f);
		var pet = Scenes.pets[2];
		var skeleton = pet.GetComponent<SkeletonAnimation>();
		Assert.True(pet.activeSelf);
		Assert.Equal("Healer", skeleton.initialSkinName);
		Assert.Equal("Run-Healer", skeleton.AnimationName);
		Tap();
		Run(1.5f);
		Assert.Equal(-16, pet.transform.position.x);
		Assert.True(Scenes.sound.PetJump[2].isPlaying);
		Assert.Equal("Fly-Alll", skeleton.AnimationName);
		Assert.Equal(new Vector3(-24, -32, -1), pet.transform.GetChild(1).position);
		// A coin from xu[2] touched by the pet gives exactly 1 key.
		Spawn(Scenes.controller.xu[2], pet.transform.position);
		Engine.Step(1f / 30);
		Assert.Equal(1, PlayerPrefs.GetInt("keysu"));
		// With PetAttack on, an enemy at the pet leaves it active; with it off, an enemy one unit
		// above removes the pet.
		pet.GetComponent<PetAttack>().enabled = true;
		Enemy(11, pet.transform.position);
		Engine.Step(1f / 30);
		Assert.True(pet.activeSelf);
		pet.GetComponent<PetAttack>().enabled = false;
		Enemy(11, pet.transform.position + new Vector3(0, 1));
		Engine.Step(1f / 30);
		Assert.False(pet.activeSelf);
	}

	[Fact]
	public void Enemies_shoot_at_the_hero_on_their_timers()
	{
		QuietGame();
		var archer = Enemy(0, Vector3.zero);
		var mage = Enemy(1, Vector3.zero);
		var ninja = Enemy(14, new Vector3(0, 60));
		Run(1);
		// After 1 s the archer has risen from 0 to 30 and loosed an arrow, and the mage has
		// started its attack clip on track 1; its fireball appears half a second later.
		Assert.Equal(30, archer.transform.position.y);
		Assert.Equal("Attack-Archer", archer.GetComponent<SkeletonAnimation>().AnimationName);
		Assert.NotNull(GameObject.Find("arrow(Clone)"));
		Assert.Equal("Aattack-Firemage", mage.GetComponent<SkeletonAnimation>().state.GetCurrent(1));
		Run(0.5f);
		Assert.NotNull(GameObject.Find("fireball(Clone)"));
		Run(0.6f);
		// By 2.1 s the archer is gone and the ninja, placed at 60, has thrown.
		Assert.True(archer == null);
		Assert.NotNull(GameObject.Find("ninjaShuriken(Clone)"));
	}

	[Fact]
	public void Enemy_shots_bounce_off_the_walls_and_the_summoner_shot_splits_once()
	{
		QuietGame();
		// The hero is switched off and positionPlayer is pinned at the origin, so the shots aim at
		// a fixed point.
		Scenes.hero.gameObject.SetActive(false);
		player.positionPlayer = new Vector3(0, 0);
		var bullet = new GameObject("arrow") { tag = "enemy" }.AddComponent<AttackPlayer>();
		bullet.transform.position = new Vector3(-1, 1);
		var sumon = new GameObject("Sumon-Bullet") { tag = "enemy" }.AddComponent<AttackPlayer>();
		sumon.transform.position = new Vector3(1, 1);
		Run(1.5f);
		// Unbounced it would be past x = 40 by now.
		Assert.InRange(bullet.transform.position.x, -20, 20);
		// Three enemy-tagged objects mean one more than the two placed, so the summoner shot has
		// split once, and its conter flag is false afterwards.
		Assert.Equal(3, Count("enemy"));
		Assert.False(sumon.conter);
		Run(5);
		// Five seconds later, every shot is gone.
		Assert.Equal(0, Count("enemy"));
	}

	[Fact]
	public void Scripted_enemies_and_destroyers_act_on_their_rules()
	{
		QuietGame();
		var knight = Enemy(11, new Vector3(0, 40));
		var peasant = Enemy(17, new Vector3(0, 40));
		var power = Enemy(42, new Vector3(0, 40));
		var sand = Enemy(43, new Vector3(0, 40));
		var pirate = Enemy(20, new Vector3(0, 40));
		var dwarf = Enemy(8, new Vector3(0, -40));
		var bee = Enemy(41, new Vector3(5, 40));
		Run(2.1f);
		Assert.Equal(3, knight.GetComponent<treeTranslate>().speed);
		Assert.NotEqual(0, peasant.transform.position.x);
		Assert.Equal("animation", power.GetComponent<SkeletonAnimation>().AnimationName);
		Assert.True(sand.transform.GetChild(0).gameObject.activeSelf);
		Assert.True(dwarf.transform.position.y > -40);
		Assert.True(bee.transform.position.x > 5);
		// The pirate, dwarf and bee are all gone by 5.1 s.
		Run(3);
		Assert.True(pirate == null && dwarf == null && bee == null);

		scoreDisplayer.score = 100;
		var late = new GameObject("late").AddComponent<DestroybyLvel>();
		// With the score at 100, a DestroybyLvel set to 4000 is destroyed.
		late.score = 4000;
		var linked = new GameObject("linked");
		var owner = new GameObject("owner").AddComponent<DestroyOndestroy>();
		owner.destroy = linked;
		var power2 = new GameObject("power").AddComponent<DestroyPower>();
		// At -29 in y and at 18 in x, these two destroyers remove themselves.
		power2.transform.position = new Vector3(0, -29);
		var star = new GameObject("star").AddComponent<DestroyProject>();
		star.transform.position = new Vector3(18, 0);
		Engine.Step(1f / 30);
		// Destroying the owner after one step must take the linked object with it.
		Object.Destroy(owner.gameObject);
		Run(0.2f);
		Assert.True(late == null && linked == null && power2 == null && star == null);

		// With two explosions counted, the blast removes itself and the enemy shot but keeps the
		// thrown shuriken, and the count returns to 0.
		shurikenEnemy.exlosionnum = 2;
		var blast = new GameObject("explosion").AddComponent<explosioncountercontroller>();
		var shot = new GameObject("shot") { tag = "enemy" };
		shot.AddComponent<Collider>();
		var thrown = new GameObject("ninjaShuriken(Clone)") { tag = "enemy" };
		thrown.AddComponent<Collider>();
		blast.gameObject.AddComponent<Collider>();
		Run(3);
		Assert.True(blast == null && shot == null && thrown != null);
		Assert.Equal(0, shurikenEnemy.exlosionnum);
	}

	[Fact]
	public void Scenery_scrolls_wraps_and_leaves()
	{
		QuietGame();
		var background = GameObject.Find("background");
		int hour = DateTime.Now.Hour;
		// The expected sprite goes by hour: 6 to 10 gives 0, 11 to 16 gives 1, 17 to 20 gives 2,
		// and any other hour gives 3; the clock is read here, so the test holds at any time of
		// day.
		int index = hour > 5 && hour <= 10 ? 0 : hour > 10 && hour <= 16 ? 1 : hour > 16 && hour <= 20 ? 2 : 3;
		Assert.Same(background.GetComponent<newBoundGenerator>().bg[index], background.GetComponent<SpriteRenderer>().sprite);
		var tree = new GameObject("tree").AddComponent<treeTranslate>();
		var cage = new GameObject("pet cage").AddComponent<treeTranslate>();
		var wide = new GameObject("wide").AddComponent<TreeTranslateWidth>();
		// Although rotated 90 degrees on z, this object must still fall in y like the others.
		wide.transform.rotation = Quaternion.Euler(0, 0, 90);
		var cloud = new GameObject("cloud").AddComponent<backGroundTranslate>();
		cloud.gameObject.AddComponent<Renderer>();
		cloud.speed = 1;
		var wall = new GameObject("wall").AddComponent<scrollWAll>();
		wall.gameObject.AddComponent<Renderer>();
		Run(1);
		// After 1 s, the background, tree and wide object have fallen about 20, the cloud at speed
		// 1 sits near +10, and the wall's texture offset is about 1.
		Assert.InRange(background.transform.position.y, -21, -19.5f);
		Assert.InRange(tree.transform.position.y, -21, -19.5f);
		Assert.InRange(wide.transform.position.y, -21, -19.5f);
		Assert.InRange(cloud.transform.position.y, 9, 11);
		Assert.InRange(wall.renderer.material.GetTextureOffset("_MainTex").x, 0.95f, 1.05f);
		Run(4);
		// Named with "ground", it wraps over 105 units.
		Assert.InRange(background.transform.position.y, 4, 5);
		// The tree and wide object are gone by 5 s, but the one named "pet cage" stays.
		Assert.True(tree == null && wide == null && cage != null);
		Run(3);
		Assert.True(cloud == null);
	}

	[Fact]
	public void Scenery_effects_turn_scale_fade_follow_and_tween()
	{
		QuietGame();
		var spin = new GameObject("spin").AddComponent<simpleRotate>();
		spin.speedDir = new Vector3(0, 0, 90);
		var pulse = new GameObject("pulse").AddComponent<loopScale>();
		pulse.speed = 1;
		pulse.scale = new Vector3(2, 2, 2);
		var shield = new GameObject("shield").AddComponent<shieldPosition>();
		shield.target = Hero;
		// transisitionState is static, and state 1 gives the shield a scale of 11, 11, 7.1 while
		// it follows the hero.
		shieldPosition.transisitionState = 1;
		var chaser = new GameObject("chaser").AddComponent<runshield>();
		var fade = new GameObject("fade").AddComponent<decreaseAlpha>();
		fade.gameObject.AddComponent<Renderer>();
		fade.PlayerTransform = Hero;
		var web = new GameObject("web").AddComponent<activewebline>();
		var path = new GameObject("path").AddComponent<iTweenPath>();
		path.pathName = "pat";
		path.nodes.AddRange(new[] { new Vector3(0, 10), new Vector3(10, 10) });
		var pat = new GameObject("pat").AddComponent<patControll>();
		Run(1);
		Assert.Equal(Quaternion.Euler(0, 0, 90) * new Vector3(1, 0), spin.transform.rotation * new Vector3(1, 0));
		Assert.True(pulse.transform.localScale.x > 1);
		Assert.Equal(Hero.position, shield.transform.position);
		Assert.Equal(new Vector3(11, 11, 7.1f), shield.transform.localScale);
		Assert.Equal(Hero.position, chaser.transform.position);
		// The fade's alpha is still between 0.8 and 1 after 1 s.
		Assert.InRange(fade.mat.color.a, 0.8f, 1);
		Assert.True(web.transform.position.x > 0);
		Run(4.1f);
		// After 5.1 s in all, the patControll object ends on the path's last node, 10, 10.
		Assert.Equal(new Vector3(10, 10), pat.transform.position);
	}

	[Fact]
	public void Sounds_play_by_name_only_when_sound_is_on()
	{
		QuietGame();
		var sound = Scenes.sound;
		sound.createSoundAttack("Ninja2(Clone)");
		// With sound off, a named request plays nothing.
		Assert.DoesNotContain(sound.SoundEnemyAttack, a => a.isPlaying);
		PlayerPrefs.SetInt("isturnOnSound", 1);
		sound.createSoundAttack("Ninja2(Clone)");
		sound.createSoundAttack("pet4");
		sound.createSoundStart("Pirate3(Clone)");
		sound.createSoundEnemyDie("Archer(Clone)");
		sound.createSoundContact(2);
		sound.createSoundContact(6);
		sound.createSoundTattle();
		// Names map to slots: Ninja2 to enemy attack 15, Pirate3 to start 22 and Archer to die 0,
		// while contact 2 plays slot 2 and contact 6 plays a cage sound.
		Assert.True(sound.SoundEnemyAttack[15].isPlaying && sound.petattack.isPlaying);
		Assert.True(sound.SoundEnemyStart[22].isPlaying && sound.SoundEnemyDie[0].isPlaying);
		Assert.True(sound.SoundEnemyContact[2].isPlaying);
		Assert.Contains(sound.SoundCage, a => a.isPlaying);
		Assert.Contains(sound.tattle, a => a.isPlaying);
	}

	[Fact]
	public void Splash_fades_in_and_loads_the_game_keeping_the_music()
	{
		// Level 0 is loaded directly after registering the scenes, without going through Game.
		Scenes.Register();
		Application.LoadLevel(0);
		Run(0.2f);
		var logo = GameObject.Find("logo").GetComponent<GUITexture>();
		// At 0.2 s, the logo is stretched to the screen width and already fading in.
		Assert.Equal(Screen.width, logo.pixelInset.width);
		Assert.True(logo.color.a > 0.01f);
		Run(2);
		// By 2.2 s the splash has loaded the game: the logo is destroyed, and player and music
		// exist.
		Assert.True(logo == null);
		Assert.NotNull(GameObject.Find("player"));
		Assert.NotNull(GameObject.Find("music"));

		Engine.Reset();
		Application.LoadLevel(0);
		Run(0.2f);
		Tap();
		// After a reset, a tap at 0.2 s loads the game at once, without any further frame.
		Assert.NotNull(GameObject.Find("player"));
	}

	[Fact]
	public void Analytics_start_once_a_run_and_tall_screens_see_more()
	{
		// startsession is static, so it is zeroed here to make this run count as the first
		// session.
		staticSpeed.startsession = 0;
		var log = new StringWriter();
		var console = Console.Out;
		// Console output is captured because the stub's Debug.Log writes to Console, and it is
		// restored in finally even if setup throws.
		Console.SetOut(log);
		try
		{
			QuietGame();
			Application.LoadLevel(1);
			Engine.Step(1f / 30);
		}
		finally
		{
			Console.SetOut(console);
		}
		// Two scene loads must produce one session line, since the session starts once per run.
		Assert.Single(log.ToString().Split('\n'), line => line.Contains("analytics session started"));
		// The taller 720 by 1280 screen gets the larger camera size, 28.4, while an 800-wide one
		// gets 25.
		Assert.Equal(28.4f, GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize);
		Screen.width = 800;
		Application.LoadLevel(1);
		Engine.Step(1f / 30);
		// Width is put back straight away, because Screen is static and later tests expect 720.
		Screen.width = 720;
		Assert.Equal(25, GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize);
	}
}
