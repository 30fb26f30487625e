/*
 * Tests the driving-side scripts one by one, each on a small scene built from Scenes helpers and
 * Body's tagged colliders. The scripts covered are the gear lever, steering schemes, camera
 * switcher, hitch, time pickups, force, slow and freeze zones, fire, and the attacker. Tests send
 * contacts through Engine and button messages through tk2dButton.Press, and step game time with
 * Engine.Run. They then check transforms, rigidbodies, active flags and GameManager fields. Where
 * a result depends on time, two runs bracket the moment from both sides, such as 19.9 s and 20.1 s
 * for a pickup's return.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DrivingTests : Play
{
	/// <summary>A collider tagged for the scripts' contact tests.</summary>
	static GameObject Body (string name, string tag = "Untagged", bool trigger = false)
	{
		GameObject go = Scenes.Make (name);
		go.tag = tag;
		go.AddComponent<BoxCollider> ().isTrigger = trigger;
		return go;
	}

	static Vector3 Scale (GameObject go) => go.transform.localScale;

	[Fact]
	public void GearLeverShiftsThroughItsThreeBands ()
	{
		GameObject[] cars = Scenes.Many ("Car", 4);
		foreach (GameObject car in cars) car.AddComponent<RCC_CarControllerV3> ();
		grea lever = Scenes.Make ("Gears").AddComponent<grea> ();
		lever.cars = cars;
		lever.controls = Scenes.Many ("GearIcon", 3);
		Scrollbar bar = lever.controls [2].AddComponent<Scrollbar> ();
		// GM.carsno picks which car the lever drives, here cars [2].
		GM.carsno = 2;
		Engine.Frame ();
		// Start-up is expected to put the scrollbar at 0.5, the middle band.
		Assert.Equal (0.5f, bar.value);

		// At 0.5, down selects gear 0 and takes control away from the selected car.
		lever.down ();
		Assert.Equal (0, GM.Gera);
		Assert.False (cars [2].GetComponent<RCC_CarControllerV3> ().canControl);

		// Below the middle (0.2), down gives gear 1 and returns control. Above it (0.9), down
		// gives gear 2. Between the two, the gear icons swap between zero and 1.25 scale.
		bar.value = 0.2f;
		lever.down ();
		Assert.Equal (1, GM.Gera);
		Assert.True (cars [2].GetComponent<RCC_CarControllerV3> ().canControl);
		Assert.Equal (Vector3.zero, Scale (lever.controls [0]));
		Assert.Equal (new Vector3 (1.25f, 1.25f, 1.25f), Scale (lever.controls [1]));

		bar.value = 0.9f;
		lever.down ();
		Assert.Equal (2, GM.Gera);
		Assert.Equal (new Vector3 (1.25f, 1.25f, 1.25f), Scale (lever.controls [0]));
		Assert.Equal (Vector3.zero, Scale (lever.controls [1]));
		// Cars other than the selected one are not touched and keep their control.
		Assert.True (cars.Where ((c, k) => k != 2).All (c => c.GetComponent<RCC_CarControllerV3> ().canControl));
	}

	[Fact]
	public void SteeringSchemeButtonsSwitchWheelTiltAndButtons ()
	{
		GameObject panel = Scenes.Make ("Steering");
		controlsawitch steering = panel.AddComponent<controlsawitch> ();
		steering.controls = Scenes.Many ("SteerControl", 7);
		RectTransform rect = steering.controls [6].AddComponent<RectTransform> ();
		// The flag is set on before start-up so the test can show that start-up turns it off and
		// moves control 6 to x = -179.
		RCC_Settings.instance.useSteeringWheelForSteering = true;
		Engine.Frame ();
		Assert.False (RCC_Settings.instance.useSteeringWheelForSteering);
		Assert.Equal (-179f, rect.anchoredPosition.x);

		// Each scheme button sends its message to the panel. Wheel (street), tilt (Title) and
		// arrows (leftr) each set the RCC_Settings flags and show or shrink their own controls.
		Scenes.Button ("Wheel", null, panel, "street").GetComponent<tk2dButton> ().Press ();
		Assert.Equal (2, GM.i);
		Assert.True (RCC_Settings.instance.useSteeringWheelForSteering);
		Assert.False (steering.controls [0].activeSelf);
		Assert.True (steering.controls [5].activeSelf);
		Assert.Equal (Vector3.zero, Scale (steering.controls [2]));
		Assert.Equal (Vector3.one, Scale (steering.controls [4]));

		Scenes.Button ("Tilt", null, panel, "Title").GetComponent<tk2dButton> ().Press ();
		Assert.Equal (3, GM.i);
		Assert.True (RCC_Settings.instance.useAccelerometerForSteering);
		Assert.False (RCC_Settings.instance.useSteeringWheelForSteering);
		Assert.False (steering.controls [5].activeSelf);
		Assert.True (steering.controls [1].activeSelf);

		// Control 6 is moved away so the test can show the arrows scheme putting it back at (-179,
		// 50) within 0.1 s.
		rect.anchoredPosition = new Vector2 (0, 0);
		Scenes.Button ("Arrows", null, panel, "leftr").GetComponent<tk2dButton> ().Press ();
		Assert.Equal (1, GM.i);
		Assert.False (RCC_Settings.instance.useAccelerometerForSteering);
		Assert.True (steering.controls [0].activeSelf);
		Assert.False (steering.controls [1].activeSelf);
		Assert.Equal (Vector3.one, Scale (steering.controls [3]));
		Assert.Equal (Vector3.zero, Scale (steering.controls [4]));
		Engine.Run (0.1f);
		Assert.Equal (new Vector2 (-179, 50), rect.anchoredPosition);
	}

	[Fact]
	public void CameraButtonTogglesTheTwoViewsOfTheCar ()
	{
		RCC_Camera chase = Scenes.Make ("RCCCamera").AddComponent<RCC_Camera> ();
		GameObject switcher = Scenes.Make ("CameraSwitch");
		cameractive views = switcher.AddComponent<cameractive> ();
		views.cam = Scenes.Many ("Cam", 3);
		views.cam [1].SetActive (false);
		tk2dButton button = Scenes.Button ("CamBtn", null, switcher, "camer").GetComponent<tk2dButton> ();
		// With carsno 2, the switcher toggles between cams 0 and 1 and leaves the chase camera's
		// mode at 0.
		GM.carsno = 2;
		Engine.Frame ();

		button.Press ();
		Assert.False (views.cam [0].activeSelf);
		Assert.True (views.cam [1].activeSelf);
		button.Press ();
		Assert.True (views.cam [0].activeSelf);
		Assert.False (views.cam [1].activeSelf);
		Assert.Equal (0, chase.cameraMode);
	}

	[Theory]
	[InlineData (0, 1)]
	[InlineData (1, 2)]
	public void CameraButtonOnBikesCyclesChaseFixedAndBack (int carsno, int fixedCam)
	{
		RCC_Camera chase = Scenes.Make ("RCCCamera").AddComponent<RCC_Camera> ();
		cameractive views = Scenes.Make ("CameraSwitch").AddComponent<cameractive> ();
		views.cam = Scenes.Many ("Cam", 3, null, false);
		views.cam [0].SetActive (true);
		GM.carsno = carsno;
		Engine.Frame ();

		// Three calls cycle: chase mode 1 with cam 0, then the fixed cam, then chase mode 2 with
		// cam 0 again.
		views.camer ();
		Assert.Equal (1, chase.cameraMode);
		Assert.True (views.cam [0].activeSelf);
		views.camer ();
		Assert.False (views.cam [0].activeSelf);
		Assert.True (views.cam [fixedCam].activeSelf);
		views.camer ();
		Assert.Equal (2, chase.cameraMode);
		Assert.True (views.cam [0].activeSelf);
		Assert.False (views.cam [fixedCam].activeSelf);
	}

	[Fact]
	public void JointZoneOffersTheHitchAndHitchingSwapsTheCart ()
	{
		Level (1);
		GameObject quad = Body ("Quadbike");
		joint hitch = quad.AddComponent<joint> ();
		hitch.jointbtn = Scenes.Make ("JointBtn", null, false);
		hitch.cart = Scenes.Make ("Cart");
		hitch.cart1 = Scenes.Make ("CartHitched", null, false);
		hitch.quadbike = quad;
		// The Joint tag marks the hitch zone. Inside it the button shows and GM.point is 2;
		// outside it the button hides and GM.point is 0.
		GameObject zone = Body ("JointZone", "Joint", true);
		Engine.Frame ();

		Engine.TriggerEnter (quad, zone);
		Assert.True (hitch.jointbtn.activeSelf);
		Assert.Equal (2, GM.point);
		Engine.TriggerExit (quad, zone);
		Assert.False (hitch.jointbtn.activeSelf);
		Assert.Equal (0, GM.point);

		Engine.TriggerEnter (quad, zone);
		// The hitch is sent as the joing message while the quadbike is still in the zone. The
		// quadbike is then placed at a fixed pose, the HUD controls are hidden except Control7,
		// and the loose cart is swapped for the hitched one.
		Scenes.Button ("Hitch", null, quad, "joing").GetComponent<tk2dButton> ().Press ();
		Assert.Equal (2, GM.point);
		Assert.False (hitch.jointbtn.activeSelf);
		Assert.Equal (new Vector3 (1287.567f, 703.8f, -385.447f), quad.transform.localPosition);
		Assert.Equal (178.8f, quad.transform.localEulerAngles.y, 2);
		Assert.All (GameObject.Find ("GamePlay").GetComponent<controloff> ().controls, c => Assert.False (c.activeSelf));
		Assert.True (GameObject.Find ("Control7").activeSelf);
		Assert.False (hitch.cart.activeSelf);
		Assert.True (hitch.cart1.activeSelf);
	}

	static timerincrease TimePickups (out GameObject player, out GameObject[] pickups)
	{
		player = Body ("Player");
		timerincrease bonus = player.AddComponent<timerincrease> ();
		bonus.sound = Scenes.Make ("PickupSound");
		bonus.sound.AddComponent<AudioSource> ();
		// There are three trigger pickups tagged timer1, with the clock at 30 s so the added bonus
		// is easy to read.
		bonus.timers = pickups = new[] { "t1", "t2", "t3" }.Select (n => Body (n, "timer1", true)).ToArray ();
		GM.f_Seconds = 30;
		Engine.Frame ();
		return bonus;
	}

	[Fact]
	public void TimePickupAddsItsBonusAndComesBack20sLater ()
	{
		timerincrease bonus = TimePickups (out GameObject player, out GameObject[] pickups);
		// Reflection reads the script's private field a, which the test uses as an index into the
		// three bonus values below.
		int a = (int)typeof (timerincrease).GetField ("a", BindingFlags.NonPublic | BindingFlags.Instance).GetValue (bonus);

		Engine.TriggerEnter (player, pickups [0]);
		Assert.True (bonus.sound.GetComponent<AudioSource> ().isPlaying);
		Assert.False (pickups [0].activeSelf);
		Assert.Equal (30f + new[] { 10, 12, 15 } [a], GM.f_Seconds);
		// 19.9 s and 20.1 s bracket the pickup's return at 20 s.
		Engine.Run (19.9f);
		Assert.False (pickups [0].activeSelf);
		Engine.Run (0.2f);
		Assert.True (pickups [0].activeSelf);
	}

	[Fact]
	public void TwoTimePickupsWithin20sEachComeBack20sAfterTheirOwn ()
	{
		TimePickups (out GameObject player, out GameObject[] pickups);
		Engine.TriggerEnter (player, pickups [0]);
		Engine.Run (5f);
		Engine.TriggerEnter (player, pickups [1]);
		// At 20.1 s pickup 0 is back, while pickup 1, taken at 5 s, has been gone only 15.1 s.
		// Five more seconds bring it back, so each pickup keeps its own 20 s.
		Engine.Run (15.1f);
		Assert.True (pickups [0].activeSelf);
		Assert.False (pickups [1].activeSelf);
		Engine.Run (5f);
		Assert.True (pickups [1].activeSelf);
	}

	[Fact]
	public void ForceZonePushesAndSlowZoneSlowsTimeFor035s ()
	{
		GameObject car = Body ("Car");
		Rigidbody body = car.AddComponent<Rigidbody> ();
		car.AddComponent<force> ();
		car.transform.rotation = Quaternion.Euler (0, 90, 0);
		GM.i_CurrentLevel = 1;
		Engine.Frame ();

		// Both a trigger and a collision with force-tagged objects push the car. The test checks
		// the summed force on the car facing 90°.
		Engine.TriggerEnter (car, Body ("Push", "force", true));
		Engine.CollisionEnter (car, Body ("Ramp", "force"));
		Vector3 f = body.GetAccumulatedForce ();
		Assert.Equal (800000f, f.x, 0);
		Assert.Equal (-40000f, f.z, 0);

		// The tilt is set so that the slow zone's later restore can be seen clearing x and z while
		// keeping the 90° heading.
		car.transform.rotation = Quaternion.Euler (10, 90, 5);
		Engine.TriggerEnter (car, Body ("Slow", "slow", true));
		Assert.Equal (0.1f, Time.timeScale);
		// Time scale 0.1 holds through 3.4 s of Engine.Run and is back to 1 by 3.6 s.
		Engine.Run (3.4f);
		Assert.Equal (0.1f, Time.timeScale);
		Engine.Run (0.2f);
		Assert.Equal (1f, Time.timeScale);
		Vector3 e = car.transform.localEulerAngles;
		Assert.Equal (0f, e.x, 3);
		Assert.Equal (90f, e.y, 3);
		Assert.Equal (0f, e.z, 3);
	}

	[Theory]
	[InlineData (5f, true)]
	[InlineData (355f, true)]
	[InlineData (45f, false)]
	public void ForceZonePushesOnlyNearAHeadingOfTheCompass (float heading, bool pushed)
	{
		GameObject car = Body ("Car");
		Rigidbody body = car.AddComponent<Rigidbody> ();
		car.AddComponent<force> ();
		// Headings of 5° and 355° lie on either side of 0° and get a push of 800000 in all; 45°
		// gets no push.
		car.transform.rotation = Quaternion.Euler (0, heading, 0);
		Engine.Frame ();
		Engine.TriggerEnter (car, Body ("Push", "force", true));
		Assert.Equal (pushed ? 800000f : 0f, body.GetAccumulatedForce ().magnitude, 0);
	}

	[Fact]
	public void FreezeZonesLiftGravityAndLaterRestoreIt ()
	{
		GameObject player = Body ("Player");
		Rigidbody body = player.AddComponent<Rigidbody> ();
		// A constraint is set first so the check after landing can show the constraints cleared to
		// None.
		body.constraints = RigidbodyConstraints.FreezeRotationX;
		freez zones = player.AddComponent<freez> ();
		zones.player = player;
		zones.camer = Scenes.Make ("ZoneCam", null, false);
		zones.coll = Scenes.Make ("Coll", null, false);
		zones.coll1 = Scenes.Make ("Coll1");
		zones.coll2 = Scenes.Make ("Coll2", null, false);
		zones.coll3 = Scenes.Make ("Coll3");
		zones.use = Scenes.Many ("Use", 2, null, false);
		Engine.Frame ();

		// The force and force2 zones lift gravity and show their own collider and use sign; force1
		// and force3 restore gravity and hide them. force1 also sets the mass to 1000 and clears
		// the constraints. GM.down is false after force1 and true after force3.
		Engine.TriggerEnter (player, Body ("Float", "force", true));
		Assert.False (body.useGravity);
		Assert.True (zones.coll.activeSelf);
		Assert.True (zones.camer.activeSelf);
		Assert.True (zones.use [0].activeSelf);

		Engine.TriggerEnter (player, Body ("Land", "force1", true));
		Assert.True (body.useGravity);
		Assert.Equal (1000f, body.mass);
		Assert.Equal (RigidbodyConstraints.None, body.constraints);
		Assert.False (zones.coll.activeSelf);
		Assert.False (zones.coll1.activeSelf);
		Assert.False (zones.camer.activeSelf);
		Assert.False (zones.use [0].activeSelf);
		Assert.False (GM.down);

		Engine.TriggerEnter (player, Body ("Float2", "force2", true));
		Assert.False (body.useGravity);
		Assert.True (zones.coll2.activeSelf);
		Assert.True (zones.use [1].activeSelf);
		Engine.TriggerEnter (player, Body ("Land2", "force3", true));
		Assert.True (GM.down);
		Assert.True (body.useGravity);
		Assert.False (zones.coll2.activeSelf);
		Assert.False (zones.coll3.activeSelf);
		Assert.False (zones.use [1].activeSelf);
	}

	static fires FireScene (out GameObject player, out GameObject fire)
	{
		player = Body ("Player");
		fires hazard = player.AddComponent<fires> ();
		hazard.fir = Scenes.Many ("Flames", 2, null, false);
		hazard.controls = Scenes.Many ("Drive", 4);
		foreach (GameObject c in hazard.controls) c.AddComponent<Button> ();
		hazard.timer = Scenes.Make ("TimerSound");
		// The timer sound starts playing so the test can see the fire stop it.
		hazard.timer.AddComponent<AudioSource> ().Play ();
		fire = Body ("Fire", "fire", true);
		Engine.Frame ();
		return hazard;
	}

	[Fact]
	public void FireHidesTheHudAndEndsTheGame5sLater ()
	{
		GameController game = Level (1);
		fires hazard = FireScene (out GameObject player, out GameObject fire);
		GM.indicate = 1;
		float seconds = GM.f_Seconds;

		Engine.TriggerEnter (player, fire);
		// The fire adds 7 s to the clock and hides the pause button, the timer background and the
		// timer text. It also stops the timer sound, and shrinks and disables the four drive
		// buttons.
		Assert.Equal (seconds + 7, GM.f_Seconds);
		Assert.False (GameObject.Find ("PauseBtn").GetComponent<tk2dButton> ().enabled);
		Assert.False (GameObject.Find ("PauseBtn").GetComponent<MeshRenderer> ().enabled);
		Assert.False (GameObject.Find ("TimerBg").GetComponent<MeshRenderer> ().enabled);
		Assert.False (GameObject.Find ("TimerText").GetComponent<MeshRenderer> ().enabled);
		Assert.False (hazard.timer.GetComponent<AudioSource> ().isPlaying);
		Assert.All (hazard.controls, c => {
			Assert.Equal (Vector3.zero, Scale (c));
			Assert.False (c.GetComponent<Button> ().enabled);
		});
		// The next frame shows flame 0 and not flame 1.
		Engine.Frame ();
		Assert.True (hazard.fir [0].activeSelf);
		Assert.False (hazard.fir [1].activeSelf);

		// Game over comes between 4.8 s and 5 s after the contact, and sets GM.popcheck to 1.
		Engine.Run (4.8f);
		Assert.False (game.gameOverDialog.activeSelf);
		Engine.Run (0.2f);
		Assert.True (game.gameOverDialog.activeSelf);
		Assert.True (GM.gameover);
		Assert.Equal (1, GM.popcheck);
	}

	[Fact]
	public void FireIsHarmlessAfterAWinDuringItsDelayOrOnceTheDialogIsUp ()
	{
		GameController game = Level (1);
		FireScene (out GameObject player, out GameObject fire);
		Engine.TriggerEnter (player, fire);
		// A win during the 5 s delay prevents the game-over dialog and leaves popcheck at 0.
		game.ShowLevelCompleteDialog ();
		Engine.Run (5.1f);
		Assert.False (game.gameOverDialog.activeSelf);
		Assert.Equal (0, GM.popcheck);

		// 1 is the popcheck value that game over leaves; with it, a new contact no longer adds to
		// the clock.
		GM.popcheck = 1;
		float seconds = GM.f_Seconds;
		// Leaving first makes the next enter a fresh contact.
		Engine.TriggerExit (player, fire);
		Engine.TriggerEnter (player, fire);
		Assert.Equal (seconds, GM.f_Seconds);
	}

	[Fact]
	public void AttackerWalksToItsTargetAndEndsTheGameAfterBitingTheCar ()
	{
		GameController game = Level (1);
		GameObject attacker = Body ("Attacker");
		attacker.AddComponent<Animation> ();
		attack enemy = attacker.AddComponent<attack> ();
		enemy.Target = Scenes.Make ("Target").transform;
		// The target is 10 ahead, and after 1 s the attacker is expected near z = 3.
		enemy.Target.position = new Vector3 (0, 0, 10);
		GameObject car = Body ("MyCar", "myCar");
		Rigidbody body = car.AddComponent<Rigidbody> ();
		Engine.Run (1f);
		Assert.Equal (3f, attacker.transform.position.z, 1);

		// Hitting the myCar-tagged car makes its body kinematic, plays Attack and stops the walk
		// at z = 3.
		Engine.CollisionEnter (attacker, car);
		Assert.True (body.isKinematic);
		Assert.True (attacker.GetComponent<Animation> ().IsPlaying ("Attack"));
		Engine.Run (0.9f);
		Assert.Equal (3f, attacker.transform.position.z, 1);
		Assert.False (GM.gameover);
		// Game over comes between 0.9 s and 1.1 s after the bite, with falling set, the pause
		// button disabled and the dialog up.
		Engine.Run (0.2f);
		Assert.True (GM.gameover);
		Assert.True (GM.falling);
		Assert.False (GameObject.Find ("PauseBtn").GetComponent<tk2dButton> ().enabled);
		Assert.True (game.gameOverDialog.activeSelf);
	}
}
