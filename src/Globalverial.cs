using UnityEngine;

public class Globalverial : MonoBehaviour {
 /// <summary>
 /// Static, so the choice survives scene loads; 1 to 4 pick the vegetable.
 /// </summary>
 public static int selectstaic;
	
	public static string vegitable = null;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
