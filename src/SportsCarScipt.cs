/*
 * Each frame, moves the mission to the next stage when a side objective reports completion: it
 * hides that objective, clears its flag, and tells "Main" to spawn a new car.
 */
using UnityEngine;

public class SportsCarScipt : MonoBehaviour {

	public GameObject[] SideObjectives;
	public GameObject[] MC;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	
		for (int i=0; i<SideObjectives.Length; i++) {
				
			// The last objective is never checked, and index 2 keeps its MC active.
			if(i!=SideObjectives.Length-1 && SideObjectives[i].GetComponent<SideObjScript>().Completed==true)
			{
				if(i!=2)
				{
				MC[i+1].SetActive(true);
				MC[i].SetActive(false);
				}

				SideObjectives[i].SetActive(false);
				SideObjectives[i].GetComponent<SideObjScript>().Completed=false;
				if(i==1)
				{GameObject.Find ("Main").SendMessage ("NewCar3");}
				else
				{GameObject.Find ("Main").SendMessage ("NewCar");}

			}

		}
}
		
}
