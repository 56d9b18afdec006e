using UnityEngine;

/// <summary>
/// Background music object that keeps playing when a new scene loads.
/// </summary>
public class BgSoundScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Without this, the object and its audio would be destroyed on every scene change.
		DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
