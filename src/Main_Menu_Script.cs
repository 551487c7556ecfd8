/*
 * Sets up the main menu: a short loading screen, then the menu car animation, banner and
 * interstitial ads, an in-app purchase that removes ads, and buttons for rating, other apps and
 * starting play. Ad removal is stored in PlayerPrefs under RemoveAds, and each interstitial call
 * checks it, so a purchase lasts across launches.
 */
using UnityEngine;
using System.Collections;
using GSSAndroidInApp;
public class Main_Menu_Script : MonoBehaviour ,IinAppPurchaseEvents{
	 #region monobehaviour methods

    public GameObject RemoveAdsButton;
    public GameObject loadingScreenObject;
    public GameObject MM;
    
    void Awake()
    {
        // WaitForSeconds below runs on scaled time, so a time scale left at zero would keep the
        // loading screen up forever.
        Time.timeScale = 1f;
        StartCoroutine(loadScreenDisplay());
    }

    IEnumerator loadScreenDisplay()
    {
        loadingScreenObject.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        loadingScreenObject.SetActive(false);
        GameObject.Find("MM_Animation_Handler").GetComponent<MM_Animation_Handler>().enabled = true; 
        GameObject.Find("Sport Coupe_main_menu").GetComponent<SWS.splineMove>().enabled = true; 
    }

	void Start()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		ConsoliAds.Instance.ShowBanner();


           // MM survives scene loads. When an earlier MM is still active, this scene's copy is
           // destroyed; otherwise it is activated.
           DontDestroyOnLoad(MM);


            if (GameObject.Find("MM"))
            {
                Destroy(MM);
            }
            else {

                MM.SetActive(true);

            }


        ConsoliAds.Instance.LogScreen("Main Menu");
	
		if (PlayerPrefs.GetInt ("RemoveAds", 0) == 1) {

			RemoveAdsButton.SetActive(false);
			ConsoliAds.Instance.hideAllAds();
			ConsoliAds.Instance.HideBanner();		
				
				}

        // When this flag is 1, the menu shows one interstitial unless ads are removed, then clears
        // the flag so the next visit shows none.
        if (PlayerPrefs.GetInt ("ChartBoastPart") == 1) {

            ConsoliAds.Instance.LogScreen("In Back to main menu ads");
		if (PlayerPrefs.GetInt ("RemoveAds", 0) == 0) {
		ConsoliAds.Instance.ShowAd(1);
		}

		// MM_Ad_Call flips between 0 and 1 on each such visit; here it changes only which message
		// is logged.
		if (PlayerPrefs.GetInt ("MM_Ad_Call") == 0) {
			
			Debug.Log ("MM AD HZ");
			
			PlayerPrefs.SetInt ("MM_Ad_Call", 1);
			
			
			
		} else {
			
			Debug.Log ("MM AD Unity");
			
			PlayerPrefs.SetInt ("MM_Ad_Call", 0);
			
			
		}
		
		

			PlayerPrefs.SetInt ("ChartBoastPart", 0);
		
		}
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			ConsoliGSSUtills.showExitDialog ();
            if (PlayerPrefs.GetInt("RemoveAds", 0) == 0)
            {
                ConsoliAds.Instance.ShowAd(0);
			
			}
		}
		
		
	}

	#endregion


public void rateUSButton()
	{

        ConsoliAds.Instance.LogScreen("Rate us Cliked");
		
		Application.OpenURL("market://details?id=com.example.cargogame");
		
	}
	
	public void moreAppsButton()
	{

        ConsoliAds.Instance.LogScreen("more apps us Cliked");

		Application.OpenURL(ConsoliAds.Instance.MoreFunURL());
	}
	
	
	#region In App Purchase	
	/// <summary>
	/// Called back through IinAppPurchaseEvents because handlerIAPItem passes this object; the Id
	/// is not checked, so any successful purchase removes ads.
	/// </summary>
	public void PurchaseSuccessful(string Id)
		{
        ConsoliAds.Instance.LogScreen("In App For Remove Ads PurchaseSuccessful");
		RemoveAdsButton.SetActive(false);
		ConsoliAds.Instance.hideAllAds();
		ConsoliAds.Instance.HideBanner();		
		PlayerPrefs.SetInt("RemoveAds",1);
		}
		
	public void RemoveAdsButtonPressed()
		{
        ConsoliAds.Instance.LogScreen("Remove ads button pressed");
		handlerIAPItem("com.example.cargogame.remove.ads");
		}
		
	
	public void handlerIAPItem(string id)
	{
		AndroidInAppPurchases.PurchaseItem (id,this);
	}

   public void playButton(){

      // Loads the scene named LSS by name.
      Application.LoadLevel("LSS");

    }
    public void inviteFreinds() { }
   
#endregion
}
