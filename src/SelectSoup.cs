/*
 * Runs a staggered entrance on start: soup items, arrows and labels looked up by name bounce into
 * place with iTween, separated by seven 0.3 s waits, so CornSoap starts about 2.1 s in. The button
 * methods load the cutting scene, store the chosen soup as a number in Globalverial.selectstaic,
 * play the click sound and call ShowIntestitial on AdsHandler.Instance; cooking only loads the
 * cooking scene.
 */
using UnityEngine;
using System.Collections;

public class SelectSoup : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {

// No speed is given here, so this move uses iTween's default timing, unlike the speed-13 moves
// that follow.
iTween.MoveTo(GameObject.Find("MushroomSoup"),iTween.Hash("x",-1.681397f,"y", 2.77f,"easetype",iTween.EaseType.easeOutBounce));

// The arrows grow to scale 1 at speed 0.5 while the items drop in.
iTween.ScaleTo(GameObject.Find("LeftArrow"),iTween.Hash("x",1f,"y",1f,"speed",0.5f));

		yield return new WaitForSeconds (0.3f);



iTween.MoveTo(GameObject.Find("Broccoli"),iTween.Hash("x",1.720849f,"y",0.8604249f,"speed",13f,"easetype",iTween.EaseType.easeOutBounce));
iTween.ScaleTo(GameObject.Find("RightArrow"),iTween.Hash("x",1f,"y",1f,"speed",0.5f));


		yield return new WaitForSeconds (0.3f);
iTween.MoveTo(GameObject.Find("VegitableSoup"),iTween.Hash("x",-1.680613f,"y",-1.51306f,"speed",13f,"easetype",iTween.EaseType.easeOutBounce));
		
iTween.ScaleTo(GameObject.Find("LeftArrow2"),iTween.Hash("x",1f,"y",1f,"speed",0.5f));
		
		yield return new WaitForSeconds (0.3f);
iTween.MoveTo(GameObject.Find("Corn"),iTween.Hash("x",1.720849f,"y",-3.5f,"speed",13f,"easetype",iTween.EaseType.easeOutBounce));
iTween.ScaleTo(GameObject.Find("RightArrow2"),iTween.Hash("x",1f,"y",1f,"speed",0.5f));
		yield return new WaitForSeconds (0.3f);
iTween.MoveTo(GameObject.Find("Mtext"),iTween.Hash("x",1.699216f,"y",2.68f,"speed",13f,"easetype",iTween.EaseType.easeOutBounce));
		
		yield return new WaitForSeconds (0.3f);
iTween.MoveTo(GameObject.Find("Btext"),iTween.Hash("x",-1.539387f,"y",0.58f,"speed",13f,"easetype",iTween.EaseType.easeOutBounce));
		
		yield return new WaitForSeconds (0.3f);
iTween.MoveTo(GameObject.Find("Vtext"),iTween.Hash("x",1.720849f,"y",-1.619622f,"speed",13f,"easetype",iTween.EaseType.easeOutBounce));
		
		yield return new WaitForSeconds (0.3f);

		iTween.MoveTo(GameObject.Find("CornSoap"),iTween.Hash("x",-1.518396f,"y",-3.67f,"speed",13f,"easetype",iTween.EaseType.easeOutBounce));
	}
	
	// Update is called once per frame
	void Update () {
	



	}
	void cooking()

		{
		Application.LoadLevel ("cooking");
		
		
		
	}
	void mushroombutton()
	{
		// The id assignment comes after LoadLevel, but the call returns, so the value, the sound
		// and the ad call still run.
		Application.LoadLevel ("mushroom-cutting");
		// Each soup button writes its own id: 1 here, 2 for broccoli, 3 in v, 4 for corn.
		Globalverial.selectstaic = 1;
		GameObject.Find ("buttonaudio").GetComponent<AudioSource>().Play();

		AdsHandler.Instance.ShowIntestitial();

	}
	void brocollibutton()

	{
		Application.LoadLevel ("mushroom-cutting");
		Globalverial.selectstaic = 2;
		GameObject.Find ("buttonaudio").GetComponent<AudioSource>().Play();


		AdsHandler.Instance.ShowIntestitial();

		
	}
	
	void v()

	{


		Application.LoadLevel ("mushroom-cutting");
		// Id 3 sits between broccoli's 2 and corn's 4.
		Globalverial.selectstaic = 3;
		
		GameObject.Find ("buttonaudio").GetComponent<AudioSource>().Play();

		AdsHandler.Instance.ShowIntestitial();
	}

	void cornbutton()

	{


		Application.LoadLevel("mushroom-cutting");
		Globalverial.selectstaic = 4;
		// Logs the stored id with a pp suffix to the console.
		print (Globalverial.selectstaic+"pp");
		
		GameObject.Find ("buttonaudio").GetComponent<AudioSource>().Play();


		AdsHandler.Instance.ShowIntestitial();
	}

}
