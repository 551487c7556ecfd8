using UnityEngine;

/// <summary>
/// Holds per-truck state only; it has no behaviour of its own.
/// </summary>
public class TruckContainerScript : MonoBehaviour {

	public GameObject Container;
	public bool isLoaded;
	public GameObject Arrow;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
