using UnityEngine;

/// <summary>
/// The game's shared state. Instance is made on first use and lives for the whole run, so the
/// menu's choices and a level's results cross scene loads. A fresh game, with no LEVEL_2_LOCKED
/// stored yet, stores levels 2 to 12 locked; level 1 is always open.
/// </summary>
public class GameManager
{
	static GameManager instance;

	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameManager ();
				if (!PlayerPrefs.HasKey ("LEVEL_2_LOCKED")) {
					for (int n = 2; n <= 12; n++) {
						PlayerPrefsX.SetBool ("LEVEL_" + n + "_LOCKED", true);
					}
				}
			}
			return instance;
		}
	}

	// Menu choices: mode 1..4, vehicle carsno 0 bike .. 3 tuktuk, map 1..3, level.
	public int mode;
	public int carsno;
	public int environment;
	public int i_CurrentLevel;
	public bool nextlevel;
	public bool backlevel;
	public bool playername;

	// The level's countdown and its end.
	public float f_Seconds;
	public bool b_IsTimeEnable;
	public bool time;
	public int check1;
	public bool gamewin;
	public bool gameover;
	public bool pause;
	public int popcheck;
	public bool FadeProcess;

	// Stage, control set and hint arrows. i: 1 buttons, 2 steering wheel, 3 tilt.
	public int count = 1;
	public int i = 1;
	public int cars;
	public int point;
	public int arrowcount;
	public bool pointstop;
	public int Gera;
	public bool up;
	public bool down;
	public bool forwrad;
	public bool backward;
	public bool water;
	public bool falling;
	public bool blink = true;
	public int indicate;

	// Fuel and the stop bars.
	public float fuelamount = 1;
	public bool fuelend;
	public float fueling;
	public float parkingbar;

	// Combat.
	public int enemy;
	public bool enemy1;
	public bool enemy2;
	public bool enemy3;
	public bool enemy4;
	public int totalenemy;
	public int shoot;
	public int missile;
	public bool fireempty;
	public bool missempty;
	public bool playermissile;
	public bool shootcheck;

	// ATM.
	public bool atmcardenter;
	public int pincode;
	public bool pincodeaccept;
	public int amountcount;
	public bool amountcompare;
}
