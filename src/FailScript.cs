/*
 * Handles a failed level: FailClick freezes play behind the fail dialog and may show one
 * interstitial, and Restart or MainMenu undo the time freeze before loading a scene.
 */
using UnityEngine;

public class FailScript : MonoBehaviour {
	public GameObject Loading;
	public GameObject GP_Controls;
	public GameObject FailDialog;
	public bool DisplayAds;
	// Use this for initialization
	void Start () {
		Time.timeScale = 1.0f;
	}
	void Awake()
	{
	}
	// Update is called once per frame
	void Update () {
	
	}

	public void FailClick()
	{
		PlayerPrefs.SetInt("ChartBoastPart",1);
		if(!DisplayAds)
		{
			DisplayAds = true;
			if(PlayerPrefs.GetInt("RemoveAds",0) == 0)
			{
				ConsoliAds.Instance.ShowAd(ConsoliAds.AdType.interstitial);
			}
		}
		
		// Time.timeScale is global, so Restart and MainMenu must set it back to 1.
		Time.timeScale = 0.0001f;
		GP_Controls.SetActive(false);
		FailDialog.SetActive(true);
	}

	public void Restart()
	{
		Loading.SetActive(true);
		Time.timeScale = 1.0f;
		Application.LoadLevel(Application.loadedLevel);
	}

	public void MainMenu()
	{
		Loading.SetActive(true);
		Time.timeScale = 1.0f;
		Application.LoadLevel(0);
	}
}
