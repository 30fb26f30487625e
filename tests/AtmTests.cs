/*
 * Plays the ATM mission through from start to finish. Build sets up a level with the car, its seat
 * script (controlswitch), the AtmOn and MissionCollider trigger zones, and an atmcard with all its
 * screens and props. Each test then sends contacts, keypad presses and button calls, and steps
 * game time with Engine.Run. Every wait is padded by about 0.1 s, so a run of 3.1 s covers a 3 s
 * step. The tests read GameManager fields such as pincode, pincodeaccept and amountcompare
 * directly. Each test starts from the fresh game that Play gives it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AtmTests : Play
{
	GameObject car, atmOn, mission, slot;
	controlswitch seat;
	atmcard atm;

	/// <summary>
	/// A level with its countdown, the car (controlswitch) with its HUD controls, the "AtmOn" zone
	/// beside the ATM, a "MissionCollider" seat, and the ATM (atmcard) with its card, keypad
	/// screens, stars, notes, money and receipt.
	/// </summary>
	void Build (int level)
	{
		GM.i_CurrentLevel = level;
		GameObject gamePlay = Scenes.Make ("GamePlay");
		gamePlay.AddComponent<GameController> ().timerText = Scenes.Make ("TimerText").AddComponent<tk2dTextMesh> ();

		car = Scenes.Make ("Car");
		car.AddComponent<BoxCollider> ();
		seat = car.AddComponent<controlswitch> ();
		seat.controls = Scenes.Many ("Control", 14);
		// Controls 6 and 8 get kinematic bodies so the sitting tests can check whether a level
		// releases them.
		foreach (int k in new[] { 6, 8 }) seat.controls [k].AddComponent<Rigidbody> ().isKinematic = true;
		seat.points = Scenes.Many ("Point", 12);
		seat.cam = Scenes.Make ("Cam");
		seat.cam1 = Scenes.Make ("Cam1", null, false);
		seat.sitbtn = Scenes.Button ("SitBtn", null, car, "Sit", false);
		atmOn = Zone ("AtmOn");
		mission = Zone ("MissionCollider");

		slot = Scenes.Make ("Atm");
		slot.AddComponent<BoxCollider> ();
		atm = slot.AddComponent<atmcard> ();
		// The ATM shares the seat's control array, so the controls hidden at the ATM and handed
		// back after payout are the same objects the car's HUD uses.
		atm.controls = seat.controls;
		atm.card = Scenes.Make ("Card", slot);
		atm.card.tag = "atmcard";
		atm.card1 = Scenes.Make ("CardIn", slot, false);
		atm.card1.transform.localPosition = new Vector3 (0, -1.475f, 0);
		atm.mask = Scenes.Make ("Mask", slot, false);
		atm.text = Scenes.Many ("Screen", 9, slot, false);
		// Screens 0, 2 and 3 are the ones on before a card goes in; screen 2 also carries the
		// blinking prompt.
		atm.text [0].SetActive (true);
		atm.text [3].SetActive (true);
		atm.text [2].SetActive (true);
		atm.text [2].AddComponent<BlinkEffect> ().mate = Scenes.Make ("InsertCard", slot);
		atm.text [2].GetComponent<BlinkEffect> ().mate.AddComponent<tk2dSprite> ();
		atm.stars = Scenes.Many ("Star", 4, slot, false);
		atm.cash = Scenes.Many ("Cash", 4, slot, false);
		atm.okbtn = Scenes.Make ("OkBtn", slot);
		atm.invalid = Scenes.Make ("Invalid", slot, false);
		atm.invalid1 = Scenes.Make ("InvalidAmount", slot, false);
		atm.invalid2 = Scenes.Make ("InvalidFastCash", slot, false);
		atm.usewith = Scenes.Make ("UseWithdraw", slot, false);
		atm.teximag = Scenes.Make ("AmountHint", slot, false);
		atm.showtext = Scenes.Make ("ShowText", slot).AddComponent<tk2dTextMesh> ();
		atm.amounttext = Scenes.Make ("AmountText", slot).AddComponent<tk2dTextMesh> ();
		atm.amounttext1 = Scenes.Make ("AmountText1", slot).AddComponent<tk2dTextMesh> ();
		atm.money = Scenes.Make ("Money", slot);
		atm.paper = Scenes.Make ("Receipt", slot);
		atm.part = Scenes.Make ("CashEffect", slot);
		atm.part.AddComponent<ParticleSystem> ();
		atm.part.AddComponent<AudioSource> ();
		// One frame lets the scripts start up before any test acts.
		Engine.Frame ();
	}

	static GameObject Zone (string tag)
	{
		GameObject zone = Scenes.Make (tag);
		zone.tag = tag;
		zone.AddComponent<BoxCollider> ().isTrigger = true;
		return zone;
	}

	/// <summary>Drives to the ATM and puts the card in; the slide takes 3 s.</summary>
	void InsertCard ()
	{
		Engine.TriggerEnter (car, atmOn);
		Engine.CollisionEnter (atm.card, slot);
		Engine.Run (3.1f);
	}

	void Keys (params int[] keys)
	{
		// Key 10 enters the digit 0, as Keys (2, 5, 10) reading "250" shows. GM.pincode counts the
		// keys pressed, not their values.
		foreach (int k in keys) atm.pincode (k);
	}

	static bool On (GameObject go) => go.activeSelf;

	[Fact]
	public void CardPinAndTypedAmountPayOutAndGiveControlsBack ()
	{
		Build (7);
		Engine.Frames (3);
		tk2dSprite blink = atm.text [2].GetComponent<BlinkEffect> ().mate.GetComponent<tk2dSprite> ();
		// After three frames the blinking prompt is expected in green.
		Assert.Equal (Color.green, blink.color);

		Engine.TriggerEnter (car, atmOn);
		// Entering the zone hides the zone itself and the driving controls, shows control 7 and
		// stops the countdown. The countdown value is kept here for the check after payout.
		Assert.False (On (atmOn));
		Assert.False (On (seat.controls [0]));
		Assert.True (On (seat.controls [7]));
		Assert.False (GM.b_IsTimeEnable);
		float seconds = GM.f_Seconds;

		Engine.CollisionEnter (atm.card, slot);
		Assert.False (On (atm.card));
		Assert.True (On (atm.card1));
		// The card counts as entered only once its slide ends: not at 2.9 s, but by 3.1 s, when it
		// has moved from -1.475 to -0.05.
		Engine.Run (2.9f);
		Assert.False (GM.atmcardenter);
		Engine.Run (0.2f);
		Assert.True (GM.atmcardenter);
		Assert.Equal (-0.05f, atm.card1.transform.localPosition.y, 3);
		Assert.True (On (atm.text [1]));
		Assert.False (atm.text [2].GetComponent<BlinkEffect> ().enabled);

		Keys (4, 7, 10, 1);
		Assert.Equal (4, GM.pincode);
		Assert.All (atm.stars, s => Assert.True (On (s)));
		atm.ok ();
		Assert.True (GM.pincodeaccept);
		Assert.True (On (atm.text [4]));

		atm.current ();
		atm.cashwithdraw ();
		// Level 7 asks for $250, so typing 2, 5, 10 matches the asked amount.
		Assert.Equal ("Enter This Amount $250", atm.showtext.text);
		Assert.True (On (atm.text [7]));
		Keys (2, 5, 10);
		Assert.Equal ("250", atm.amounttext.text);
		atm.ok ();
		Assert.True (GM.amountcompare);
		Assert.True (On (atm.text [8]));

		// Card out (3 s), card back (0.5 s), then the notes and the money's drop (2 s).
		Engine.Run (5.6f);
		Assert.False (On (atm.card1));
		Assert.True (On (atm.card));
		// The typed $250 shows the first two notes; the level 11 fast-cash test expects only the
		// third.
		Assert.Equal (new[] { true, true, false, false }, atm.cash.Select (On));
		Assert.True (atm.part.GetComponent<ParticleSystem> ().isPlaying);
		Assert.True (atm.part.GetComponent<AudioSource> ().isPlaying);
		// During the payout the countdown stays stopped at its saved value.
		Assert.False (GM.b_IsTimeEnable);
		Assert.Equal (seconds, GM.f_Seconds);

		// The receipt (2 s), then the controls.
		Engine.Run (2.1f);
		Assert.Equal (-1.6f, atm.money.transform.localPosition.y, 3);
		Assert.Equal (-1.25f, atm.paper.transform.localPosition.y, 3);
		// Time is enabled again only after the receipt: 3 + 0.5 + 2 + 2 = 7.5 s after OK, reached
		// here at 7.7 s with padding.
		Assert.True (GM.b_IsTimeEnable);
		Assert.Equal (1, GM.arrowcount);
		Assert.True (On (seat.controls [0]));
		Assert.False (On (seat.controls [3]));
		Engine.Run (1f);
		// One more second shows that the countdown is running again.
		Assert.True (GM.f_Seconds < seconds);
	}

	[Fact]
	public void ShortPinIsRefusedForASecondAndTheStarsCleared ()
	{
		Build (7);
		InsertCard ();
		Keys (1, 2, 3);
		atm.ok ();
		// Three digits are refused: the count goes back to 0 and every star goes off.
		Assert.False (GM.pincodeaccept);
		Assert.Equal (0, GM.pincode);
		Assert.True (On (atm.invalid));
		Assert.All (atm.stars, s => Assert.False (On (s)));
		// The error screen lasts about a second, and after it a four-digit PIN is accepted.
		Engine.Run (1.1f);
		Assert.False (On (atm.invalid));
		Keys (1, 2, 3, 4);
		atm.ok ();
		Assert.True (GM.pincodeaccept);
	}

	[Fact]
	public void WrongAmountAndFastCashOffItsLevelsAreRefusedForAWhile ()
	{
		Build (7);
		InsertCard ();
		Keys (1, 2, 3, 4);
		atm.ok ();
		atm.current ();
		// On level 7, fast cash shows the use-withdraw hint for about 2 s instead of the fast-cash
		// screen.
		atm.fastcash ();
		Assert.True (On (atm.usewith));
		Assert.False (On (atm.text [6]));
		Engine.Run (2.1f);
		Assert.False (On (atm.usewith));

		atm.cashwithdraw ();
		// Typing 2, 5 gives 25, not the asked 250. It is refused, the typed text is emptied, and
		// the error shows for about a second.
		Keys (2, 5);
		atm.ok ();
		Assert.False (GM.amountcompare);
		Assert.True (On (atm.invalid1));
		Assert.Equal ("", atm.amounttext.text);
		Engine.Run (1.1f);
		Assert.False (On (atm.invalid1));
		Keys (2, 5, 10);
		atm.ok ();
		Assert.True (GM.amountcompare);
	}

	[Theory]
	[InlineData (5, 100)]
	[InlineData (6, 200)]
	[InlineData (8, 300)]
	[InlineData (9, 350)]
	[InlineData (10, 400)]
	[InlineData (11, 500)]
	[InlineData (12, 550)]
	public void EachLevelAsksForItsOwnAmount (int level, int amount)
	{
		// Only the asked-amount text is checked, so no card or PIN is needed first.
		Build (level);
		atm.cashwithdraw ();
		Assert.Equal ("Enter This Amount $" + amount, atm.showtext.text);
	}

	[Fact]
	public void FastCashOnLevel11PaysOnlyTheThirdOption ()
	{
		Build (11);
		InsertCard ();
		Keys (1, 2, 3, 4);
		atm.ok ();
		atm.current ();
		atm.fastcash ();
		Assert.True (On (atm.text [6]));
		// On level 11, option 1 is refused and the error gives the amount to enter for about 2 s;
		// option 3 is accepted.
		atm.fixamount (1);
		Assert.False (GM.amountcompare);
		Assert.True (On (atm.invalid2));
		Assert.Equal ("Enter This Amount $500", atm.amounttext1.text);
		Engine.Run (2.1f);
		Assert.False (On (atm.invalid2));
		atm.fixamount (3);
		Assert.True (GM.amountcompare);
		// 7.7 s covers the same payout chain as the typed-amount test.
		Engine.Run (7.7f);
		Assert.Equal (new[] { false, false, true, false }, atm.cash.Select (On));
		Assert.True (GM.b_IsTimeEnable);
	}

	[Fact]
	public void BackspaceAndCancelUndoTheLastStep ()
	{
		Build (7);
		InsertCard ();
		Keys (1, 2, 3);
		// clear removes only the last key: three keys become two, and the third star goes off.
		atm.clear ();
		Assert.Equal (2, GM.pincode);
		Assert.False (On (atm.stars [2]));
		Assert.True (On (atm.stars [1]));

		// cancle ejects the card within about 3 s and brings back the idle screen and the blinking
		// prompt. Keys pressed after that count nothing.
		atm.cancle ();
		Engine.Run (3.1f);
		Assert.False (GM.atmcardenter);
		Assert.False (On (atm.card1));
		Assert.True (On (atm.card));
		Assert.True (On (atm.text [0]));
		Assert.True (atm.text [2].GetComponent<BlinkEffect> ().enabled);
		Keys (1);
		Assert.Equal (0, GM.pincode);
	}

	[Fact]
	public void MissionSeatShowsTheSitButtonAndSeatsTheDriver ()
	{
		Build (1);
		tk2dButton sit = seat.sitbtn.GetComponent<tk2dButton> ();
		// The button is pressed before the car reaches the mission zone, and this press is
		// expected to change nothing.
		sit.Press ();
		Assert.Equal (1, GM.i);
		Engine.TriggerEnter (car, mission);
		// Entering the zone sets GM.point to 1 and shows the sit button; leaving sets it to 0 and
		// hides the button.
		Assert.Equal (1, GM.point);
		Assert.True (On (seat.sitbtn));
		Engine.TriggerExit (car, mission);
		Assert.Equal (0, GM.point);
		Assert.False (On (seat.sitbtn));
		Engine.TriggerEnter (car, mission);
		// A real sit swaps point 0 for point 1 and switches to the second camera. It also hides
		// the driving controls, shows controls 12 and 13, and enlarges control 3. On level 1,
		// control 6 stays kinematic.
		sit.Press ();
		Assert.False (On (seat.points [0]));
		Assert.True (On (seat.points [1]));
		Assert.Equal (2, GM.i);
		Assert.False (On (seat.sitbtn));
		Assert.False (On (seat.cam));
		Assert.True (On (seat.cam1));
		Assert.False (On (seat.controls [0]));
		Assert.True (On (seat.controls [12]) && On (seat.controls [13]));
		Assert.Equal (new Vector3 (1.25f, 1.25f, 1.25f), seat.controls [3].transform.localScale);
		Assert.True (seat.controls [6].GetComponent<Rigidbody> ().isKinematic);
	}

	[Theory]
	[InlineData (3, 2, 3)]
	[InlineData (4, 4, 5)]
	[InlineData (5, 7, 6)]
	[InlineData (7, 9, 8)]
	[InlineData (10, 11, 10)]
	public void SittingOnLaterLevelsSwapsTheirPointsAndFreesTheLoads (int level, int shown, int hidden)
	{
		Build (level);
		// Sit is called directly, so no zone entry is needed. Each listed level shows one point,
		// hides another, and frees both loads.
		seat.Sit ();
		Assert.True (On (seat.points [shown]));
		Assert.False (On (seat.points [hidden]));
		Assert.False (seat.controls [6].GetComponent<Rigidbody> ().isKinematic);
		Assert.False (seat.controls [8].GetComponent<Rigidbody> ().isKinematic);
	}
}
