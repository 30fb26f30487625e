using UnityEngine;

/// <summary>
/// The win point. It waits raised until the enemies are down; Down lowers it to the ground, which
/// opens the goal.
/// </summary>
public class moveup : MonoBehaviour
{
	public float groundY;
	public float time = 1f;

	public void Down ()
	{
		iTween.MoveTo (this.gameObject, iTween.Hash ("y", groundY, "time", time, "islocal", true, "easeType", iTween.EaseType.linear));
	}
}
