using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Bus stops, stop zones, the objective arrow and fuel: played on the bus route's GamePlay, HUD and
/// bus (Scenes.BusRoute) with the level's own objects added.
/// </summary>
public class StopsTests : Play
{
	static GameObject Bus => GameObject.Find ("Bus");

	static bool HudShown =>
		GameObject.Find ("PauseBtn").GetComponent<MeshRenderer> ().enabled && GameObject.Find ("PauseBtn").GetComponent<tk2dButton> ().enabled
		&& GameObject.Find ("TimerText").GetComponent<MeshRenderer> ().enabled && GameObject.Find ("TimerBg").GetComponent<MeshRenderer> ().enabled;

	static tk2dClippedSprite Clip (string name, GameObject parent = null, bool active = true, float width = 0)
	{
		tk2dClippedSprite sprite = Scenes.Make (name, parent, active).AddComponent<tk2dClippedSprite> ();
		sprite.ClipRect = new Rect (0, 0, width, 1);
		return sprite;
	}

	static GameObject Trigger (GameObject go, string tag)
	{
		go.tag = tag;
		go.AddComponent<BoxCollider> ().isTrigger = true;
		return go;
	}

	static GameObject Actor (GameObject go)
	{
		go.AddComponent<SWS.splineMove> ().enabled = false;
		go.AddComponent<Animation> ();
		return go;
	}

	// A level-2 stop plays its cut-scene, fades, gives the controls back and opens the next bay;
	// the third stop wins.
	[Fact]
	public void Level2StopsPlayTheirSceneThenFadeAndTheThirdStopWins ()
	{
		GameController game = Level (2);
		Engine.Frame ();
		Parkingnew stop = Bus.GetComponent<Parkingnew> ();
		Actor (stop.passanger [2]);
		Actor (stop.passanger [3]);
		GameObject bay1 = GameObject.Find ("Parking"), bay2 = Trigger (stop.stops [2], "Parking"), bay3 = Trigger (stop.stops [3], "Parking");

		Engine.TriggerEnter (Bus, bay1);
		Engine.Run (2.7f);
		Assert.False (bay1);
		Assert.True (stop.cam [1].activeSelf);
		Assert.True (stop.passanger [2].GetComponent<SWS.splineMove> ().enabled);
		Assert.True (stop.passanger [2].GetComponent<Animation> ().IsPlaying ("Walk"));
		Assert.False (HudShown);
		Assert.Equal (Vector3.zero, stop.control [0].transform.localScale);
		Assert.False (GM.b_IsTimeEnable);
		Assert.True (Bus.GetComponent<Rigidbody> ().isKinematic);

		Engine.Run (3.5f);
		Assert.True (stop.fadeImg.activeSelf);
		Assert.True (stop.cam [1].activeSelf);
		Assert.Equal (1, GM.count);
		Engine.Run (1f);
		Assert.False (stop.fadeImg.activeSelf);
		Assert.False (stop.cam [1].activeSelf);
		Assert.False (stop.passanger [2].activeSelf);
		Assert.Equal (2, GM.count);
		Assert.True (bay2.activeSelf);
		Assert.True (HudShown);
		Assert.Equal (Vector3.one, stop.control [0].transform.localScale);
		Assert.Equal (Vector3.one, stop.control [2].transform.localScale);
		Assert.True (stop.control [7].activeSelf);
		Assert.True (GM.b_IsTimeEnable);
		Assert.False (Bus.GetComponent<Rigidbody> ().isKinematic);

		Engine.TriggerEnter (Bus, bay2);
		Engine.Run (2.7f);
		Assert.True (stop.cam [2].activeSelf);
		Engine.Run (4.5f);
		Assert.Equal (3, GM.count);
		Assert.True (bay3.activeSelf);
		Assert.False (GM.gamewin);

		Engine.TriggerEnter (Bus, bay3);
		Engine.Run (2.7f);
		Assert.True (GM.gamewin);
		Assert.True (stop.passanger [4].activeSelf);
		Assert.False (game.levelCompleteDialog.activeSelf);
		Engine.Run (2f);
		Assert.True (game.levelCompleteDialog.activeSelf);
		Assert.False (PlayerPrefsX.GetBool ("LEVEL_3_LOCKED"));
	}

