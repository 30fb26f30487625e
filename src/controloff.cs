using UnityEngine;

/// <summary>
/// On "GamePlay": off turns off the controls listed here, when the player hands over to another
/// vehicle.
/// </summary>
public class controloff : MonoBehaviour
{
	public GameObject[] controls;

	public void off ()
	{
		foreach (GameObject control in controls) {
			control.SetActive (false);
		}
	}
}
