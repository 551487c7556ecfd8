using UnityEngine;
using System.Collections;

public class TimeScript : MonoBehaviour {
	public UnityEngine.UI.Text TimerText;
	public float TimerVal;
	public UnityEngine.UI.Image TimerBG;
	public bool StartScaling;
	public GameObject GP_Controls;
	// Use this for initialization
	void Start () {
		TimerText.text = TimerVal.ToString();
	}

	void OnEnable () {
		StartCoroutine(TimeCounter());
	}
	
	IEnumerator TimerStart()
	{
		yield return new WaitForSeconds(3F);
		StartCoroutine(TimeCounter());
	}
	/// <summary>
	/// Reschedules itself each second, so each OnEnable starts another chain. WaitForSeconds uses
	/// scaled time, so the countdown slows while timeScale is reduced.
	/// </summary>
	IEnumerator TimeCounter()
	{
		yield return new WaitForSeconds(1F);
		TimerVal = TimerVal-1;
		TimerText.text = TimerVal.ToString();
		StartCoroutine(TimeCounter());
		
			if(TimerVal <= 30)
			{
			StartScaling = true;
			}
		
		
	}
	// Update is called once per frame
	void Update ()
	{
		// At 0 the level fails once; the script then stops updating.
		if(TimerVal == 0)
		{
			GameObject.Find("LevelFail").GetComponent<FailScript>().FailClick();
			enabled = false;

		}
		if (GP_Controls.activeSelf) {
		}

		if(StartScaling)
		{
			TimerBG.GetComponent<Animator>().enabled = true;
		}
	}
}
