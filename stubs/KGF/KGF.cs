// Stand-in for the Kolmich Game Framework kit (KGF): the map icon and map system keep what they are
// told. No map is drawn. Written from the game's calls.
using UnityEngine;

public class KGFMessageList
{
}

public class KGFMapIcon : MonoBehaviour
{
	public bool visible { get; private set; } = true;

	public void SetVisibility (bool theVisibility) => visible = theVisibility;
}

public class KGFMapSystem : MonoBehaviour
{
	public GameObject target { get; private set; }

	public void SetTarget (GameObject theTarget) => target = theTarget;
}
