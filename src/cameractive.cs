/*
 * Advances a view cycle each time camer is called, keeping its step in i and choosing the branch
 * by GameManager.Instance.carsno. For carsno 0 or 1 it runs three steps: an RCC_Camera mode
 * change, a swap from cam[0] to a car-specific camera, then a second mode change and a return to
 * cam[0]. For carsno 2 or 3 it toggles between cam[0] and cam[1].
 */
using UnityEngine;

public class cameractive : MonoBehaviour {

	public GameObject[] cam;
	/// <summary>
	/// Starts at 0, so the first call always takes the i==0 branch.
	/// </summary>
	private int i;
	void Start () {
		
	}
	
	
	void Update () {
		
	}
	public void camer()
	{
		if(GameManager.Instance.carsno==0)
		{
		  if(i==0)
		  {
			FindObjectOfType<RCC_Camera>().ChangeCamera();
			i=1;
		  }
		  else if(i==1)
		  {
				cam[0].SetActive(false);
				cam[1].SetActive(true);
			i =2;
		  }
		  else if(i==2)
		  {
			FindObjectOfType<RCC_Camera>().ChangeCamera();
				cam[1].SetActive(false);
				cam[0].SetActive(true);
			i=0;
		  }

		}
		
		if(GameManager.Instance.carsno==1)
		{
		  if(i==0)
		  {
			FindObjectOfType<RCC_Camera>().ChangeCamera();
			i=1;
		  }
		  else if(i==1)
		  {
					i =2;
				cam[0].SetActive(false);
				// carsno 1 swaps to cam[2] rather than cam[1], so cam needs at least three
				// entries.
				cam[2].SetActive(true);
		  }
		  else if(i==2)
		  {
			FindObjectOfType<RCC_Camera>().ChangeCamera();
				cam[2].SetActive(false);
				cam[0].SetActive(true);
			i=0;
		  }

		}
		
		if(GameManager.Instance.carsno==2)
		{
		  if(i==0)
		  {
			
		
				i =1;
				cam[0].SetActive(false);
				cam[1].SetActive(true);
		  }
		  else if(i==1)
		  {
			i=0;
				cam[1].SetActive(false);
				cam[0].SetActive(true);
		  }
		  else if(i==2)
		  {
			FindObjectOfType<RCC_Camera>().ChangeCamera();
				cam[3].SetActive(false);
				cam[0].SetActive(true);
			i=0;
		  }

		}
		if(GameManager.Instance.carsno==3)
		{
		  if(i==0)
		  {
					i =1;
				cam[0].SetActive(false);
				cam[1].SetActive(true);

		  }
		  else if(i==1)
		  {
			i=0;
				cam[1].SetActive(false);
				cam[0].SetActive(true);
		  }
		  else if(i==2)
		  {
			FindObjectOfType<RCC_Camera>().ChangeCamera();
				cam[4].SetActive(false);
				cam[0].SetActive(true);
			i=0;
		  }

		}
	}
}
