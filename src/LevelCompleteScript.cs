/*
 * Handles a finished level: CompleteCall records the next level's unlock in PlayerPrefs, may show
 * the rate dialog and one interstitial, then pauses behind the complete dialog; Next, Restart and
 * MainMenu reset time and load a scene.
 */
using UnityEngine;

public class LevelCompleteScript : MonoBehaviour {

	public GameObject Loading;
	public GameObject GP_Controls;
	public GameObject CompleteDialog;
	public GameObject rate_dialoug;
	public bool DisplayAds;
	
	void Start () {
	
	}
	void Awake()
	{
	}
	void Update () {
	
	}

	public void rateUSButton()
	{
		Application.OpenURL("market://details?id="+ConsoliAds.Instance.RateUsURL());
	}

	public void CompleteCall()
	{
		// Each LevelN scene from Level1 to Level9 writes Level(N+1)Unlock as 1; Level10 writes
		// nothing, and a scene with any other name unlocks nothing.
		if(Application.loadedLevelName == "Level1")
		{
			PlayerPrefs.SetInt("Level2Unlock",1);
		}
		if(Application.loadedLevelName == "Level2")
		{
			PlayerPrefs.SetInt("Level3Unlock",1);
		}
		if(Application.loadedLevelName == "Level3")
		{
			// The rate_show flag persists, so the rate dialog appears only on the first Level3
			// completion across sessions.
			if(PlayerPrefs.GetInt("rate_show",0)==0)
			{
				PlayerPrefs.SetInt("rate_show",1);
				rate_dialoug.SetActive(true);
			}
			PlayerPrefs.SetInt("Level4Unlock",1);
		}
		if(Application.loadedLevelName == "Level4")
		{
			PlayerPrefs.SetInt("Level5Unlock",1);
		}
		if(Application.loadedLevelName == "Level5")
		{
			PlayerPrefs.SetInt("Level6Unlock",1);
		}
		if(Application.loadedLevelName == "Level6")
		{
			PlayerPrefs.SetInt("Level7Unlock",1);
		}
		if(Application.loadedLevelName == "Level7")
		{
			PlayerPrefs.SetInt("Level8Unlock",1);
		}
		if(Application.loadedLevelName == "Level8")
		{
			PlayerPrefs.SetInt("Level9Unlock",1);
		}
		if(Application.loadedLevelName == "Level9")
		{
			PlayerPrefs.SetInt("Level10Unlock",1);
		}
		if(Application.loadedLevelName == "Level10")
		{
		}
		// DisplayAds limits this instance to one interstitial; a nonzero RemoveAds preference
		// suppresses it.
		if(!DisplayAds)
		{
			DisplayAds = true;
			if(PlayerPrefs.GetInt("RemoveAds",0) == 0)
			{
				ConsoliAds.Instance.ShowAd(ConsoliAds.AdType.interstitial);
			}
		}
		
		Time.timeScale = 0.0001f;
		GP_Controls.SetActive(false);
		CompleteDialog.SetActive(true);
	}

	public void Next()
	{
		Time.timeScale = 1.0f;
		GP_Controls.SetActive(true);
		CompleteDialog.SetActive(false);
		Loading.SetActive(true);
		// Level10 and Level11 return to scene 0; any other scene loads the next build index, e.g.
		// index 3 loads 4.
		if(Application.loadedLevelName == "Level10" || Application.loadedLevelName == "Level11")
		{
			Time.timeScale = 1.0f;
			Application.LoadLevel(0);
		}
		else
		{
			Time.timeScale = 1.0f;
			Application.LoadLevel(Application.loadedLevel + 1);
		}
	}

	public void Restart()
	{
		Loading.SetActive(true);
		Time.timeScale = 1.0f;
		Application.LoadLevel( Application.loadedLevel);
	}

	public void MainMenu()
	{
		Loading.SetActive(true);
		Time.timeScale = 1.0f;
		Application.LoadLevel(0);
	}
}
