// The scenes as the game's scene files would hold them, built in code: level 0 the splash, level 1
// the game. Art and sound are blank placeholders.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

/// <summary>
/// Game alone fills these fields, so they stay null while the splash runs. Program reads hero, tip
/// and pets from here and takes a null hero to mean level 1 has not loaded yet.
/// </summary>
public static class Scenes
{
	public static player hero;
	public static GameController controller;
	public static Text tip;
	public static GameObject[] pets;
	public static SoundController sound;

	/// <summary>
	/// There are twenty-three names, the same count as each of the three enemy sound arrays built
	/// in Game. Enemy gives slot k the name at k % 23, so slot 25 is Fire Mage2.
	/// </summary>
	static readonly string[] enemyNames = { "Archer", "Fire Mage1", "Fire Mage2", "Fire Mage3", "Necromancer1", "Necromancer2",
		"Sumoner1", "Sumoner2", "Dwarf1", "Dwarf2", "Dwarf3", "Knight1", "Knight2", "Knight3", "Ninja1", "Ninja2", "Ninja3",
		"Peasant1", "Peasant2", "Peasant3", "Pirate1", "Pirate2", "Pirate3" };

	/// <summary>
	/// Engine.Load finds a level's builder through a dictionary indexer, so loading a level that
	/// was not registered here throws KeyNotFoundException.
	/// </summary>
	public static void Register()
	{
		Engine.Scene(0, Splash);
		Engine.Scene(1, Game);
	}

	public static void Splash()
	{
		var logo = Make("logo");
		logo.AddComponent<GUITexture>();
		var script = logo.AddComponent<logo>();
		script.speed = 0.01f;
		script.levelId = 1;
		var music = Make("music");
		music.AddComponent<AudioSource>();
		music.AddComponent<dontdestroy>();
	}

