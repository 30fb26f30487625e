/*
 * Drives the combat scripts through scripted scenes. Helpers build players, enemy cars, pickups,
 * ships and the cannon rig from bare GameObjects and fill the public fields each script reads. The
 * tests then fire trigger and collision events and advance frames or simulated seconds through
 * Engine. Assertions check health bars, fire effects, counters on GM, the win point's height,
 * dialogs and control visibility at exact moments, so the durations passed to Engine.Run are part
 * of what is tested. Each test calls Level first, and most call Engine.Frame once before the first
 * hit.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;
using Xunit;

/// <summary>
/// The combat levels: ramming and shooting enemy cars, pickups, cannon shots at cars and ships,
/// the cannon's controls and the switch between the vehicle and the cannon.
/// </summary>
public class CombatTests : Play
{
	/// <summary>
	/// Every body carries a Rigidbody and a BoxCollider because several assertions read isKinematic
	/// or the collider's enabled state from the object that was hit.
	/// </summary>
	static GameObject Body (string name, string tag)
	{
		GameObject go = Scenes.Make (name);
		go.tag = tag;
		go.AddComponent<Rigidbody> ();
		go.AddComponent<BoxCollider> ();
		return go;
	}

	static Image Bar (string name, GameObject parent = null) => Scenes.Make (name, parent).AddComponent<Image> ();

	/// <summary>
	/// Builds a tk2dButton that sends the given message to the target and presses it at once, so
	/// the target's script gets the message the way a real button press would send it.
	/// </summary>
	static void Press (GameObject target, string message) =>
		Scenes.Button (message, null, target, message).GetComponent<tk2dButton> ().Press ();

	/// <summary>
	/// An enter followed by an exit counts as one contact, so each call is one ram or one pickup in
	/// the tests below.
	/// </summary>
	static void Touch (GameObject a, GameObject b)
	{
		Engine.TriggerEnter (a, b);
		Engine.TriggerExit (a, b);
	}

	/// <summary>
	/// Maps a stored Euler angle into the signed range -180 to 180. A barrel tilted up by 15
	/// degrees is stored as 345 and reads here as -15.
	/// </summary>
	static float Angle (float euler) => Mathf.DeltaAngle (0, euler);

	// enemyhealth on the player, moveup on the win point.
	static enemyhealth Rammer (out GameObject player, out GameObject winpoint, params GameObject[] cars)
	{
		player = Body ("Player", "Player");
		player.AddComponent<RCC_CarControllerV3> ();
		enemyhealth health = player.AddComponent<enemyhealth> ();
		health.player = player;
		// Three bars and three hidden fire objects. On level 2 the tests expect index 1 to follow
		// the enemy1 car and index 2 the enemy2 car; on level 1 the enemy1 car lights index 0.
		health.barfilling = Enumerable.Range (0, 3).Select (k => Bar ("EnemyBar" + k)).ToArray ();
		health.fire = Scenes.Many ("Fire", 3, null, false);
		health.cars = cars;
		winpoint = Scenes.Make ("WinPoint");
		// The win point starts at height 6, the value the tests expect it to keep until it starts
		// lowering.
		winpoint.transform.localPosition = new Vector3 (0, 6, 0);
		winpoint.AddComponent<moveup> ();
		health.winpoint = winpoint;
		return health;
	}

	[Fact]
	public void RammingTwoCarsToWrecksLowersTheWinPoint ()
	{
		Level (2);
		GameObject car1 = Body ("EnemyCar1", "enemy1"), car2 = Body ("EnemyCar2", "enemy2");
		enemyhealth health = Rammer (out GameObject player, out GameObject winpoint, car1, car2);
		// At the player's default speed each ram removes a quarter: two rams leave 0.5, the third
		// leaves 0.25 and shows the fire, and the fourth empties the bar, freezes the car and
		// raises GM.enemy to 1. The fifth ram on the wreck leaves both values unchanged.
		Engine.Frame ();
		Touch (player, car1);
		Touch (player, car1);
		Engine.Frame ();
		Assert.Equal (0.5f, health.barfilling [1].fillAmount);
		Assert.False (health.fire [1].activeSelf);
		Touch (player, car1);
		Engine.Frame ();
		Assert.True (health.fire [1].activeSelf);
		Touch (player, car1);
		Touch (player, car1);
		Assert.Equal (0f, health.barfilling [1].fillAmount);
		Assert.True (car1.GetComponent<Rigidbody> ().isKinematic);
		Assert.Equal (1, GM.enemy);
		// The wreck stays visible until 3 s have passed and is gone after that. One wreck alone
		// leaves the win point at 6.
		Engine.Run (2.9f);
		Assert.True (car1.activeSelf);
		Engine.Run (0.1f);
		Assert.False (car1.activeSelf);
		Assert.Equal (6f, winpoint.transform.localPosition.y);

		// Above 40 a ram takes a third.
		player.GetComponent<RCC_CarControllerV3> ().speed = 50;
		Touch (player, car2);
		// Rams at this speed go 1, 0.667, 0.333, 0, so three more rams empty the bar and the last
		// of them has nothing left to take.
		Assert.Equal (0.667f, health.barfilling [2].fillAmount, 3);
		for (int k = 0; k < 3; k++) Touch (player, car2);
		Assert.Equal (2, GM.enemy);
		// The second wreck lowers the win point from 6 to 0 over about one second: it is at 3
		// after 0.5 s and at 0 by 1.1 s.
		Engine.Run (0.5f);
		Assert.Equal (3f, winpoint.transform.localPosition.y, 2);
		Engine.Run (0.6f);
		Assert.Equal (0f, winpoint.transform.localPosition.y, 4);
		Assert.True (health.fire [2].activeSelf);
		Engine.Run (3f);
		Assert.False (car2.activeSelf);
	}

	[Fact]
	public void Level1FirstWreckLowersTheWinPointWithoutCountingIt ()
	{
		Level (1);
		GameObject car = Body ("EnemyCar", "enemy1");
		enemyhealth health = Rammer (out GameObject player, out GameObject winpoint, car);
		// On level 1, three rams light fire[0] and leave the win point at 6. The fourth ram brings
		// the point down to 0 within 1.1 s, yet GM.enemy stays 0 and the car is never hidden.
		Engine.Frame ();
		for (int k = 0; k < 3; k++) Touch (player, car);
		Engine.Run (1f);
		Assert.True (health.fire [0].activeSelf);
		Assert.Equal (6f, winpoint.transform.localPosition.y);
		Touch (player, car);
		Engine.Run (1.1f);
		Assert.Equal (0f, winpoint.transform.localPosition.y, 4);
		Assert.Equal (0, GM.enemy);
		Assert.True (car.activeSelf);
	}

	// The player's car (EnemHealth, playerwin) and enemy cars with playheal and a Canvas bar.
	static GameObject Car (string name, string tag, float speed)
	{
		GameObject car = Body (name, tag);
		// Speed is set on the RCC controller because the ram damage the tests expect depends on
		// it: a quarter per ram at 20.
		car.AddComponent<RCC_CarControllerV3> ().speed = speed;
		return car;
	}

	static Image Enemy (string name, string tag)
	{
		GameObject car = Car (name, tag, 0);
		car.AddComponent<playheal> ();
		// The health bar sits under a child named Canvas, so the tests reach the car again through
		// transform.root.
		return Bar ("Health", Scenes.Make ("Canvas", car));
	}

	static playerwin Fighter (out GameObject player, out Image filling)
	{
		player = Car ("PlayerCar", "Player", 20);
		player.AddComponent<EnemHealth> ();
		playerwin win = player.AddComponent<playerwin> ();
		// Nine controls. The win and loss tests read the scale of index 4 and the visibility of
		// indices 7 and 8.
		win.controls = Scenes.Many ("CombatControl", 9);
		filling = Bar ("PlayerFilling");
		// An RCC_Camera has to exist because the loss path points its playerCar at the blast
		// object.
		Scenes.Make ("RCCCamera").AddComponent<RCC_Camera> ();
		return win;
	}

	static void Hit (string tag, GameObject target)
	{
		// The hit scripts see only the shot's tag. The shot carries the tag as its name as well.
		GameObject shot = Scenes.Make (tag);
		shot.tag = tag;
		Engine.CollisionEnter (shot, target);
	}

	[Fact]
	public void ShootingAndRammingTwoEnemiesWinsLevel1 ()
	{
		GameController game = Level (1);
		playerwin win = Fighter (out GameObject player, out Image filling);
		Image first = Enemy ("EnemyA", "Enemy"), second = Enemy ("EnemyB", "Enemy1");
		GameObject a = first.transform.root.gameObject, b = second.transform.root.gameObject;
		// Enemy A is moved so that the wreck spawned in its place has a known x and z.
		a.transform.position = new Vector3 (5, 0, 30);
		Engine.Frame ();
		// Two enemies are left to beat. Each kill lowers GM.totalenemy and raises GM.enemy.
		GM.totalenemy = 2;

		Hit ("Bullet", a);
		Hit ("Bullet", a);
		// Each bullet takes 0.35: two leave 0.3. The third empties the bar, counts the kill and
		// replaces the car with a car1(Clone) wreck whose child particle system is playing. The
		// car itself is destroyed by the next frame.
		Assert.Equal (0.3f, first.fillAmount, 4);
		Assert.Equal (0, GM.enemy);
		Hit ("Bullet", a);
		Assert.Equal (1, GM.enemy);
		Assert.Equal (1, GM.totalenemy);
		GameObject wreck = GameObject.Find ("car1(Clone)");
		// The wreck keeps the car's x and z.
		Assert.Equal (new Vector3 (5, 877, 30), wreck.transform.position);
		Assert.True (wreck.transform.GetChild (0).GetComponent<ParticleSystem> ().isPlaying);
		Engine.Frame ();
		Assert.False (a);

		// A ram at speed 20 takes a quarter through each car's script.
		Engine.CollisionEnter (player, b);
		Assert.Equal (0.5f, second.fillAmount);
		Engine.CollisionEnter (player, b);
		Assert.Equal (2, GM.enemy);
		Assert.Equal (0, GM.totalenemy);
		Assert.NotNull (GameObject.Find ("car2(Clone)"));
		// Ramming costs the player nothing, so the player's own bar stays full.
		Assert.Equal (1f, filling.fillAmount);

		// With no enemies left, the next frame declares the win, stops the countdown, freezes the
		// player, disables pause and hides the timer and the controls. The complete dialog appears
		// between 0.4 s and 0.5 s later.
		Engine.Frame ();
		Assert.True (GM.gamewin);
		Assert.False (GM.b_IsTimeEnable);
		Assert.True (player.GetComponent<Rigidbody> ().isKinematic);
		Assert.False (GameObject.Find ("PauseBtn").GetComponent<tk2dButton> ().enabled);
		Assert.False (GameObject.Find ("TimerText").GetComponent<MeshRenderer> ().enabled);
		Assert.Equal (Vector3.zero, win.controls [4].transform.localScale);
		Assert.False (win.controls [8].activeSelf);
		Engine.Run (0.4f);
		Assert.False (game.levelCompleteDialog.activeSelf);
		Engine.Run (0.1f);
		Assert.True (game.levelCompleteDialog.activeSelf);
		Assert.False (game.levelOverDialog.activeSelf);
	}

	[Fact]
	public void EnemyMissilesEmptyingThePlayersHealthEndTheLevel ()
	{
		GameController game = Level (3);
		GM.carsno = 2;
		playerwin win = Fighter (out GameObject player, out Image filling);
		player.transform.localPosition = new Vector3 (0, 1, 0);
		Engine.Frame ();
		// Each missile removes 0.15: six leave 0.1. The seventh empties the bar, sets GM.gameover
		// and spawns the blast that the camera switches to.
		for (int k = 0; k < 6; k++) Hit ("AiMissle", player);
		Engine.Frame ();
		Assert.Equal (0.1f, filling.fillAmount, 4);
		Assert.False (GM.gameover);
		Hit ("AiMissle", player);
		Engine.Frame ();
		Assert.Equal (0f, filling.fillAmount);
		Assert.True (GM.gameover);
		GameObject blast = GameObject.Find ("Player3(Clone)");
		Assert.Same (blast.transform, GameObject.Find ("RCCCamera").GetComponent<RCC_Camera> ().playerCar);
		// The player is lifted by 100, from 1 to 101.
		Assert.Equal (101f, player.transform.localPosition.y);
		Assert.False (win.controls [7].activeSelf);
		Assert.True (win.controls [8].activeSelf);
		// The level-over dialog is up by 0.5 s, and the blast object is destroyed within 5 s.
		Engine.Run (0.5f);
		Assert.True (game.levelOverDialog.activeSelf);
		Assert.False (GM.gamewin);
		Engine.Run (4.5f);
		Assert.False (blast);
	}

	// weaponcollect on the player's "Collect" object.
	static weaponcollect Collector (out GameObject player)
	{
		player = Body ("Collector", "Collect");
		player.AddComponent<AudioSource> ();
		weaponcollect collect = player.AddComponent<weaponcollect> ();
		collect.filling = Bar ("PlayerFilling");
		collect.shootbtn = Scenes.Make ("ShootBtn");
		collect.missilebtn = Scenes.Make ("MissileBtn");
		collect.shoottext = Scenes.Make ("ShootText").AddComponent<tk2dTextMesh> ();
		collect.missiletext = Scenes.Make ("MissileText").AddComponent<tk2dTextMesh> ();
		// Three pooled objects of each kind, all starting hidden. Each has an AudioSource because
		// a pickup plays its sound when shown.
		collect.health = Pickups ("HealthPickup");
		collect.missile = Pickups ("MissilePickup");
		collect.fire = Pickups ("BulletPickup");
		return collect;
	}

	static GameObject[] Pickups (string name)
	{
		GameObject[] pickups = Scenes.Many (name, 3, null, false);
		foreach (GameObject p in pickups) p.AddComponent<AudioSource> ();
		return pickups;
	}

	static GameObject Pickup (string tag)
	{
		GameObject go = Body (tag, tag);
		// Pickups are triggers, which matches the enter and exit events that Touch sends.
		go.GetComponent<BoxCollider> ().isTrigger = true;
		return go;
	}

	[Fact]
	public void PickupsGiveAmmoAndHealthAndOneSpawnsOnATimer ()
	{
		Level (1);
		weaponcollect collect = Collector (out GameObject player);
		GameObject[] all = collect.health.Concat (collect.missile).Concat (collect.fire).ToArray ();
		Engine.Frame ();
		// Before any pickup, both fire buttons are hidden and the bullet count reads 0.
		Assert.False (collect.shootbtn.activeSelf);
		Assert.False (collect.missilebtn.activeSelf);
		Assert.Equal ("0", collect.shoottext.text);

		// The first timed spawn comes at 15 s: none of the nine pickups shows at 14.9 s and
		// exactly one shows at 15 s, playing its sound. It is hidden 30 s later, and the next one
		// shows 25 s after that.
		Engine.Run (14.9f);
		Assert.DoesNotContain (all, p => p.activeSelf);
		Engine.Run (0.1f);
		GameObject shown = Assert.Single (all, p => p.activeSelf);
		Assert.True (shown.GetComponent<AudioSource> ().isPlaying);
		Engine.Run (30f);
		Assert.DoesNotContain (all, p => p.activeSelf);
		Engine.Run (25f);
		Assert.Single (all, p => p.activeSelf);

		GameObject bullets = Pickup ("collectbullet");
		// At level 1 each bullet pickup gives 2, so two give 4, and each missile pickup gives 2. A
		// health pickup refills the bar to 1 from 0.4. The picked object is hidden and the
		// player's AudioSource plays.
		Touch (player, bullets);
		Touch (player, Pickup ("collectbullet"));
		Assert.Equal (4, GM.shoot);
		Assert.True (collect.shootbtn.activeSelf);
		Assert.False (bullets.activeSelf);
		Assert.True (player.GetComponent<AudioSource> ().isPlaying);
		Touch (player, Pickup ("collectmissile"));
		Assert.Equal (2, GM.missile);
		Assert.True (collect.missilebtn.activeSelf);
		collect.filling.fillAmount = 0.4f;
		Touch (player, Pickup ("Playerhealth"));
		Assert.Equal (1f, collect.filling.fillAmount);
		Engine.Frame ();
		// The counters' text updates on the next frame.
		Assert.Equal ("4", collect.shoottext.text);
		Assert.Equal ("2", collect.missiletext.text);
		// The three pickups lead to one next spawn, and one timer to hide it.
		Engine.Run (25.1f);
		Assert.Equal (0, Pending (collect, "active"));
		Assert.Equal (1, Pending (collect, "disable"));
	}

	[Theory]
	[InlineData (2, 6, 3)]
	[InlineData (14, 8, 4)]
	[InlineData (25, 10, 5)]
	public void AmmoPerPickupFollowsTheLevel (int level, int shoot, int missile)
	{
		// One pickup of each kind at the given level, bullets then missiles: 6 and 3 at level 2, 8
		// and 4 at level 14, 10 and 5 at level 25.
		Level (level);
		Collector (out GameObject player);
		Engine.Frame ();
		Touch (player, Pickup ("collectbullet"));
		Touch (player, Pickup ("collectmissile"));
		Assert.Equal (shoot, GM.shoot);
		Assert.Equal (missile, GM.missile);
	}

	[Fact]
	public void LowHealthShowsOneHealthPickupFor15s ()
	{
		Level (1);
		weaponcollect collect = Collector (out _);
		Engine.Run (0.5f);
		// After half a second the bar drops to 0.2. Within ten frames exactly one health pickup
		// shows, with its sound, and no ammo pickup shows.
		collect.filling.fillAmount = 0.2f;
		Engine.Frames (10);
		GameObject shown = Assert.Single (collect.health, p => p.activeSelf);
		Assert.True (shown.GetComponent<AudioSource> ().isPlaying);
		Assert.DoesNotContain (collect.missile.Concat (collect.fire), p => p.activeSelf);
		// Health back up. The first spawn comes at 15 s; the low-health pickup goes at 15.5 s and
		// leaves the spawn's own timers alone.
		collect.filling.fillAmount = 1;
		Engine.Run (15f);
		Assert.False (shown.activeSelf);
		Assert.Equal (0, Pending (collect, "active"));
		Assert.Equal (1, Pending (collect, "disable"));
	}

	// controlshide on GamePlay, LevelComplete on the cannon's shots, shiphealth on the ships.
	static controlshide Hud ()
	{
		// Uses the controlshide already present on the level's GamePlay object and fills every
		// reference its win sequence toggles. The first map arrow starts invisible, and the cut
		// scene, boat ship, Cam1 and fade start hidden.
		controlshide hide = GameObject.Find ("GamePlay").GetComponent<controlshide> ();
		hide.controls = Scenes.Many ("ShipControl", 4);
		hide.toopcontrols = Scenes.Make ("CannonControls");
		hide.shipbtn = Scenes.Make ("ShipBtn");
		hide.topobtn = Scenes.Make ("CannonBtn");
		hide.ship = Body ("Ship", "Untagged");
		hide.map = Scenes.Make ("Map");
		hide.map.AddComponent<KGFMapSystem> ();
		hide.ani = Scenes.Make ("CutScene", null, false);
		hide.came = Scenes.Make ("ShipCam");
		hide.boatship = Scenes.Make ("BoatShip", null, false);
		hide.cam1 = Scenes.Make ("Cam1", null, false);
		hide.cam2 = Scenes.Make ("Cam2");
		hide.playerbar = Scenes.Make ("PlayerBar");
		hide.ships = Scenes.Many ("EnemyShip", 1);
		hide.fies = Scenes.Many ("ShipFire", 2, null, false);
		hide.arr = Scenes.Many ("Arrow", 3, null, false);
		hide.arr [0].AddComponent<KGFMapIcon> ().SetVisibility (false);
		hide.playerarr = Scenes.Many ("PlayerArrow", 1);
		hide.playerarr [0].AddComponent<KGFMapIcon> ();
		hide.fadeImg = Scenes.Make ("Fade", null, false);
		hide.fadeImg.AddComponent<Image> ().color = new Color (0, 0, 0, 0);
		return hide;
	}

	static GameObject Target (string tag)
	{
		GameObject car = Body ("Target" + tag, tag);
		// CarAIControl and CarController are added so the tests can check that a cannon hit
		// disables them.
		car.AddComponent<CarAIControl> ();
		car.AddComponent<CarController> ();
		return car;
	}

	static GameObject Fire (GameObject target)
	{
		GameObject shot = Scenes.Make ("CannonBall");
		shot.AddComponent<BoxCollider> ();
		// The LevelComplete script on the ball spawns this prefab on a hit, and the ball is
		// removed within a frame.
		shot.AddComponent<LevelComplete> ().Explosion = Resources.Load ("Explosion") as GameObject;
		Engine.CollisionEnter (shot, target);
		return shot;
	}

	[Fact]
	public void Level2CannonHitOnTheCarWinsAndPlaysTheCutScene ()
	{
		Level (2);
		controlshide hide = Hud ();
		GameObject car = Target ("Projectile");
		Engine.Frame ();
		// The countdown is switched off so the only change to GM.f_Seconds is the 5 s that the hit
		// adds.
		GM.b_IsTimeEnable = false;
		float left = GM.f_Seconds;
		GameObject shot = Fire (car);
		Assert.True (GM.gamewin);
		Assert.Equal (left + 5, GM.f_Seconds);
		Assert.NotNull (GameObject.Find ("Explosion(Clone)"));
		Assert.False (car.GetComponent<BoxCollider> ().enabled);
		Assert.False (car.GetComponent<CarAIControl> ().enabled);
		Assert.False (car.GetComponent<CarController> ().enabled);
		// The hit car's collider and driving components are disabled, and an upward force of
		// 200000 is applied to its Rigidbody.
		Assert.Equal (new Vector3 (0, 200000, 0), car.GetComponent<Rigidbody> ().GetAccumulatedForce ());
		Assert.False (GameObject.Find ("PauseBtn").GetComponent<MeshRenderer> ().enabled);
		Assert.True (hide.ship.GetComponent<Rigidbody> ().isKinematic);
		Assert.False (hide.topobtn.activeSelf);
		Assert.True (hide.shipbtn.activeSelf);
		Assert.False (hide.map.activeSelf);
		Assert.True (hide.arr [0].GetComponent<KGFMapIcon> ().visible);
		Assert.Equal (Vector3.zero, hide.controls [3].transform.localScale);
		Engine.Frame ();
		Assert.False (shot);
		Assert.True (hide.fies [1].activeSelf);

		// The cut scene runs on a timeline. At 1 s the enemy ship hides, the fade shows and audio
		// pauses. By 3.7 s the ship and its camera are hidden. By 4.9 s the fade is gone and the
		// cut scene plays. Four seconds later the cut scene ends, GM.cars is 1, the boat ship
		// becomes the map target, and the map, arrows, controls and pause button come back.
		Engine.Run (1f);
		Assert.False (hide.ships [0].activeSelf);
		Assert.True (hide.fadeImg.activeSelf);
		Assert.True (AudioListener.pause);
		Engine.Run (2.7f);
		Assert.False (hide.ship.activeSelf);
		Assert.False (hide.came.activeSelf);
		Engine.Run (1.2f);
		Assert.False (hide.fadeImg.activeSelf);
		Assert.True (hide.ani.activeSelf);
		Assert.True (GM.FadeProcess);
		Engine.Run (4f);
		Assert.False (hide.ani.activeSelf);
		Assert.Equal (1, GM.cars);
		Assert.True (hide.boatship.activeSelf);
		Assert.Same (hide.boatship, hide.map.GetComponent<KGFMapSystem> ().target);
		Assert.True (hide.map.activeSelf);
		Assert.True (hide.arr [1].activeSelf && hide.arr [2].activeSelf);
		Assert.True (hide.cam1.activeSelf);
		Assert.False (hide.cam2.activeSelf);
		Assert.True (GameObject.Find ("PauseBtn").GetComponent<tk2dButton> ().enabled);
		Assert.Equal (new Vector3 (2, 2, 2), hide.controls [3].transform.localScale);
		Assert.False (AudioListener.pause);
	}

	static shiphealth Ship (string name, GameObject[] models, GameObject[] arrows, GameObject enemybar)
	{
		// Both ships share the same two models, arrows and enemy bar. The test expects index 0 to
		// go with the first sinking and index 1 with the second.
		shiphealth ship = Scenes.Make (name).AddComponent<shiphealth> ();
		ship.bar = Bar (name + "Bar");
		ship.one = models [0];
		ship.two = models [1];
		ship.arr = arrows;
		ship.fires = Scenes.Many (name + "Fire", 2, null, false);
		ship.enemybar = enemybar;
		return ship;
	}

	[Fact]
	public void ThreeHitsSinkEachOfTwoShipsAndCompleteLevel7 ()
	{
		GameController game = Level (7);
		controlshide hide = Hud ();
		GameObject[] models = Scenes.Many ("ShipModel", 2), arrows = Scenes.Many ("ShipArrow", 2);
		GameObject enemybar = Scenes.Make ("EnemyBar");
		shiphealth first = Ship ("passangership1", models, arrows, enemybar);
		shiphealth second = Ship ("passangership2", models, arrows, enemybar);
		GameObject car1 = Target ("Projectile"), car2 = Target ("Projectile1");
		Engine.Frame ();
		// GM.i is set to 2 before firing, and the countdown is stopped so that only hits change
		// GM.f_Seconds.
		GM.i = 2;
		GM.b_IsTimeEnable = false;
		float left = GM.f_Seconds;

		Fire (car1);
		Fire (car1);
		// Each hit on car1 takes 0.4 from the first ship: two leave 0.2 and light fires[0]. The
		// third sinks the ship, counts it in GM.enemy and disables the car. Its model and arrow
		// are gone within 0.8 s, and the level is not yet won.
		Assert.Equal (0.2f, first.bar.fillAmount, 4);
		Assert.True (first.fires [0].activeSelf);
		Assert.Equal (0, GM.enemy);
		Fire (car1);
		Assert.Equal (0f, first.bar.fillAmount);
		Assert.Equal (1, GM.enemy);
		Assert.False (car1.GetComponent<CarController> ().enabled);
		Engine.Run (0.8f);
		Assert.False (models [0].activeSelf);
		Assert.False (arrows [0]);
		Assert.False (GM.gamewin);

		// Three hits on car2 sink the second ship. By then GM.f_Seconds has gained 15 and fires[1]
		// shows. At 0.8 s the win adds 5 more, hides the bars, shows the complete dialog and
		// unlocks level 8.
		for (int k = 0; k < 3; k++) Fire (car2);
		Assert.Equal (left + 15, GM.f_Seconds);
		Assert.True (first.fires [1].activeSelf);
		Assert.Equal (2, GM.enemy);
		Engine.Run (0.7f);
		Assert.False (game.levelCompleteDialog.activeSelf);
		Engine.Run (0.1f);
		Assert.False (models [1].activeSelf);
		Assert.False (arrows [1]);
		Assert.False (enemybar.activeSelf);
		Assert.True (GM.gamewin);
		Assert.Equal (left + 20, GM.f_Seconds);
		Assert.False (hide.playerbar.activeSelf);
		Assert.True (game.levelCompleteDialog.activeSelf);
		Assert.False (PlayerPrefsX.GetBool ("LEVEL_8_LOCKED"));
	}

	[Theory]
	[InlineData ("water")]
	[InlineData ("road")]
	public void ShotLandingOnWaterOrRoadIsOnlyRemoved (string ground)
	{
		Level (7);
		Engine.Frame ();
		// A ball landing on ground tagged water or road is destroyed by the next frame, counts
		// nothing and makes no explosion.
		GameObject shot = Fire (Body ("Ground", ground));
		Engine.Frame ();
		Assert.False (shot);
		Assert.Equal (0, GM.enemy);
		Assert.Null (GameObject.Find ("Explosion(Clone)"));
	}

	// toopcontrol's buttons, the shot's shake on camera and cannon, the pointer flag.
	[Fact]
	public void CannonButtonsTiltAndTurnItAndAShotShakesTheView ()
	{
		GameObject cannon = Scenes.Make ("Cannon");
		toopcontrol control = cannon.AddComponent<toopcontrol> ();
		control.toopo = Scenes.Make ("Barrel", cannon);
		control.toopo1 = Scenes.Make ("Turret", cannon);
		control.toopo2 = Scenes.Make ("Arm", cannon);
		cannon.AddComponent<cannaeffect> ();
		GameObject cam = Scenes.Make ("CannonCam");
		cam.AddComponent<cameffect> ();
		pointerupdown pointer = Scenes.Make ("FireBtn").AddComponent<pointerupdown> ();
		Engine.Frame ();
		// Both flags are set so the test can see the up button clear them.
		GM.up = GM.down = true;

		Press (cannon, "up");
		Assert.False (GM.up || GM.down);
		Engine.Run (1f);
		// Up tilts the barrel at 15 degrees a second, and stop holds it in place. A second up held
		// for 1.1 s would reach -31.5 at that rate, but the tilt ends at -30.
		Assert.Equal (-15f, Angle (control.toopo.transform.localEulerAngles.x), 1);
		Press (cannon, "stop");
		Engine.Run (1f);
		Assert.Equal (-15f, Angle (control.toopo.transform.localEulerAngles.x), 1);
		Press (cannon, "up");
		Engine.Run (1.1f);
		Assert.Equal (-30f, Angle (control.toopo.transform.localEulerAngles.x), 3);

		// Right turns the turret's z at 25 degrees a second, so 2 s give 50. Stop1 holds it there,
		// and left for 3 s gives 50 - 75 = -25.
		Press (cannon, "right");
		Engine.Run (2f);
		Assert.Equal (50f, Angle (control.toopo1.transform.localEulerAngles.z), 1);
		Press (cannon, "stop1");
		Engine.Run (1f);
		Assert.Equal (50f, Angle (control.toopo1.transform.localEulerAngles.z), 1);
		Press (cannon, "left");
		Engine.Run (3f);
		Assert.Equal (-25f, Angle (control.toopo1.transform.localEulerAngles.z), 1);

		// A shot shakes both the camera and the cannon for about 0.3 s here, then clears
		// GM.shootcheck. On the next frame both rotations are back to zero.
		GM.shootcheck = true;
		Engine.Run (0.2f);
		Assert.NotEqual (Vector3.zero, cam.transform.localEulerAngles);
		Assert.NotEqual (Vector3.zero, cannon.transform.localEulerAngles);
		Engine.Run (0.1f);
		Assert.False (GM.shootcheck);
		Engine.Frame ();
		Assert.Equal (Vector3.zero, cam.transform.localEulerAngles);
		Assert.Equal (Vector3.zero, cannon.transform.localEulerAngles);

		// The fire button's pointer handler sets GM.up on down and clears it on up.
		pointer.down ();
		Assert.True (GM.up);
		pointer.up ();
		Assert.False (GM.up);
	}

	// controlshift hands over between the truck on the boat and the cannon.
	[Fact]
	public void CannonModeFreezesTheTruckAndStopsTheBoatRocking ()
	{
		GameObject swap = Scenes.Make ("Shift");
		controlshift shift = swap.AddComponent<controlshift> ();
		shift.truck = Body ("Truck", "Player");
		shift.cam = Scenes.Make ("TruckCam");
		shift.cam1 = Scenes.Make ("CannonCam", null, false);
		shift.boat = Scenes.Make ("Boat");
		// A yaw of 90 lets the test check that the rocking changes only x.
		shift.boat.transform.localEulerAngles = new Vector3 (0, 90, 0);
		shift.boat.AddComponent<BarrelEffect> ();
		shift.boatsaver = Scenes.Make ("BoatSaver");
		shift.top1 = Scenes.Make ("Top1");
		shift.too2 = Scenes.Make ("Cannon");
		shift.canopoint = Scenes.Make ("CannonPoint");
		shift.canopoint.transform.position = new Vector3 (3, 4, 5);
		shift.camer = Scenes.Make ("Camer");
		shift.toopcontrol = Scenes.Make ("CannonControls", null, false);
		shift.shipbtn = Scenes.Make ("ShipBtn", null, false);
		shift.toopbtn = Scenes.Make ("CannonBtn");
		shift.truckcontrol = Scenes.Many ("TruckControl", 4);
		shift.truckcontrol [3].AddComponent<Slider> ();
		Transform boat = shift.boat.transform;
		// The boat rocks around x by 2 * sin(2t) degrees while its yaw stays at 90.
		Engine.Run (0.5f);
		Assert.Equal (Mathf.Sin (Time.time * 2) * 2, Angle (boat.localEulerAngles.x), 3);
		Assert.Equal (90f, boat.localEulerAngles.y, 2);

		// Pressing toop1 sets GM.i to 2, freezes the truck and moves the cannon to the cannon
		// point. It also sets the slider to 0.35, shrinks the truck controls to zero and swaps the
		// cameras and buttons. The boat then stops rocking.
		Press (swap, "toop1");
		Assert.Equal (2, GM.i);
		Assert.True (shift.truck.GetComponent<Rigidbody> ().isKinematic);
		Assert.Equal (new Vector3 (3, 4, 5), shift.too2.transform.position);
		Assert.Equal (0.35f, shift.truckcontrol [3].GetComponent<Slider> ().value);
		Assert.Equal (Vector3.zero, shift.truckcontrol [0].transform.localScale);
		Assert.True (shift.toopcontrol.activeSelf && shift.cam1.activeSelf && shift.shipbtn.activeSelf);
		Assert.False (shift.cam.activeSelf || shift.toopbtn.activeSelf || shift.boatsaver.activeSelf || shift.camer.activeSelf);
		Quaternion still = boat.localRotation;
		Engine.Run (0.5f);
		Assert.Equal (still, boat.localRotation);

		// Pressing ship1 undoes the switch: GM.i goes back to 1, the truck controls return to
		// scale 2 and the truck is free again. The cannon moves to a fixed local position and the
		// rocking resumes.
		Press (swap, "ship1");
		Assert.Equal (1, GM.i);
		Assert.False (shift.toopcontrol.activeSelf || shift.cam1.activeSelf || shift.shipbtn.activeSelf);
		Assert.True (shift.cam.activeSelf && shift.toopbtn.activeSelf && shift.boatsaver.activeSelf && shift.camer.activeSelf);
		Assert.Equal (new Vector3 (-1881f, 6.37f, 474f), shift.too2.transform.localPosition);
		Assert.Equal (new Vector3 (2, 2, 2), shift.truckcontrol [3].transform.localScale);
		Assert.False (shift.truck.GetComponent<Rigidbody> ().isKinematic);
		Engine.Run (0.5f);
		Assert.Equal (Mathf.Sin (Time.time * 2) * 2, Angle (boat.localEulerAngles.x), 3);
	}
}
