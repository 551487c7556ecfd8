/*
 * Plays the attached audio three seconds after start, then replays it every twenty seconds for as
 * long as the object runs.
 */
using UnityEngine;
using System.Collections;

public class SoundPlay : MonoBehaviour {
	

	void Start () {

		StartCoroutine (PlaySound ());


	}

		IEnumerator PlaySound () {

			yield return new WaitForSeconds (3.0f);

			gameObject.audio.Play ();
			StartCoroutine(DelayPlay());
		
		}

		IEnumerator DelayPlay () {

			yield return new WaitForSeconds (20.0f);

			gameObject.audio.Play ();
			// Each run starts the next one, so the loop never ends.
			StartCoroutine(DelayPlay());
			
		}

	// Update is called once per frame
	void Update () {
	
	}
}
