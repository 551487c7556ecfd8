/*
 * About once per second of game time, reads the countdown from TimeScript and, whenever it is an
 * exact multiple of DelayValue, pauses time and shows the next of four popup texts.
 */
using UnityEngine;
using System.Collections;

public class ObjPopUp : MonoBehaviour {
	public GameObject Timer;
	public GameObject Obj;
	public UnityEngine.UI.Text ObjText;
	public float DelayValue;
	public float TimerValue;
	public float RemainderValue;
	public float ObjCount;

	public string PopUp1;
	public string PopUp2;
	public string PopUp3;
	public string PopUp4;
	// Use this for initialization
	void Start () {
		StartCoroutine(CheckforRemainder());
	}

	IEnumerator CheckforRemainder() {
		yield return new WaitForSeconds (1f);
		TimerValue = Timer.GetComponent<TimeScript>().TimerVal;
		CheckRemainder();
	
		// With DelayValue 30, a timer of 90 gives remainder 0 and the popup shows; a DelayValue of
		// 0 gives NaN, which never matches.
		if (RemainderValue == 0) {
			ObjCount++;
			ShowPopUp();
		}
		StartCoroutine(CheckforRemainder());
	}

	// Update is called once per frame
	void Update () {
	
	}

	void ShowPopUp()
	{
		Time.timeScale = 0F;
		Obj.SetActive(true);
		// Counts above four leave the text unchanged.
		if(ObjCount == 1)
		{
			ObjText.text = PopUp1;
		}
		if(ObjCount == 2)
		{
			ObjText.text = PopUp2;
		}
		if(ObjCount == 3)
		{
			ObjText.text = PopUp3;
		}
		if(ObjCount == 4)
		{
			ObjText.text = PopUp4;
		}
	}
	void CheckRemainder()
	{
		RemainderValue = TimerValue % DelayValue;
	}
}
