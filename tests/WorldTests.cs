/*
 * Builds small scenes of the world's machines, walkers, cameras and effects, then drives them
 * frame by frame and checks what they do. Each test creates named objects with On or Scenes.Make,
 * sets the shared static state on GM or GameManager.Instance, runs one Engine.Frame so the
 * components' start-up code runs, and only then steps time with Engine.Frame, Frames or Run. The
 * helpers Near and Turned compare positions, scales and rotations within a tolerance. Block and
 * Train set up the raycast targets and the game screen that the two train tests share.
 */
using System;
using System.Reflection;
using CnControls;
using SWS;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

/// <summary>The machines (train, excavator, crane) and the world's walkers, cameras and effects.</summary>
public class WorldTests : Play
{
	/// <summary>
	/// Returns the new component rather than its object, so callers can set its fields at once and
	/// still reach the object through gameObject.
	/// </summary>
	static T On<T> (string name, GameObject parent = null) where T : Component, new() => Scenes.Make (name, parent).AddComponent<T> ();

	/// <summary>
	/// The range is inclusive on both ends. With expected 1 and the default tolerance, any value
	/// from 0.999 to 1.001 passes.
	/// </summary>
	static void Near (float expected, float actual, float tolerance = 1e-3f) =>
		Assert.InRange (actual, expected - tolerance, expected + tolerance);

	/// <summary>
	/// Each axis is checked on its own, so the allowed region is a box rather than a sphere.
	/// Expected (1,1,1) accepts (1.0009,1.0009,1.0009), even though that point lies about 0.0016
	/// away.
	/// </summary>
	static void Near (Vector3 expected, Vector3 actual, float tolerance = 1e-3f)
	{
		Near (expected.x, actual.x, tolerance);
		Near (expected.y, actual.y, tolerance);
		Near (expected.z, actual.z, tolerance);
	}

	/// <summary>The local rotation is within tolerance degrees of Euler(euler).</summary>
	static void Turned (GameObject go, Vector3 euler, float tolerance = 1)
	{
		// Uses localRotation, so any turn of a parent object is not counted.
		Quaternion q = go.transform.localRotation, r = Quaternion.Euler (euler);
		// For unit quaternions, the absolute dot product is the cosine of half the angle between
		// them. Taking the absolute value makes q and -q count as the same rotation. Min stops
		// rounding above 1 from making Acos return NaN. As a result, Euler 300 and -60 compare as
		// equal.
		double dot = Math.Min (1, Math.Abs (q.x * r.x + q.y * r.y + q.z * r.z + q.w * r.w));
		// Converts twice the half-angle into degrees. Two rotations 90 degrees apart give a dot of
		// about 0.7071, so the result is 2 * 45 = 90, which fails the default tolerance of 1.
		Assert.InRange (2 * Math.Acos (dot) * 180 / Math.PI, 0, tolerance);
	}

	/// <summary>
	/// The object gets the tag as both its name and its tag, and a BoxCollider so that the train's
	/// ray and contacts can hit it.
	/// </summary>
	static GameObject Block (string tag, Vector3 at)
	{
		GameObject block = Scenes.Make (tag);
		block.tag = tag;
		block.transform.position = at;
		block.AddComponent<BoxCollider> ();
		return block;
	}

