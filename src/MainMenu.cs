/*
 * Animates the main menu on start: it plays background music and a particle effect, moves and
 * scales menu objects looked up by name with iTween, and chains looping follow-up motions through
 * iTween oncomplete callbacks that call this object's methods by name. A coroutine adds title and
 * play-button loops after timed waits. The button methods load scene 1 or open external pages.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {
	// Use this for initialization
	void Start () {


GameObject.Find ("BGSound1").GetComponent<AudioSource>().Play();
		// When this scale ends, iTween calls girlrotate on this object by name, so renaming that
		// method quietly breaks the chain.
		iTween.ScaleTo(GameObject.Find("play"),iTween.Hash("x",1.1f,"y",1.1f,"speed",0.5f,"oncomplete","girlrotate","oncompletetarget",this.gameObject));
// The callback here is grlrotate, not girlrotate; the two names differ by one letter and animate
// different objects.
iTween.MoveTo(GameObject.Find("girl"),iTween.Hash("x",-1.5f,"y",-1f,"speed",13f,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","grlrotate","oncompletetarget",this.gameObject));
iTween.MoveTo(GameObject.Find("morebutton"),iTween.Hash("x",-1.449f,"y",-4.287f,"speed",4f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","morebt","oncompletetarget",this.gameObject));

iTween.MoveTo(GameObject.Find("privacy"),iTween.Hash("x",-2.557758f,"y",-4.297034f,"speed",1f,"easetype",iTween.EaseType.easeOutBounce));

iTween.MoveTo(GameObject.Find("title"),iTween.Hash("x",0.1f,"y",2.9f,"speed",10f,"easetype",iTween.EaseType.linear));
StartCoroutine(titleAndPlayAnimation());
		

GameObject.Find("sp").GetComponent<ParticleSystem>().Play();

	}
	void grlrotate()
	{ 
		
		
		iTween.MoveTo(GameObject.Find("girl"),iTween.Hash("x",-1.6f,"y",-1f,"speed",40f,"easetype",iTween.EaseType.easeOutBounce));
		// pingPong keeps the girl swinging between her current rotation and z 90 with no end.
		iTween.RotateTo(GameObject.Find("girl"),iTween.Hash("z",90,"looptype",iTween.LoopType.pingPong));

	}
	void morebt()
	{ 
		
		// Starts when the bounce-in ends, so the button drifts back and forth only after it lands.
		iTween.MoveTo(GameObject.Find("morebutton"),iTween.Hash("x",-0.15f,"y",-4.287f,"speed",1.5f,"looptype",iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("privacy"),iTween.Hash("z",10f,"looptype",iTween.LoopType.pingPong,"speed",40f));
			}

	
	// Update is called once per frame
	void Update () {
	
	}

	void girlrotate()
	{
		iTween.RotateTo(GameObject.Find("play"),iTween.Hash("x",0f,"y",18f,"looptype",iTween.LoopType.pingPong));

	}
	IEnumerator titleAndPlayAnimation()
	{
		yield return new WaitForSeconds(1.1f);
				// Tilts the title, then sets it rocking toward z 5 in a linear ping-pong loop.
				iTween.RotateTo(GameObject.Find("title"),iTween.Hash("z",-5));
		iTween.RotateTo(GameObject.Find("title"),iTween.Hash("z",5,"looptype",iTween.LoopType.pingPong,"speed",45f,"easetype",iTween.EaseType.linear));

		
		// After this second 1.1 s wait the play button's endless pulse toward scale 1.5 starts,
		// about 2.2 s after Start.
		yield return new WaitForSeconds(1.1f );
	
		iTween.ScaleTo(GameObject.Find("play"),iTween.Hash("x",1.5f,"y",1.5f,"looptype",iTween.LoopType.pingPong,"speed",2f));
	}
	void rotation()
	{

	}
	void play_btn()
		{
		print ("PLay Buttojm");
		// LoadLevel returns to this method, so the click sound below is still started in the same
		// call.
		Application.LoadLevel (1);
		GameObject.Find ("buttonaudio").GetComponent<AudioSource>().Play();

	}
	
	void privacy_btn()
	{
		Application.OpenURL("http://kidsgamestudio.example/Privacy_Policy.html");
		
	}
	
	void more_btn(){
		Application.OpenURL("https://play.google.com/store/search?q=kidsgamestudio&c=apps");
		
	}
	
	
}