	// Leaving the bay before the bar is full empties it and gives the pause button back.
	[Fact]
	public void LeavingTheBayEarlyEmptiesTheBarAndGivesPauseBack ()
	{
		Level (1);
		Engine.Frame ();
		Parkingnew stop = Bus.GetComponent<Parkingnew> ();
		GameObject bay = GameObject.Find ("Parking");
		tk2dButton pause = GameObject.Find ("PauseBtn").GetComponent<tk2dButton> ();
		Engine.TriggerEnter (Bus, bay);
		Engine.Run (1.5f);
		Assert.True (stop.bar.activeSelf);
		Assert.Equal (0.6f, GM.parkingbar, 1);
		pause.Press ();
		Assert.False (GM.pause);

		Engine.TriggerExit (Bus, bay);
		Assert.Equal (0f, GM.parkingbar);
		Assert.Equal (0f, stop.fillingbar.GetComponent<tk2dClippedSprite> ().ClipRect.width);
		Assert.False (stop.bar.activeSelf);
		Engine.Run (3f);
		Assert.True (bay);
		Assert.False (GM.gamewin);
		pause.Press ();
		Assert.True (GM.pause);
	}

	// An "Enemy" named "Car1" stops its traffic and drops[4..7]; the stop's scene follows 1 s
	// later and, on level 10, its fade removes that traffic.
	[Fact]
	public void EnemyCar1HoldsItsTrafficAndDropsUntilTheSceneRemovesIt ()
	{
		Level (10);
		Engine.Frame ();
		Parkingnew stop = Bus.GetComponent<Parkingnew> ();
		GameObject traffic = Scenes.Make ("Traffic");
		SWS.splineMove path = traffic.AddComponent<SWS.splineMove> ();
		GameObject car1 = Trigger (Scenes.Make ("Car1", traffic), "Enemy");
		foreach (int k in new[] { 3, 4 }) {
			stop.drops [k].SetActive (true);
			iTween.MoveTo (stop.drops [k], iTween.Hash ("z", 10f, "time", 10f));
		}
		Engine.Frame ();

		Engine.TriggerEnter (Bus, car1);
		Engine.Frame ();
		Assert.True (path.paused);
		Assert.True (Bus.GetComponent<Rigidbody> ().isKinematic);
		float held = stop.drops [4].transform.position.z, moving = stop.drops [3].transform.position.z;
		Engine.Run (0.9f);
		Assert.Equal (held, stop.drops [4].transform.position.z);
		Assert.True (stop.drops [3].transform.position.z > moving + 0.8f);
		Assert.True (HudShown);

		Engine.Run (0.2f);
		Assert.False (HudShown);
		Assert.True (stop.passanger [12].activeSelf);
		Engine.Run (4f);
		Assert.False (traffic);
		Assert.False (stop.passanger [12].activeSelf);
		Assert.Equal (2, GM.count);
		Assert.True (HudShown);
	}

	// objref points its button at the chosen vehicle.
	[Fact]
	public void ObjrefPointsTheButtonAtTheChosenVehicle ()
	{
		GM.carsno = 3;
		GameObject[] players = Scenes.Many ("Player", 4);
		GameObject button = Scenes.Button ("CameraBtn", null, null, "camer");
		button.AddComponent<objref> ().players = players;
		Engine.Frame ();
		Assert.Same (players [3], button.GetComponent<tk2dButton> ().targetObject);
	}

	/// <summary>A stop zone at the origin, where the bus stands facing the same way.</summary>
	static checkDistance Zone (int level)
	{
		Level (level);
		Engine.Frame ();
		checkDistance zone = Scenes.Make ("Zone").AddComponent<checkDistance> ();
		zone.player = Bus;
		zone.bar = Scenes.Make ("ZoneBar", null, false);
		zone.filling = Clip ("ZoneFill", zone.bar).gameObject;
		zone.map = Scenes.Make ("Map");
		zone.controls = Scenes.Many ("Drive", 9);
		zone.points = new[] { Scenes.Make ("Marker"), Scenes.Make ("NextZone", null, false) };
		zone.anim = Scenes.Many ("Actor", 2).Select (Actor).ToArray ();
		Engine.Frame ();
		return zone;
	}