	// GamePlay with the HUD that ControlsOff hides, and the train on its spline.
	static traincontrol Train (int level, out GameController game)
	{
		// The level is set before any object exists, so whatever reads it during the first frame
		// already sees it.
		GameManager.Instance.i_CurrentLevel = level;
		GameObject gamePlay = Scenes.Make ("GamePlay");
		game = gamePlay.AddComponent<GameController> ();
		game.timerText = On<tk2dTextMesh> ("TimerText");
		game.timerText.gameObject.AddComponent<MeshRenderer> ();
		On<MeshRenderer> ("TimerBg");
		Scenes.Button ("PauseBtn", null, gamePlay, "pause");
		// Both dialogs are made with false and stay hidden, so the tests can check the moment each
		// one becomes active.
		game.levelCompleteDialog = Scenes.Make ("LevelCompleteDialog", null, false);
		game.gameOverDialog = Scenes.Make ("GameOverDialog", null, false);
		// The AudioSource and splineMove sit on the train object itself, and the tests read them
		// back with GetComponent to check the sound and the spline's speed and pause.
		GameObject go = Scenes.Make ("Train");
		go.AddComponent<AudioSource> ();
		go.AddComponent<splineMove> ();
		traincontrol train = go.AddComponent<traincontrol> ();
		train.slider = Scenes.Make ("Throttle");
		train.slider.AddComponent<Slider> ();
		train.sp = On<Text> ("SpeedText");
		// Five particle objects and three control objects. The win and game-over tests check which
		// particle objects turn on and that controls[0] collapses to zero scale.
		train.partic = Scenes.Many ("Partic", 5);
		train.controls = Scenes.Many ("TrainControl", 3);
		// The ray looks 2 units left: from PointA on level 5, from the train on level 8.
		Scenes.Make ("PointA").transform.position = new Vector3 (0, 0, 20);
		// This frame lets the train's start-up code run before any test touches the throttle.
		Engine.Frame ();
		return train;
	}