	public static void Game()
	{
		var camera = Make("Main Camera", pos: new Vector3(0, 0, -10));
		camera.AddComponent<Camera>().orthographicSize = 25;
		camera.AddComponent<staticSpeed>().googleAnalytics = camera.AddComponent<GoogleAnalyticsV3>();

		var background = Make("background");
		background.transform.rotation = Quaternion.Euler(0, 0, 90);
		background.AddComponent<SpriteRenderer>();
		background.AddComponent<newBoundGenerator>().bg = Enumerable.Range(0, 4).Select(_ => new Sprite()).ToArray();

		var score = Make("score", pos: new Vector3(0, 22));
		score.AddComponent<TextMesh>();
		score.AddComponent<scoreDisplayer>().incrementSpeed = 10;

		var sounds = Make("sound");
		sound = sounds.AddComponent<SoundController>();
		Func<int, AudioSource[]> sources = n => Enumerable.Range(0, n).Select(_ => sounds.AddComponent<AudioSource>()).ToArray();
		sound.SoundEnemyStart = sources(23);
		sound.SoundEnemyAttack = sources(23);
		sound.SoundEnemyDie = sources(23);
		sound.tattle = sources(6);
		sound.PlayerDie = sources(3);
		sound.PlayerJump = sources(3);
		sound.PetJump = sources(6);
		sound.SoundCage = sources(3);
		sound.SoundEnemyContact = sources(3);
		sound.audioButton = sounds.AddComponent<AudioSource>();
		sound.petattack = sounds.AddComponent<AudioSource>();

		// In player's terms x 16 is the right wall, and player.Start clears isLeft, so the hero
		// begins on the right wall and its first tap sends it to x -16.
		var body = Make("player", "Player", new Vector3(16, -15));
		hero = body.AddComponent<player>();
		hero.sound = sound;
		body.AddComponent<SkeletonAnimation>();
		body.AddComponent<spineboy>();
		body.AddComponent<Animation>();
		// Engine treats each Collider as a circle, and two touch while their x-y distance is under
		// the sum of their radii. So this radius 2 body meets a radius 2 enemy only when they are
		// closer than 4 units.
		body.AddComponent<Collider>().radius = 2;
		Make("effect", parent: body.transform).AddComponent<SpriteRenderer>();
		// Children share the hero's root, and Engine skips pairs with the same root, so Sight and
		// slash never trigger on the body or on each other. Sight's radius 20 reaches a radius 2
		// enemy up to 22 units away.
		var sight = Make("Sight", parent: body.transform);
		sight.AddComponent<Sight>().main = hero;
		sight.AddComponent<Collider>().radius = 20;
		var slash = Make("slash", parent: body.transform);
		slash.AddComponent<slashbullet>();
		slash.AddComponent<CapsuleCollider>().radius = 4;
		hero.ProjectSP = Shot("ProjectSP");
		hero.Supportset = Shot("Support-set");
		// One effect prefab serves every effect slot: the seven effectContact entries are the same
		// reference. The player instantiates it and destroys each copy after a second.
		var blank = Prefab(Make("effect"));
		hero.effectContact = Enumerable.Repeat(blank, 7).ToArray();
		hero.effectEnemyContact = hero.effectEnemyDie = hero.effectStart = hero.effectEnd = blank;

		// Pet n starts 5n units below the hero (pet1 at y -20, pet6 at y -45), with timeskip
		// 0.05n, from 0.05 to 0.30. It sits in pets[n - 1], the slot player.addPet(n) switches on.
		pets = new GameObject[6];
		for (int n = 1; n <= 6; n++)
		{
			var pet = Make("pet" + n, pos: new Vector3(16, -15 - 5 * n));
			pet.AddComponent<SkeletonAnimation>();
			var follow = pet.AddComponent<petcontroller>();
			follow.targepos = body.transform;
			follow.main = hero;
			follow.timeskip = 0.05f * n;
			follow.petspeed = 100;
			pet.AddComponent<petcontroller2>();
			var skin = pet.AddComponent<ChangeSkinPet>();
			skin.petSkin = pet;
			skin.status = Make("status", parent: pet.transform);
			pet.AddComponent<PetAttack>().enabled = false;
			pet.AddComponent<Collider>().radius = 1.5f;
			Make("rope", parent: pet.transform).AddComponent<rope>();
			// Engine's script and trigger passes skip inactive objects, so a pet runs nothing and
			// touches nothing until addPet activates it.
			pet.SetActive(false);
			pets[n - 1] = pet;
		}
		hero.pets = pets;

		var tipObject = Make("tip", pos: new Vector3(0, 10));
		tip = tipObject.AddComponent<Text>();
		var game = Make("GameController");
		controller = game.AddComponent<GameController>();
		controller.tipmes = tip;
		controller.objects = Enumerable.Range(0, 45).Select(Enemy).ToArray();
		// Coins(name, x, dx, dy) lays out five coins at steps of (dx, dy). The right and left rows
		// are columns at x 16 and -16 with coins 4 apart, and coinsLine runs across from x -12 to
		// 12 with coins 6 apart.
		controller.xu = new[] { Coins("coinsRight", 16, 0, 4), Coins("coinsLeft", -16, 0, 4), Coins("coinsLine", -12, 6, 0) };
		var gem = Make("diamond", "diamond");
		gem.AddComponent<Collider>().radius = 1.5f;
		gem.AddComponent<treeTranslate>();
		controller.diamonds = Prefab(gem);
		// Range(2, 5) yields 2 to 6, so the pickups are pet2 to pet6, tagged pet, and no pickup is
		// built for pet1.
		controller.pet = Enumerable.Range(2, 5).Select(n =>
		{
			var pet = Make("pet" + n, "pet");
			pet.AddComponent<Collider>().radius = 2;
			pet.AddComponent<treeTranslate>();
			return Prefab(pet);
		}).ToArray();
	}