	// A full zone bar plays the stage's scene; then controls return, count +1, the next zone shows
	// and this one goes.
	[Fact]
	public void ZoneStagePlaysItsSceneThenOpensTheNextZone ()
	{
		checkDistance zone = Zone (1);
		Engine.Run (4f);
		Assert.True (zone.bar.activeSelf);
		Assert.True (zone.points [0]);
		Engine.Run (0.5f);
		Assert.False (zone.points [0]);
		Assert.False (zone.map.activeSelf);
		Assert.Equal (Vector3.zero, zone.controls [0].transform.localScale);
		Assert.False (zone.controls [4].activeSelf);
		Assert.False (HudShown);
		Assert.False (GM.b_IsTimeEnable);
		Assert.True (Bus.GetComponent<Rigidbody> ().isKinematic);
		Assert.All (zone.anim, a => Assert.True (a.GetComponent<Animation> ().isPlaying && a.GetComponent<SWS.splineMove> ().enabled));

		Engine.Run (8.2f);
		Assert.False (zone);
		Assert.Equal (2, GM.count);
		Assert.True (zone.points [1].activeSelf);
		Assert.All (zone.anim, a => Assert.False (a.activeSelf));
		Assert.True (zone.map.activeSelf);
		Assert.Equal (Vector3.one, zone.controls [2].transform.localScale);
		Assert.True (HudShown);
		Assert.True (GM.b_IsTimeEnable);
		Assert.False (Bus.GetComponent<Rigidbody> ().isKinematic);
	}

	// The level's last zone wins; when the time ran out first, wait shows time-over instead.
	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void LastZoneWinsTheLevelUnlessTimeRanOut (bool timeRanOut)
	{
		checkDistance zone = Zone (2);
		GameController game = Object.FindObjectOfType<GameController> ();
		GM.count = 2;
		if (timeRanOut) GM.f_Seconds = 1;
		Engine.Run (4.5f);
		Assert.True (GM.gamewin);
		Assert.True (zone.anim [0].GetComponent<Animation> ().isPlaying);
		// The bus stays in the zone, and the ending is started once.
		Assert.Equal (1, Pending (zone, "wait"));
		Assert.Equal (timeRanOut ? 1 : 0, GM.check1);
		Engine.Run (6f);
		Assert.Equal (!timeRanOut, game.levelCompleteDialog.activeSelf);
		Assert.Equal (timeRanOut, game.timeOverDialog.activeSelf);
		Assert.Equal (2, GM.count);
	}

	// Turned more than 7 degrees, or 3 units away, the progress is lost; between 1.25 and 3
	// units it is kept.
	[Theory]
	[InlineData (0.5f, 20f, true)]
	[InlineData (3f, 0f, true)]
	[InlineData (2f, 0f, false)]
	public void ZoneBarResetsWhenMisalignedOrTooFar (float away, float yaw, bool resets)
	{
		checkDistance zone = Zone (1);
		tk2dClippedSprite fill = zone.filling.GetComponent<tk2dClippedSprite> ();
		Engine.Run (2f);
		Assert.InRange (fill.ClipRect.width, 0.5f, 0.6f);
		Bus.transform.position = new Vector3 (away, 0, 0);
		Bus.transform.eulerAngles = new Vector3 (0, yaw, 0);
		Engine.Frame ();
		Assert.Equal (!resets, zone.bar.activeSelf);
		Bus.transform.position = Vector3.zero;
		Bus.transform.eulerAngles = Vector3.zero;
		Engine.Frame ();
		Assert.Equal (resets, fill.ClipRect.width < 0.05f);
		Assert.True (zone.points [0]);
	}

