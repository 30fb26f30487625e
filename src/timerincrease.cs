using UnityEngine;
using System.Collections.Generic;

public class timerincrease : MonoBehaviour {
	int a;
	int i;
	// The slots picked up, in order; each wait brings back the oldest.
	Queue<int> picked = new Queue<int> ();
public	GameObject[] timers;
	public GameObject sound;
		// Use this for initialization
	void Start () {
		// Picks the bonus once per run: 0, 1 or 2 (the upper bound is exclusive), giving 10, 12 or
		// 15 seconds.
		a = Random.Range(0,3);
		i = 0;
		Debug.Log (a);
	}
	
	// Update is called once per frame
	void Update () {
	
		}
	/// <summary>
	/// Hides the picked-up timer and brings it back after 20 seconds; any name other than t1 or t2
	/// maps to the third slot.
	/// </summary>
	public void OnTriggerEnter(Collider cool){
		if(cool.tag=="timer1"){
			Debug.Log(cool.name);
			sound.GetComponent<AudioSource>().Play();
			if( cool.name == "t1"){
			i=1;
			}
			else if( cool.name == "t2"){
				i=2;
			}
			else {
				i=3;
			}
			picked.Enqueue (i);

			if(a==0){
			cool.gameObject.SetActive(false);
			GameManager.Instance.f_Seconds = GameManager.Instance.f_Seconds + 10;
			Invoke ("wait", 20);}
			else if(a==1){
				cool.gameObject.SetActive(false);
				GameManager.Instance.f_Seconds = GameManager.Instance.f_Seconds + 12;
				Invoke ("wait", 20);
			}
			else {
				cool.gameObject.SetActive(false);
				GameManager.Instance.f_Seconds = GameManager.Instance.f_Seconds +15;
				Invoke ("wait", 20);
			}
		}


	}
	/// <summary>
	/// Reactivates the pickup taken 20 seconds earlier; each pickup has its own wait.
	/// </summary>
	public void wait(){
		i = picked.Dequeue ();
		if (i == 1) {
			timers[0].SetActive (true);
		}
		else if(i==2){
			timers[1].SetActive (true);
		}
		else{
			timers[2].SetActive (true);
		}
	}
}
