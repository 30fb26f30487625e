/*
 * Stores a non-empty typed name in PlayerPrefs under USER_NAME and loads scene 2. An empty entry
 * turns the prompt text red for five seconds.
 */
using UnityEngine;
using UnityEngine.UI;
public class textfield : MonoBehaviour {
	public InputField name;
	public GameObject okbutton;
	public GameObject text1;
	bool check;
	 GameObject but;
	public const string Uname = "USER_NAME";
	// Use this for initialization
	void Start () {
		but = GameObject.Find ("ok");
	}
	public void Play(){
				if (name.text.Length != 0) {

						PlayerPrefs.SetString (Uname, name.text);
						okbutton.SetActive (false);
		GameManager.Instance.playername=true;
			 Application.LoadLevel(2);
				} else {
						text1.GetComponent<Text> ().color = Color.red;
						// After 5 seconds, wait sets the color back to black; each extra press
						// schedules another call.
						Invoke ("wait", 5f);
				}
				
		}
	public void menu(){
		Application.LoadLevel (0);
	}
	public void wait (){
		text1.GetComponent<Text> ().color = Color.black;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
