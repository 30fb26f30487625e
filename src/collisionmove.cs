/*
 * While this object touches something tagged "move" or "win", it snaps its rotation about y to 0
 * or 90 degrees based on its current heading.
 */
using UnityEngine;

public class collisionmove : MonoBehaviour {

	public float speed;
	// Use this for initialization
	void Start () {
		speed=100;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnCollisionStay(Collision col){


		if(col.gameObject.tag=="move"){
			// A heading of exactly 90 matches neither test and is left as it is.
			if(this.gameObject.transform.eulerAngles.y>90){
				this.gameObject.transform.localRotation=Quaternion.Euler(0,90,0);
			}
			if(this.gameObject.transform.eulerAngles.y<90){
				this.gameObject.transform.localRotation=Quaternion.Euler(0,0,0);
			}
		}
		if(col.gameObject.tag=="win"){
			// The mapping is reversed here: headings under 90 go to 90, headings over 120 go to 0,
			// and 90 to 120 is left unchanged.
			if(this.gameObject.transform.eulerAngles.y<90){
				this.gameObject.transform.localRotation=Quaternion.Euler(0,90,0);

			}
			else if(this.gameObject.transform.eulerAngles.y>120){
			this.gameObject.transform.localRotation=Quaternion.Euler(0,0,0);
			}
		}
	} 
}
