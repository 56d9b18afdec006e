/*
 * Drives the bowl step of a cooking sequence. On start it reveals the ingredient chosen through
 * Globalverial.selectstaic (1 mushroom, 2 broccoli, 3 vegetable, 4 corn) and slides the hint hand
 * into place. When the bowl is dropped into the cooker area, oil_bowl tips the bowl, empties it,
 * and starts the matching cooking animation along with the smoke and drop effects. iTween
 * oncomplete callbacks chain the steps: the ingredient's scale-up ends in ChangePosition, which
 * sends the bowl back and hands over to the jug by enabling its collider and showing indicator3.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Bowl : MonoBehaviour
{
	public GameObject MushroomObject;
	public GameObject VegetableObject;
	public GameObject BroccoliObject;
	public GameObject CornObject;
	public GameObject hand;
	public GameObject indicator3;
	void Start()
	{
		
		print(Globalverial.selectstaic+"aejrkan");
		
			// Each value from 1 to 4 activates one ingredient object; any other value leaves all
			// four hidden.
			if(Globalverial.selectstaic==1)
			{
				MushroomObject.SetActive(true);
			}
		
			if(Globalverial.selectstaic==2)
			{
				BroccoliObject.SetActive(true);
			}
		
			if(Globalverial.selectstaic==3)
			{
				VegetableObject.SetActive(true);
			}
		
			if(Globalverial.selectstaic==4)
			{
				CornObject.SetActive(true);
				print("cornsoupcutting");
			}
		
		// The hand moves linearly for one second to the bowl position, and iTween then calls
		// indicatorhand2 on this object to hide it.
		iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",-0.950f,"y",0.560f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","indicatorhand2","oncompletetarget",this.gameObject));

	}
	void indicatorhand2()
	{
		hand.SetActive(false);	
	}
	void Update()
	{


	}
	void bowlvegitable()
	{
		Debug.Log("oil");

		iTween.MoveTo (GameObject.Find ("Scenebowl"), iTween.Hash ("x", 0.8f, "y", 0.9f, "speed", 3f, "oncomplete", "OilInCooker", "oncompletetarget", this.gameObject));
	}
	void OilInCooker()
	{
		// The tilt to 120 degrees ends in vegitableinpan, which shrinks the bowl contents away,
		// while the bowl slides over the pan at the same time.
		iTween.RotateTo (GameObject.Find ("Scenebowl"), iTween.Hash ("z", 120f, "time", 0.5f,"oncomplete","vegitableinpan","oncompletetarget",this.gameObject));

		iTween.MoveTo(GameObject.Find("Scenebowl"),iTween.Hash("x",0.542,"y",1.230));

		// Only the branch matching selectstaic runs, so ChangePosition fires once; for a value
		// outside 1 to 4 no scale-up starts and the jug step is never reached from here.
		if(Globalverial.selectstaic == 2)
		{
			iTween.ScaleTo(GameObject.Find("brocolli"),iTween.Hash ("x", 1, "y", 1, "oncomplete","ChangePosition","oncompletetarget",this.gameObject));
			print ("Rotate");
			// The ping-pong rotation keeps rocking the cooked item toward z 2 and back until
			// something else stops it.
			iTween.RotateTo (GameObject.Find ("brocolli"), iTween.Hash ("z", 2f, "looptype", iTween.LoopType.pingPong));
			print("sp");
			GameObject.Find("smoke").GetComponent<ParticleSystem>().Play();
			
		}
		
		if(Globalverial.selectstaic == 1)
		{
			print("mushroomcook");
			iTween.ScaleTo(GameObject.Find("mushroomcook"),iTween.Hash ("x", 1, "y", 1, "oncomplete","ChangePosition","oncompletetarget",this.gameObject));
			iTween.RotateTo (GameObject.Find ("mushroomcook"), iTween.Hash ("z", 2f, "looptype", iTween.LoopType.pingPong));
			GameObject.Find("smoke").GetComponent<ParticleSystem>().Play();
		}
		if(Globalverial.selectstaic == 3)
		{
			print("mushroomcook");
			iTween.ScaleTo(GameObject.Find("vegitablecook"),iTween.Hash ("x", 1, "y", 1, "oncomplete","ChangePosition","oncompletetarget",this.gameObject));
			iTween.RotateTo (GameObject.Find ("vegitablecook"), iTween.Hash ("z", 2f, "looptype", iTween.LoopType.pingPong));
			GameObject.Find("smoke").GetComponent<ParticleSystem>().Play();
		}
		if(Globalverial.selectstaic == 4)
		{
			print("mushroomcook");
		
			iTween.ScaleTo(GameObject.Find("corncook"),iTween.Hash ("x", 1, "y", 1, "oncomplete","ChangePosition","oncompletetarget",this.gameObject));
			iTween.RotateTo (GameObject.Find ("corncook"), iTween.Hash ("z", 2f, "looptype", iTween.LoopType.pingPong));
			GameObject.Find("smoke").GetComponent<ParticleSystem>().Play();
		}




	}
	void ChangePosition()
	{
		
	
			iTween.MoveTo (GameObject.Find ("Scenebowl"), iTween.Hash ("x", -4f, "y", 2.6f, "speed", 3f));
		iTween.RotateTo(GameObject.Find("Scenebowl"),iTween.Hash("z",0f,"time",0.5f));
		// The jug can be dragged only from this point on, after the bowl has been sent back.
		Activejug ();
	}
	void Activejug()
	{
		GameObject.Find("jug").GetComponent<BoxCollider>().enabled =true;
		indicator3.SetActive(true);
		iTween.MoveTo(GameObject.Find("indicator3"),iTween.Hash("x",-0.41f,"y",0.550f,"speed",3f,"oncomplete","indicatorjug","oncompletetarget",this.gameObject));
	}
	void indicatorjug()
	{
		indicator3.SetActive (false);
	}

	void vegitableinpan()
	{
		// A near-instant scale to zero hides bowlv without deactivating it.
		iTween.ScaleTo(GameObject.Find("bowlv"),iTween.Hash("x",0,"y",0,"z",0,"time",0.005f));
	}

	public void oil_bowl()
	{
		
		print ("bowl_Script");

		// Called from the drag scripts once the bowl enters the drop zone; the pour animation and
		// the one-second particle burst run side by side.
		OilInCooker ();
		particle_start ();
	}

	void particle_start()
	{
		GameObject.Find("brocolli-Particle").GetComponent<ParticleSystem>().Play();
		StartCoroutine(particle_stop());
		GameObject.Find("dropsound").GetComponent<AudioSource>().Play();
		
	}
	
	/// <summary>
	/// Stops the drop particles after 1 second.
	/// </summary>
	IEnumerator particle_stop()
	{
		
		print ("particales");
		yield return new WaitForSeconds (1);
		
		GameObject.Find("brocolli-Particle").GetComponent<ParticleSystem>().Stop();
		
	}


}