	// The arrow faces the objective of the level and count: levels' blocks follow each other in
	// levelobj.
	[Theory]
	[InlineData (1, 1, 0)]
	[InlineData (4, 4, 12)]
	[InlineData (6, 5, 21)]
	[InlineData (12, 6, 49)]
	public void ArrowFacesTheCurrentObjective (int level, int count, int index)
	{
		GM.i_CurrentLevel = level;
		GM.count = count;
		ArrowLookTarget arrow = Scenes.Make ("Arrow").AddComponent<ArrowLookTarget> ();
		arrow.levelobj = Scenes.Many ("Objective", 50);
		foreach (GameObject o in arrow.levelobj) o.transform.position = new Vector3 (0, 0, -10);
		arrow.levelobj [index].transform.position = new Vector3 (10, 0, 0);
		Engine.Frame ();
		Assert.True (Vector3.Distance (Vector3.right, arrow.transform.forward) < 1e-3f);
	}

	/// <summary>A paid fuel station at the origin, where the bus stands.</summary>
	static checkDistance1 Station (int level, int dollars)
	{
		PlayerPrefs.SetInt ("Dollars", dollars);
		Level (level);
		Engine.Frame ();
		checkDistance1 station = Scenes.Make ("FuelStation").AddComponent<checkDistance1> ();
		station.player = Bus;
		station.bar = Scenes.Make ("StationBar", null, false);
		station.filling = Clip ("StationFill", station.bar).gameObject;
		station.fuelfilling = Clip ("FuelGauge", null, true, 0.3f).gameObject;
		station.map = Scenes.Make ("Map");
		station.controls = Scenes.Many ("Drive", 10);
		station.controls [9].transform.localScale = Vector3.zero;
		station.anim = new[] { Actor (Scenes.Make ("Refuel", null, false)), Scenes.Make ("Pump") };
		GM.fuelamount = 0.3f;
		return station;
	}

	// A full bar charges 500 once and plays the refuel; 5 s later the tank is full and the
	// controls are back; the station returns 30 s after that.
	[Fact]
	public void PaidStationChargesOnceThenFillsTheTank ()
	{
		checkDistance1 station = Station (4, 1200);
		Engine.Run (4.5f);
		Assert.Equal (700, PlayerPrefs.GetInt ("Dollars"));
		Assert.True (station.anim [0].activeSelf && station.anim [0].GetComponent<Animation> ().isPlaying);
		Assert.False (station.anim [1].activeSelf);
		Assert.False (station.map.activeSelf);
		Assert.Equal (Vector3.zero, station.controls [0].transform.localScale);
		Assert.False (HudShown);
		Assert.False (GM.b_IsTimeEnable);
		Assert.Equal (0.3f, GM.fuelamount);

		Engine.Run (5f);
		Assert.Equal (700, PlayerPrefs.GetInt ("Dollars"));
		Assert.Equal (1f, GM.fuelamount);
		Assert.Equal (1f, station.fuelfilling.GetComponent<tk2dClippedSprite> ().ClipRect.width);
		Assert.False (station.anim [0].activeSelf);
		Assert.Equal (Vector3.one, station.controls [0].transform.localScale);
		Assert.True (HudShown);
		Assert.True (GM.b_IsTimeEnable);
		Assert.False (Bus.GetComponent<Rigidbody> ().isKinematic);
		Assert.False (station.gameObject.activeSelf);

		// Waiting 2 units away, the bus is back at the pump when the station returns: its bar
		// starts again from empty.
		Bus.transform.position = new Vector3 (0, 0, 2);
		Engine.Run (30f);
		Assert.True (station.gameObject.activeSelf);
		Bus.transform.position = Vector3.zero;
		Engine.Frame ();
		Assert.Equal (700, PlayerPrefs.GetInt ("Dollars"));
		Assert.InRange (station.filling.GetComponent<tk2dClippedSprite> ().ClipRect.width, 0, 0.05f);
	}

	// Under 500 Dollars the out-of-money panel shows for 3 s and nothing is bought.
	[Fact]
	public void PaidStationWithoutMoneyShowsTheNoticeOnly ()
	{
		checkDistance1 station = Station (4, 300);
		Engine.Run (4.5f);
		Assert.Equal (Vector3.one, station.controls [9].transform.localScale);
		Assert.False (HudShown);
		Assert.False (station.anim [0].activeSelf);
		Engine.Run (3f);
		Assert.Equal (Vector3.zero, station.controls [9].transform.localScale);
		Assert.True (HudShown);
		Assert.False (Bus.GetComponent<Rigidbody> ().isKinematic);
		Assert.False (station.gameObject.activeSelf);
		Assert.Equal (300, PlayerPrefs.GetInt ("Dollars"));
		Assert.Equal (0.3f, GM.fuelamount);
	}

