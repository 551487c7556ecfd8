/*
 * Cycles eleven image objects as a looping slideshow: one coroutine shows each image in turn,
 * hiding the previous one, and restarts itself after returning to the first.
 */
using UnityEngine;
using System.Collections;

public class ObjAnimScript : MonoBehaviour {
	public GameObject Image1;
	public GameObject Image2;
	public GameObject Image3;
	public GameObject Image4;
	public GameObject Image5;
	public GameObject Image6;
	public GameObject Image7;
	public GameObject Image8;
	public GameObject Image9;
	public GameObject Image10;
	public GameObject Image11;
	public float timeDelay;
	
	// Use this for initialization
	void Start () {
		StartCoroutine(PlayAnim());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator PlayAnim()
	{

		// Image1 is expected to be visible at start; each step hides the current image and shows
		// the next after timeDelay seconds of scaled time.
		yield return new WaitForSeconds(timeDelay);
		Image1.SetActive(false);
		Image2.SetActive(true);
		yield return new WaitForSeconds(timeDelay);
		Image2.SetActive(false);
		Image3.SetActive(true);
		yield return new WaitForSeconds(timeDelay);
		Image3.SetActive(false);
		Image4.SetActive(true);
		yield return new WaitForSeconds(timeDelay);
		Image4.SetActive(false);
		Image5.SetActive(true);
		yield return new WaitForSeconds(timeDelay);
		Image5.SetActive(false);
		Image6.SetActive(true);
		yield return new WaitForSeconds(timeDelay);
		Image6.SetActive(false);
		Image7.SetActive(true);
		yield return new WaitForSeconds(timeDelay);
		Image7.SetActive(false);
		Image8.SetActive(true);
		// Images 8 to 11 each stay up twice as long, so with timeDelay 0.5 a full cycle takes 7 ×
		// 0.5 + 4 × 1 = 7.5 seconds.
		yield return new WaitForSeconds(timeDelay*2);
		Image8.SetActive(false);
		Image9.SetActive(true);
		yield return new WaitForSeconds(timeDelay*2);
		Image9.SetActive(false);
		Image10.SetActive(true);
		yield return new WaitForSeconds(timeDelay*2);
		Image10.SetActive(false);
		Image11.SetActive(true);
		yield return new WaitForSeconds(timeDelay*2);
		Image11.SetActive(false);
		Image1.SetActive(true);

		StartCoroutine(PlayAnim());
		
	}

}