	[Fact]
	public void TrainThrottleStepsTheSpeedAndASlowArrivalWins ()
	{
		// On level 8 the ray starts from the train, which is at the origin.
		traincontrol train = Train (8, out GameController game);
		splineMove spline = train.GetComponent<splineMove> ();
		train.slider.GetComponent<Slider> ().value = 0.2f;
		train.ok ();
		Engine.Frame ();
		Assert.Equal (1, train.speed);
		// The text reads six times the speed. Speed 1 shows "6", and the 36 in the next test
		// matches speed 6.
		Assert.Equal ("6", train.sp.text);
		Assert.True (train.GetComponent<AudioSource> ().isPlaying);
		// The extra 0.1 s makes sure the step due at 10 s falls inside the run. "12" is speed 2,
		// and brake then brings both the train and its spline back to 1.
		Engine.Run (10.1f);
		Assert.Equal ("12", train.sp.text);
		train.brake ();
		Assert.Equal (1, train.speed);
		Assert.Equal (1, spline.speed);

		// At x = -1.5 the block is inside the 2-unit reach of the leftward ray. With the speed at
		// 1, the arrival counts as a win.
		Block ("Complete", new Vector3 (-1.5f, 0, 0));
		Engine.Frame ();
		Assert.True (GM.gamewin);
		Assert.Equal (0, train.speed);
		// A win pauses the spline, mutes all audio through AudioListener.pause, stops the timer
		// and hides the controls and the pause button.
		Assert.True (spline.paused);
		Assert.True (AudioListener.pause);
		Assert.False (GM.b_IsTimeEnable);
		Assert.Equal (Vector3.zero, train.controls [0].transform.localScale);
		Assert.False (GameObject.Find ("PauseBtn").GetComponent<tk2dButton> ().enabled);
		Assert.True (train.partic [0].activeSelf);
		Assert.False (train.partic [3].activeSelf);
		// The dialog is still hidden at 9.5 s after the win but shown by 10.1 s, so it appears
		// about 10 s after arrival.
		Engine.Run (9.5f);
		Assert.False (game.levelCompleteDialog.activeSelf);
		Engine.Run (0.6f);
		Assert.True (game.levelCompleteDialog.activeSelf);
		// The throttle's steps end with the level.
		Assert.Equal (0, train.speed);
		Assert.False (train.GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void TrainTooFastPassesCompleteAndTheOverMarkEndsTheGame ()
	{
		// On level 5 the ray starts from PointA at z = 20, which is why the blocks below sit at z
		// = 20.
		traincontrol train = Train (5, out GameController game);
		train.slider.GetComponent<Slider> ().value = 0.5f;
		train.ok ();
		Engine.Run (5f);
		// A second press steps at once and restarts the 10 s steps from there.
		train.ok ();
		// "36" matches this count: speed 1 after the first press, 2 at the second press, then
		// steps at 10, 20, 30 and 40 s of this run, giving 6.
		Engine.Run (45.1f);
		Assert.Equal ("36", train.sp.text);

		// At speed 6 the Complete block does not end the level, and the speed stays unchanged.
		GameObject complete = Block ("Complete", new Vector3 (-1.5f, 0, 20));
		Engine.Frame ();
		Assert.False (GM.gamewin);
		Assert.Equal (6, train.speed);

		// Complete is switched off so that only the over block is in the ray's path.
		complete.SetActive (false);
		GameObject over = Block ("over", new Vector3 (-1.5f, 0, 20));
		// The crash sound and the Smoke particle system belong to the over block, and both start
		// when the game ends.
		AudioSource crash = over.AddComponent<AudioSource> ();
		ParticleSystem smoke = On<ParticleSystem> ("Smoke", over);
		Engine.Frame ();
		Assert.True (GM.gameover);
		Assert.Equal (0, train.speed);
		Assert.True (crash.isPlaying);
		Assert.True (smoke.isPlaying);
		// Game over turns on only the first particle object; partic[1] stays off.
		Assert.True (train.partic [0].activeSelf);
		Assert.False (train.partic [1].activeSelf);
		Assert.False (game.gameOverDialog.activeSelf);
		Engine.Run (10.1f);
		Assert.True (game.gameOverDialog.activeSelf);
	}

	[Fact]
	public void ExcavatorPartsTurnUntilTheirPauseButton ()
	{
		excavatorMove digger = On<excavatorMove> ("Excavator");
		GameObject[] parts = Scenes.Many ("Part", 4);
		digger.fingers = parts [0];
		digger.turn = parts [1];
		digger.hand = parts [2];
		digger.arm = parts [3];
		// The finger collider starts hidden. It is shown while the fingers move and hidden again
		// by pauseFingers.
		digger.colliderFinger = Scenes.Make ("FingerCollider", null, false);
		digger.map = Scenes.Make ("Map");
		Engine.Frame ();
		// The excavator hides its map during the first frame.
		Assert.False (digger.map.activeSelf);

		digger.fingersUp ();
		digger.rightTurn ();
		digger.armDown ();
		digger.handUp ();
		Assert.True (digger.colliderFinger.activeSelf);
		Engine.Run (1.2f);
		// After 1.2 s the fingers are at -45, and they stay there once paused.
		Turned (digger.fingers, new Vector3 (-45, 0, 0), 2);
		digger.pauseFingers ();
		digger.pauseTurn ();
		Assert.False (digger.colliderFinger.activeSelf);
		Engine.Run (1.2f);
		Turned (digger.fingers, new Vector3 (-45, 0, 0), 2);
		// Turn was paused at 1.2 s and holds 30. The arm and hand were never paused, so their
		// angles reflect the full 2.4 s of motion.
		Turned (digger.turn, new Vector3 (0, 0, 30), 2);
		Turned (digger.arm, new Vector3 (25.75f, 0, 0), 0.5f);
		Turned (digger.hand, new Vector3 (-89.64063f, 0, 0), 0.5f);
	}

	[Fact]
	public void CraneUpKeepsTurningTheDrumOneWay ()
	{
		cranecontroller crane = On<cranecontroller> ("Crane");
		crane.controls = Scenes.Many ("Drum", 1);
		Engine.Frame ();
		// After 0.5 s the drum is at 100 and after 1.5 s at 300, a steady 200 degrees a second in
		// one direction. Turned compares rotations, so 300 is the same check as -60.
		crane.up ();
		Engine.Run (0.5f);
		Turned (crane.controls [0], new Vector3 (100, 0, 0));
		Engine.Run (1f);
		Turned (crane.controls [0], new Vector3 (300, 0, 0));
	}

	[Fact]
	public void WalkersAndTrafficHoldNearThePlayerAndFollowTheirTargets ()
	{
		// Some of the walker and traffic scripts read this level during their start-up.
		GM.i_CurrentLevel = 10;
		GameObject player = Scenes.Make ("Player"), other = Scenes.Make ("Player2");
		player.transform.position = new Vector3 (0, 0, 8);
		other.transform.position = new Vector3 (-30, 0, 0);
		GameObject enemy = Scenes.Make ("Enemy");
		enemy.transform.position = new Vector3 (-20, 0, 0);
		splineMove enemyPath = enemy.AddComponent<splineMove> ();
		Animation enemyAnim = enemy.AddComponent<Animation> ();
		// The enemy is 10 units from other and about 21.5 units from player, both far enough that
		// it keeps walking.
		enemy.AddComponent<enemystop> ().players = new[] { other, player };
		splineMove carPath = On<splineMove> ("TrafficCar");
		carPath.transform.position = new Vector3 (0, 0, 10);
		// The car is 2 units from the player at the start, close enough to pause its spline.
		// Moving the player to z = 2 puts it 8 units away, and the car starts moving again.
		carPath.gameObject.AddComponent<trafficdistance> ().player = player;
		NavMeshAgent chaser = On<NavMeshAgent> ("Chaser");
		chaser.gameObject.AddComponent<finding> ().target = player.transform;
		NavMeshAgent police = On<NavMeshAgent> ("Police");
		followcar follow = On<followcar> ("Follow");
		follow.truck = player;
		follow.car = police.gameObject;
		Rigidbody body = On<Rigidbody> ("Pedestrian");
		body.gameObject.AddComponent<Animator> ();
		TSTrafficAI ai = body.gameObject.AddComponent<TSTrafficAI> ();
		PedestrianController pedestrian = body.gameObject.AddComponent<PedestrianController> ();
		TSAntiRollBar roll = On<TSAntiRollBar> ("AntiRoll");
		roll.wheel1 = On<TSSimpleCar_Wheel> ("WheelL");
		roll.wheel2 = On<TSSimpleCar_Wheel> ("WheelR");
		// The two wheels differ in compression by 0.2. The anti-roll bar gives them equal and
		// opposite forces of 1200.
		roll.wheel1.compression = 0.3f;
		roll.wheel2.compression = 0.1f;
		walk lady = On<walk> ("Walker");
		lady.lady = Scenes.Make ("Lady", null, false);

		Engine.Frame ();
		Engine.Run (1f);
		Assert.False (enemyPath.paused);
		Assert.True (enemyAnim.IsPlaying ("Walk"));
		Assert.True (carPath.paused);
		Assert.Equal (player.transform.position, chaser.destination);
		Assert.Equal (player.transform.position, police.destination);
		Assert.True (lady.lady.activeSelf);
		// Within the first second the walker shows its lady and moves about 1 unit along its local
		// z.
		Near (1, lady.transform.localPosition.z, 0.01f);
		Near (1200, roll.wheel1.AntiRollBarForce, 0.01f);
		Near (-1200, roll.wheel2.AntiRollBarForce, 0.01f);

		player.transform.position = new Vector3 (0, 0, 2);
		// enemystop holds for either player: players[0] one unit away, players[1] far.
		other.transform.position = new Vector3 (-20, 0, 1);
		// Called directly rather than through a frame, so the inputs to the pedestrian's
		// locomotion are exactly these values.
		ai.OnUpdateAI (0.5f, 0.3f, 0.8f, false);
		Engine.Frame ();
		Assert.True (enemyPath.paused);
		Assert.True (enemyAnim.IsPlaying ("Idle"));
		Assert.False (enemyAnim.IsPlaying ("Walk"));
		Assert.False (carPath.paused);
		Assert.Equal (new Vector3 (0, 0, 2), chaser.destination);
		Assert.Equal (new Vector3 (0, 0, 2), police.destination);
		// PedestrianController keeps locomotion private, so the test reads it by reflection.
		// Renaming the field makes GetField return null, and this line then fails.
		Locomotion locomotion = (Locomotion)typeof (PedestrianController).GetField ("locomotion", BindingFlags.NonPublic | BindingFlags.Instance).GetValue (pedestrian);
		Near (0.5f, locomotion.speed);
		Near (22.5f, locomotion.direction);
		// The pedestrian's rigidbody has all three rotation axes frozen.
		Assert.Equal (RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ, body.constraints);
		body.velocity = new Vector3 (1, 0, 3);
		// Facing +z with velocity (1, 0, 3), the speed along the heading is 3.
		ai.UpdateCarSpeed (out float carSpeed);
		Assert.Equal (3, carSpeed);
		// The speed is along the walker's heading: facing +x, the x velocity.
		body.transform.eulerAngles = new Vector3 (0, 90, 0);
		ai.UpdateCarSpeed (out carSpeed);
		Near (1, carSpeed);
	}

	[Fact]
	public void OrbitCameraCirclesItsTargetAndClampsThePitch ()
	{
		GameObject car = Scenes.Make ("Car");
		car.transform.position = new Vector3 (5, 0, 5);
		MouseOrbit1 orbit = On<MouseOrbit1> ("Camera");
		orbit.target = car.transform;
		// The axis names are spelled as the camera reads them. With a yaw input of 1, 2.5 s gives
		// 100 degrees, or 40 degrees a second.
		CnInputManager.SetAxis ("Horizontl", 1);
		CnInputManager.SetAxis ("Verticl", 0);
		Engine.Run (2.5f);
		Turned (orbit.gameObject, new Vector3 (0, 100, 0), 0.2f);
		// The camera sits at the target plus the yaw-rotated offset (0, 2.5, -10): 10 units behind
		// it and 2.5 units up.
		Near (Quaternion.Euler (0, 100, 0) * new Vector3 (0, 2.5f, -10) + car.transform.position, orbit.transform.position, 0.05f);

		CnInputManager.SetAxis ("Horizontl", 0);
		CnInputManager.SetAxis ("Verticl", -50);
		Engine.Run (1f);
		// Strong input in either direction stops at pitch 80 going one way and -20 going the
		// other.
		Turned (orbit.gameObject, new Vector3 (80, 100, 0), 0.2f);
		CnInputManager.SetAxis ("Verticl", 50);
		Engine.Run (1f);
		Turned (orbit.gameObject, new Vector3 (-20, 100, 0), 0.2f);
		// CnInputManager axes are static, so they are reset here and the next test does not
		// inherit this input.
		CnInputManager.SetAxis ("Verticl", 0);
	}

	[Fact]
	public void WheelTurnsAndSpraysInWaterOnlyAboveWalkingSpeed ()
	{
		// The flag names are used as the wheel reads them.
		GM.water = true;
		GM.forwrad = true;
		RCC_CarControllerV3 car = On<RCC_CarControllerV3> ("Boat");
		car.speed = 5;
		yroatation wheel = On<yroatation> ("Wheel");
		wheel.player = car.gameObject;
		wheel.particles = Scenes.Many ("Spray", 4, null, false);
		Engine.Frames (10);
		// Ten frames at speed 5 reach 50 degrees, or 5 degrees a frame forward. The four backward
		// frames below go from 50 down to 30 at the same rate.
		Turned (wheel.gameObject, new Vector3 (50, 0, 0), 0.1f);
		Assert.All (wheel.particles, p => Assert.True (p.activeSelf));
		GM.forwrad = false;
		GM.backward = true;
		Engine.Frames (4);
		Turned (wheel.gameObject, new Vector3 (30, 0, 0), 0.1f);
		car.speed = 2;
		Engine.Frames (2);
		// At speed 2 the wheel holds its angle and the spray turns off. At speed 5 the spray comes
		// back within one frame.
		Turned (wheel.gameObject, new Vector3 (30, 0, 0), 0.1f);
		Assert.All (wheel.particles, p => Assert.False (p.activeSelf));
		car.speed = 5;
		Engine.Frame ();
		Assert.All (wheel.particles, p => Assert.True (p.activeSelf));
		// Out of the water the spray goes off at any speed.
		GM.water = false;
		Engine.Frame ();
		Assert.All (wheel.particles, p => Assert.False (p.activeSelf));
	}

	[Fact]
	public void BreakablesShatterOnTheFloorAndCracksLightTheirParticles ()
	{
		misspart vase = On<misspart> ("Vase");
		vase.part = Scenes.Make ("Shards");
		vase.part.transform.position = new Vector3 (0, 100, 0);
		GameObject wall = Scenes.Make ("Wall"), floor = Scenes.Make ("Floor");
		floor.tag = "floor";
		floor.transform.position = new Vector3 (3, -1, 0);
		CollisionScript glass = On<CollisionScript> ("Glass");
		glass.gameObject.AddComponent<Collider2D> ();
		GameObject crack = Scenes.Make ("crack2");
		crack.AddComponent<Collider2D> ();
		ParticleSystem[] bursts = { On<ParticleSystem> ("crackParticle3"), On<ParticleSystem> ("crackParticle4"), On<ParticleSystem> ("crackParticle5") };
		Engine.Frame ();

		Engine.CollisionEnter (vase.gameObject, wall);
		Engine.Frame ();
		// The implicit bool of a Unity object is false once it is destroyed. Hitting the wall
		// leaves the vase intact, and hitting the floor destroys it.
		Assert.True (vase);
		Engine.CollisionEnter (vase.gameObject, floor);
		Engine.Frame ();
		Assert.False (vase);
		// Instantiate names the copy with "(Clone)". The shards appear at the floor's position,
		// not at the vase's or at their own position of y = 100.
		Assert.Equal (floor.transform.position, GameObject.Find ("Shards(Clone)").transform.position);

		Engine.TriggerEnter2D (crack, glass.gameObject);
		Engine.Frame ();
		// The crack is destroyed, and the three crackParticle systems, found only by name, all
		// start playing.
		Assert.False (crack);
		Assert.All (bursts, b => Assert.True (b.isPlaying));
	}

	// collisionmove snaps the yaw at each physics step of the contact.
	[Theory]
	[InlineData ("move", 100, 90)]
	[InlineData ("move", 45, 0)]
	[InlineData ("win", 45, 90)]
	[InlineData ("win", 100, 100)]
	[InlineData ("win", 150, 0)]
	[InlineData ("Untagged", 45, 45)]
	public void PushedPartSnapsItsYawOnContact (string tag, float yaw, float snapped)
	{
		// From the rows: with "move", 100 snaps to 90 and 45 to 0. With "win", 45 snaps to 90, 100
		// stays and 150 snaps to 0. Any other tag leaves the yaw alone.
		collisionmove part = On<collisionmove> ("Gate");
		part.transform.localEulerAngles = new Vector3 (0, yaw, 0);
		GameObject pusher = Scenes.Make ("Pusher");
		pusher.tag = tag;
		Engine.Frame ();
		Engine.CollisionEnter (part.gameObject, pusher);
		Engine.Frame ();
		Turned (part.gameObject, new Vector3 (0, snapped, 0), 0.1f);
	}

	/// <summary>
	/// Ten marker types, in order. The level-10 table below relies on this order.
	/// </summary>
	static readonly Type[] markers = { typeof (scale), typeof (scale1), typeof (scale2), typeof (scale3), typeof (scale4),
		typeof (scale5), typeof (scale6), typeof (scale7), typeof (scale8), typeof (scale9) };

	static GameObject[] Markers ()
	{
		GameObject[] all = new GameObject[markers.Length];
		for (int k = 0; k < all.Length; k++) {
			all [k] = Scenes.Make (markers [k].Name);
			// AddComponent<T> needs its type known at compile time, so the generic method is
			// closed over each Type at run time and invoked.
			typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (markers [k]).Invoke (all [k], null);
		}
		return all;
	}

	[Fact]
	public void MarkersPulseToTheirLevelSizeAndPoint3LeavesThemOnLevel10 ()
	{
		GM.i_CurrentLevel = 10;
		GameObject[] all = Markers ();
		Vector3 common = new Vector3 (0.48f, 0.48f, 0.48f);
		Vector3[] level10 = { new Vector3 (0.6237f, 0.2191f, 2.094f), new Vector3 (0.02f, 0.0056f, 0.053f),
			new Vector3 (0.01872f, 0.0055f, 0.0522f), new Vector3 (0.253f, 0.235f, 0.3375f), new Vector3 (0.02f, 0.0057f, 0.0546f),
			new Vector3 (0.654f, 0.5785f, 0.604f), common, common, common, common };
		Engine.Frame ();
		Engine.Run (0.5f);
		// Half a second in, each marker reaches its level-10 size. The last four share one common
		// size.
		for (int k = 0; k < all.Length; k++) Near (level10 [k], all [k].transform.localScale);
		Engine.Run (0.5f);
		// A second later they are all back at scale one, which completes one pulse.
		Assert.All (all, m => Near (Vector3.one, m.transform.localScale));

		// Point 3 retargets scale and scale1 on levels 1 to 4 only.
		GM.point = 3;
		Engine.Frames (25);
		// On level 10, point 3 does not retarget scale or scale1; after 25 frames both are simply
		// at their level-10 sizes again.
		Near (level10 [1], all [1].transform.localScale);
		Near (level10 [0], all [0].transform.localScale);
	}

	[Fact]
	public void MarkerOnAnEarlyLevelRetargetsOnPoint2 ()
	{
		GM.i_CurrentLevel = 2;
		GameObject[] all = Markers ();
		Engine.Frame ();
		Engine.Run (0.5f);
		Near (new Vector3 (0.0195f, 0.0057f, 0.0544f), all [0].transform.localScale);
		GM.point = 2;
		Engine.Frames (26);
		// On level 2, point 2 gives the first marker a new target size, reached within 26 frames.
		Near (new Vector3 (0.69f, 0.203f, 1.94f), all [0].transform.localScale);
	}

	[Fact]
	public void DecorativeScriptsRunTheirEffectsOverTime ()
	{
		GM.i_CurrentLevel = 2;
		// Spinners and their turn after the first second (iTween brings far ends a turn nearer).
		(GameObject go, Vector3 turned)[] spins = {
			(On<LoopRotate> ("LoopRotate").gameObject, new Vector3 (0, 0, 5)),
			(On<MOVETRYE> ("MOVETRYE").gameObject, new Vector3 (-35, 0, 0)),
			(On<Rotation> ("Rotation").gameObject, new Vector3 (0, 0, 5 - 20)),
			(On<whelling> ("whelling").gameObject, new Vector3 (0, 0, -500)),
			(On<xxroatation> ("xxroatation").gameObject, new Vector3 (150, 0, 0)),
			(On<yroatation2> ("yroatation2").gameObject, new Vector3 (0, 100, 0)),
			(On<yroatation3> ("yroatation3").gameObject, new Vector3 (0, 25, 0)),
			(On<zroatation1> ("zroatation1").gameObject, new Vector3 (0, 0, 200)),
			(On<zroatation2> ("zroatation2").gameObject, new Vector3 (0, 0, -50)),
			(On<zroatation3> ("zroatation3").gameObject, new Vector3 (0, 0, 50)),
			(On<cartrye> ("cartrye").gameObject, new Vector3 (-300, 0, 0)),
		};
		GameObject arrow = On<ArrowEffect> ("ArrowEffect").gameObject, button = On<ButtonEffect> ("ButtonEffect").gameObject;
		GameObject scaleBtn = On<ScaleBtnEffect> ("ScaleBtnEffect").gameObject, grow = On<timescale> ("timescale").gameObject;
		GameObject down = On<DownArrowEffect> ("DownArrowEffect").gameObject, left = On<LeftArrowEffect> ("LeftArrowEffect").gameObject;
		tk2dTextMesh text = On<tk2dTextMesh> ("Blinktext");
		text.gameObject.AddComponent<Blinktext> ();
		BlinkEffect blink = On<BlinkEffect> ("BlinkEffect");
		tk2dSprite mate = On<tk2dSprite> ("Mate");
		blink.mate = mate.gameObject;
		GameObject updown = On<updown> ("updown").gameObject, updown1 = On<updown1> ("updown1").gameObject;
		updown.transform.localPosition = new Vector3 (0, 1, 0);
		GameObject car6 = Scenes.Make ("Car_6"), car7 = Scenes.Make ("Car_7");
		On<carsmove1> ("carsmove1");
		On<carmove2> ("carmove2");
		GameObject box = On<container> ("container").gameObject;
		carbody body = On<carbody> ("carbody");
		body.cars = Scenes.Many ("CarModel", 3, null, false);
		body.cars [0].SetActive (true);
		GameObject target = Scenes.Make ("Target");
		target.transform.position = new Vector3 (0, 0, 20);
		camermovementt pan = On<camermovementt> ("camermovementt");
		pan.target = target.transform;
		camermove pan1 = On<camermove> ("camermove");
		pan1.traget = target.transform;
		pan1.speed = 1;
		Renderer sky = On<MeshRenderer> ("bgScrollling");
		sky.gameObject.AddComponent<bgScrollling> ().speed = 0.5f;
		ParticleSystem[] sparks = { On<ParticleSystem> ("collision"), On<ParticleSystem> ("partical1") };
		foreach (ParticleSystem p in sparks) p.gameObject.AddComponent<MeshRenderer> ();
		ScrollScript scroll = On<ScrollScript> ("ScrollScript");
		Loadingdots dots = On<Loadingdots> ("Loadingdots");
		dots.dots = Scenes.Many ("Dot", 3, null, false);
		boas boat = On<boas> ("boas");
		boat.part = Scenes.Make ("Wake");

		Engine.Frame ();
		// The first frame already turns the button by 5 degrees, makes the text red, shows the
		// first dot and keeps the boat's wake hidden.
		Turned (button, new Vector3 (0, 0, 5), 0.1f);
		Assert.Equal (Color.red, text.color);
		Assert.True (dots.dots [0].activeSelf);
		Assert.False (dots.dots [1].activeSelf);
		Assert.False (boat.part.activeSelf);
		Assert.All (sparks, p => Assert.True (p.isPlaying && p.GetComponent<Renderer> ().sortingOrder == 50));

		Engine.Frames (5);
		Near (new Vector3 (0.99f, 1, 1), arrow.transform.localScale);
		Turned (button, new Vector3 (0, 0, 0.5f), 0.05f);
		Near (new Vector3 (1.01f, 1.01f, 1.01f), scaleBtn.transform.localScale);
		Near (new Vector3 (1.19f, 1.19f, 1.19f), grow.transform.localScale);
		Near (new Vector3 (0, -0.04f, 0), down.transform.position);
		Near (new Vector3 (0.04f, 0, 0), left.transform.position);
		Assert.Equal (Color.green, mate.color);
		// The texture offset equals the scroll speed of 0.5 times 0.12.
		Near (0.12f * 0.5f, sky.sharedMaterial.GetTextureOffset ("_MainTex").x);

		// 51 frames: 51 Updates, 50 of each tween (started at the first Start).
		Engine.Run (0.9f);
		foreach (var (go, turned) in spins) Turned (go, turned);
		Near (new Vector3 (0, 1 - 0.003f, 0), updown.transform.localPosition, 1e-4f);
		Turned (updown1, Vector3.zero, 0.1f);
		Near (460.5f / 15, car6.transform.localPosition.z, 0.01f);
		Near (210f / 25, car7.transform.localPosition.z, 0.01f);
		Near (0.25f, box.transform.localPosition.y, 0.01f);
		// ScrollScript moves 3 units a second toward -x, so its x is -3 times the elapsed 51
		// frames of time.
		Near (-3 * 51 * Engine.FrameTime, scroll.transform.position.x, 0.01f);
		// The first camera closes on the target at 2.5 units a second and the second at its speed
		// of 1.
		Near (51 * 2.5f * Engine.FrameTime, Vector3.Distance (Vector3.zero, pan.transform.position), 0.05f);
		Near (51 * Engine.FrameTime, Vector3.Distance (Vector3.zero, pan1.transform.position), 0.05f);
		Assert.True (dots.dots [1].activeSelf);

		Assert.Equal (1, Routines (blink));

		Engine.Run (2.1f);
		Assert.Equal (Color.white, text.color);
		Assert.All (dots.dots, d => Assert.False (d.activeSelf));
		Assert.Equal (Color.white, mate.color);
		sky.gameObject.SetActive (false);
		// Turning the sky object off brings its texture offset back to 0.
		Near (0, sky.sharedMaterial.GetTextureOffset ("_MainTex").x);

		Engine.Run (2.5f);
		// Some time after the first 3.5 s, updown1 is tilted between 10 and 20 degrees.
		Assert.InRange (updown1.transform.localEulerAngles.x, 10, 20);
		Assert.True (body.cars [0].activeSelf);
		Engine.Run (15f);
		// carbody switches from the first car model to the second during the following 15 s.
		Assert.False (body.cars [0].activeSelf);
		Assert.True (body.cars [1].activeSelf);

		// The cameras move by their speed per second of game time, whatever the frame's length.
		Vector3 at = pan.transform.position, at1 = pan1.transform.position;
		// At half time scale, ten frames move each camera half as far as they would at normal
		// speed.
		Time.timeScale = 0.5f;
		Engine.Frames (10);
		Near (10 * Engine.FrameTime * Time.timeScale * 2.5f, Vector3.Distance (at, pan.transform.position), 0.005f);
		Near (10 * Engine.FrameTime * Time.timeScale, Vector3.Distance (at1, pan1.transform.position), 0.005f);
	}
}