	// The station starts off on levels 3 and 6 while count is 1.
	[Theory]
	[InlineData (3, 1, false)]
	[InlineData (6, 1, false)]
	[InlineData (3, 2, true)]
	[InlineData (4, 1, true)]
	public void PaidStationStartsOffOnLevels3And6AtTheFirstStage (int level, int count, bool on)
	{
		checkDistance1 station = Station (level, 0);
		GM.count = count;
		Engine.Frame ();
		Assert.Equal (on, station.gameObject.activeSelf);
	}

	/// <summary>The bus with Fuelanimation beside a "fuel" trigger.</summary>
	static Fuelanimation FuelStop (int carsno, int dollars, out GameObject pump)
	{
		GM.carsno = carsno;
		PlayerPrefs.SetInt ("Dollars", dollars);
		Level (4);
		Engine.Frame ();
		Fuelanimation stop = Bus.AddComponent<Fuelanimation> ();
		stop.cars = Scenes.Many ("Vehicle", 3, null, false);
		stop.controls = Scenes.Many ("Drive", 12);
		stop.controls [9].transform.localScale = Vector3.zero;
		stop.bar = Scenes.Make ("FuelStopBar", null, false);
		stop.fillingbar = Clip ("FuelStopFill", stop.bar).gameObject;
		stop.fuelbar = Clip ("FuelGauge", null, true, 0.2f).gameObject;
		stop.fuelani = Actor (Scenes.Make ("Refuel", null, false));
		pump = Trigger (Scenes.Make ("Pump"), "fuel");
		Engine.Frame ();
		GM.fuelamount = 0.2f;
		Engine.TriggerEnter (Bus, pump);
		return stop;
	}

	// After 5 s in the trigger the refuel costs the vehicle's price; controls return 4.5 s
	// later and the pump 30 s after that.
	[Theory]
	[InlineData (0, 50)]
	[InlineData (2, 100)]
	[InlineData (3, 70)]
	public void FuelStopChargesTheVehiclesPriceAndRefuels (int carsno, int price)
	{
		Fuelanimation stop = FuelStop (carsno, 150, out GameObject pump);
		Assert.True (stop.cars [carsno == 0 ? 0 : carsno - 1].activeSelf);
		Engine.Run (4.8f);
		Assert.True (stop.bar.activeSelf);
		Assert.False (stop.fuelani.activeSelf);
		Engine.Run (0.4f);
		Assert.Equal (150 - price, PlayerPrefs.GetInt ("Dollars"));
		Assert.False (pump.activeSelf);
		Assert.False (stop.bar.activeSelf);
		Assert.Equal (0f, GM.fueling);
		Assert.True (stop.fuelani.activeSelf && stop.fuelani.GetComponent<Animation> ().isPlaying);
		Assert.Equal (1f, GM.fuelamount);
		Assert.Equal (1f, stop.fuelbar.GetComponent<tk2dClippedSprite> ().ClipRect.width);
		Assert.Equal (Vector3.zero, stop.controls [0].transform.localScale);
		Assert.False (HudShown);
		Assert.False (GM.b_IsTimeEnable);
		Assert.True (Bus.GetComponent<Rigidbody> ().isKinematic);

		Engine.Run (4.5f);
		Assert.False (stop.fuelani.activeSelf);
		Assert.Equal (Vector3.one, stop.controls [0].transform.localScale);
		Assert.True (stop.controls [10].activeSelf);
		Assert.True (HudShown);
		Assert.True (GM.b_IsTimeEnable);
		Assert.False (Bus.GetComponent<Rigidbody> ().isKinematic);
		Assert.False (pump.activeSelf);
		Engine.Run (30f);
		Assert.True (pump.activeSelf);
		Assert.Equal (150 - price, PlayerPrefs.GetInt ("Dollars"));
	}