	/// <summary>A new object at pos, which is local to parent where one is given.</summary>
	static GameObject Make(string name, string tag = "Untagged", Vector3 pos = default(Vector3), Transform parent = null)
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.parent = parent;
		go.transform.localPosition = pos;
		return go;
	}

	static GameObject Prefab(GameObject go)
	{
		Engine.Prefab(go);
		return go;
	}

	static GameObject Shot(string name)
	{
		// None of player's OnTriggerEnter cases matches the shot tag, so the hero's own shots
		// neither cost health nor count as pickups.
		var shot = Make(name, "shot");
		shot.AddComponent<AttackEnemy>();
		shot.AddComponent<Collider>();
		return Prefab(shot);
	}

	/// <summary>An enemy's shot, tagged enemy, aimed past the hero.</summary>
	static GameObject Bullet(string name)
	{
		// player.OnTriggerEnter tests whether a tag contains "enemy", so touching a bullet costs
		// health just as touching an enemy does.
		var bullet = Make(name, "enemy");
		bullet.AddComponent<AttackPlayer>();
		bullet.AddComponent<Collider>();
		return Prefab(bullet);
	}

	static GameObject Coins(string name, float x, float dx, float dy)
	{
		var row = Make(name, "coins", new Vector3(x, 50));
		row.AddComponent<treeTranslate>();
		for (int i = 0; i < 5; i++)
			Make("coin", "coins", new Vector3(dx * i, dy * i), row.transform).AddComponent<Collider>();
		return Prefab(row);
	}

	/// <summary>Enemy slot k, by the kind its name gives; slots 41 to 44 hold the odd ones.</summary>
	static GameObject Enemy(int k)
	{
		// Slots 41, 42 and 43 get their own kinds. Every other slot k takes enemyNames[k % 23], so
		// slot 40 is Peasant1.
		string name = k == 41 ? "beeEnemy" : k == 42 ? "powerMan" : k == 43 ? "Peasant sand" : enemyNames[k % enemyNames.Length];
		// x = -12 + (5k mod 25) takes only the values -12, -7, -2, 3 and 8; for slot 7, 35 mod 25
		// is 10, giving x -2. Every enemy starts tagged enemy2, and the ranged kinds below switch
		// to enemy1.
		var enemy = Make(name, "enemy2", new Vector3(-12 + (k * 5) % 25, 50));
		enemy.AddComponent<SkeletonAnimation>();
		enemy.AddComponent<Collider>().radius = 2;
		if (name == "Archer")
		{
			enemy.tag = "enemy1";
			enemy.AddComponent<EnemyArcher>().projectile = Bullet("arrow");
		}
		else if (name.StartsWith("Fire Mage") || name.StartsWith("Sumoner"))
		{
			enemy.tag = "enemy1";
			enemy.AddComponent<Goblin2Action>().projectile = Bullet(name.StartsWith("Sumoner") ? "Sumon-Bullet" : "fireball");
		}
		else if (name.StartsWith("Ninja"))
		{
			enemy.tag = "enemy1";
			var star = Make("ninjaShuriken", "enemy");
			star.AddComponent<shurikenEnemy>();
			star.AddComponent<DestroyProject>();
			star.AddComponent<Collider>();
			enemy.AddComponent<climbingEnemy>().Shuriken = Prefab(star);
		}
		else if (name.StartsWith("Dwarf"))
		{
			enemy.transform.position = new Vector3(enemy.transform.position.x, -45);
			enemy.transform.rotation = Quaternion.Euler(0, 0, -90);
			enemy.AddComponent<TreeTranslateWidth>();
		}
		else if (name.StartsWith("Pirate") || name == "beeEnemy")
		{
			enemy.AddComponent<GoblinAction>();
			if (name == "beeEnemy")
			{
				enemy.AddComponent<SpriteRenderer>();
				enemy.AddComponent<beeEnemy>();
			}
		}
		else
		{
			// This branch takes Necromancer, Knight, Peasant, Peasant sand and powerMan. All of
			// them move with treeTranslate, and Necromancers and Knights also get Samuraispeed.
			enemy.AddComponent<treeTranslate>();
			// The space means this matches only Peasant sand, because the list's Peasant1 to
			// Peasant3 have none. It must be tested before the plain Peasant check, which would
			// also match it.
			if (name.StartsWith("Peasant "))
			{
				// The sand child shares the enemy's root, so it never triggers on its own enemy.
				// It starts inactive and touches nothing until it is switched on.
				var sand = Make("sand", "enemy", parent: enemy.transform);
				sand.AddComponent<Collider>();
				sand.SetActive(false);
				enemy.AddComponent<sandbulletcontroller>().bullet = sand;
			}
			else if (name.StartsWith("Peasant"))
				enemy.AddComponent<verticalMovementEnemy>().moveMentSpeed = -3;
			else if (name == "powerMan")
				enemy.AddComponent<powerMancontroller>();
			else
				enemy.AddComponent<Samuraispeed>();
		}
		return Prefab(enemy);
	}
}
