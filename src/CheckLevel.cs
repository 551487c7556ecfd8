using UnityEngine;

public class CheckLevel : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Logs once per load of this object's scene; ConsoliAds.Instance must already exist.
		ConsoliAds.Instance.LogScreen(Application.loadedLevelName);

	}
	// Update is called once per frame
	void Update () {
	
	}

}
