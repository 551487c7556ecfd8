/*
 * Each frame, moves to the next stage when a side objective completes. It swaps the active truck,
 * trailer and MC from index i to i+1 and notifies "Main".
 */
using UnityEngine;

public class TruckCountScript : MonoBehaviour {

	public GameObject[] SideObjs;
	public GameObject[] Trucks;
	public GameObject[] Trailer;
	public GameObject[] MC;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		for (int i=0; i<SideObjs.Length; i++) {

			if(i!=MC.Length-1 && SideObjs[i].GetComponent<SideObjScript>().Completed==true)
			{
				MC[i].SetActive(false);
				Trucks[i+1].SetActive(true);
				Trailer[i+1].SetActive(true);
				MC[i+1].SetActive(true);
				Trucks[i].SetActive(false);
				Trailer[i].SetActive(false);
				// The objective stays active, so clearing this flag is what stops the swap from
				// repeating every frame.
				SideObjs[i].GetComponent<SideObjScript>().Completed=false;
				if(i==1)
				{GameObject.Find ("Main").SendMessage ("NewCar3");}
				else
				{GameObject.Find ("Main").SendMessage ("NewCar");}



			}
		
		}
}
}
