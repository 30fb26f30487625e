using UnityEngine;

public class updown : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Moves only on levels 2 and 11; the zero rotation leaves the transform unchanged.
		if(GameManager.Instance.i_CurrentLevel == 2||GameManager.Instance.i_CurrentLevel == 11){
			this.gameObject.transform.Rotate(new Vector3(0f,0f,0f));
			iTween.MoveTo(gameObject,iTween.Hash("y",0.00034f,"islocal",true,"speed",0.003f,"easeType",iTween.EaseType.linear));
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