	// Too little money shows the notice for 2 s and the pump comes back 10 s later.
	[Fact]
	public void FuelStopWithoutMoneyShowsTheNoticeOnly ()
	{
		Fuelanimation stop = FuelStop (3, 60, out GameObject pump);
		Engine.Run (5.2f);
		Assert.False (pump.activeSelf);
		Assert.Equal (Vector3.one, stop.controls [9].transform.localScale);
		Assert.False (HudShown);
		Assert.False (stop.fuelani.activeSelf);
		Engine.Run (2f);
		Assert.Equal (Vector3.zero, stop.controls [9].transform.localScale);
		Assert.True (HudShown);
		Assert.False (Bus.GetComponent<Rigidbody> ().isKinematic);
		Assert.Equal (60, PlayerPrefs.GetInt ("Dollars"));
		Assert.Equal (0.2f, GM.fuelamount);
		Engine.Run (10f);
		Assert.True (pump.activeSelf);
	}

	/// <summary>The bus driving at <paramref name="speed"/> with the fuel script and its gauge.</summary>
	static fuel Driving (int carsno, float speed, float fuelLeft)
	{
		GM.carsno = carsno;
		Level (4);
		Engine.Frame ();
		Bus.AddComponent<RCC_CarControllerV3> ().speed = speed;
		Bus.AddComponent<BikeControl> ().speed = speed;
		fuel tank = Bus.AddComponent<fuel> ();
		tank.controls = Scenes.Many ("Drive", 9);
		tank.filling = Clip ("FuelGauge", null, true, 1).gameObject;
		GM.fuelamount = fuelLeft;
		return tank;
	}

	// Fuel drains 0.02 × speed a frame and the gauge follows; at 0 the controls go and the game
	// over dialog shows 0.25 s later.
	[Fact]
	public void RunningDryEndsTheGame ()
	{
		fuel tank = Driving (2, 8, 0.00025f);
		GameController game = Object.FindObjectOfType<GameController> ();
		Engine.Frame ();
		Assert.Equal (0.00015f, GM.fuelamount, 6);
		Assert.Equal (GM.fuelamount, tank.filling.GetComponent<tk2dClippedSprite> ().ClipRect.width);
		Assert.False (GM.fuelend);
		Engine.Frames (2);
		Assert.True (GM.fuelend);
		Assert.True (GM.gameover);
		Assert.Equal (Vector3.zero, tank.controls [0].transform.localScale);
		Assert.Equal (Vector3.zero, tank.controls [2].transform.localScale);
		Assert.False (tank.controls [7].activeSelf);
		Assert.False (HudShown);
		Assert.False (GM.b_IsTimeEnable);
		Assert.False (game.gameOverDialog.activeSelf);
		Engine.Run (0.26f);
		Assert.True (game.gameOverDialog.activeSelf);
	}

	// Each vehicle drains only above its own speed; carsno 1 never does.
	[Theory]
	[InlineData (2, 7, false)]
	[InlineData (2, 8, true)]
	[InlineData (3, 10, false)]
	[InlineData (3, 11, true)]
	[InlineData (0, 11, true)]
	[InlineData (1, 50, false)]
	public void FuelDrainsOnlyAboveTheVehiclesSpeed (int carsno, float speed, bool drains)
	{
		Driving (carsno, speed, 0.5f);
		Engine.Frames (10);
		Assert.Equal (drains, GM.fuelamount < 0.5f);
	}

	// A win, a pause or a time-out raised before the 0.25 s are up keeps the game-over dialog
	// away.
	[Theory]
	[InlineData ("gamewin")]
	[InlineData ("pause")]
	[InlineData ("time")]
	public void RunningDryAfterAnotherEndingShowsNoGameOver (string flag)
	{
		Driving (2, 8, 0.00005f);
		GameController game = Object.FindObjectOfType<GameController> ();
		Engine.Frame ();
		Assert.True (GM.fuelend);
		typeof (GameManager).GetField (flag).SetValue (GM, true);
		Engine.Run (0.5f);
		Assert.False (game.gameOverDialog.activeSelf);
	}
}
