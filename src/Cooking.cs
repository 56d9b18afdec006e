/*
 * Plays the oil-pouring step. oil_drag moves the bottle to the cooker and starts the spoon, then
 * the bottle tilts. For one second the oil particles and sound run while the oil layer in the pan
 * grows. Then the bottle returns and the bowl is enabled with a pointing hint. Each step is
 * chained through iTween oncomplete callbacks or the particle_stop wait, so the order is fixed.
 */
using UnityEngine;
using System.Collections;

public class Cooking : MonoBehaviour {

    public GameObject hand2;

    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		
	
	}

    void Oil()
    {

        iTween.MoveTo(GameObject.Find("oil"), iTween.Hash("x", 0.65f, "y", 1.36f, "speed", 3f, "oncomplete","OilInCooker","oncompletetarget",gameObject));


        // Called straight away, so the spoon loops back and forth while the bottle is still
        // moving.
        spoon();

      
    }

    void OilInCooker() {

        Debug.Log("oil");
        iTween.RotateTo(GameObject.Find("oil"), iTween.Hash("z", 120f, "time", 0.5f, "oncomplete", "particle_start", "oncompletetarget", gameObject));
       

    }

    void ChangePosition() {

        iTween.MoveTo(GameObject.Find("oil"), iTween.Hash("x",-3.85f, "y",  4.37f, "speed", 3f));

        iTween.RotateTo(GameObject.Find("oil"), iTween.Hash("z", 0f, "time", 0.5f));

        Activebowl();
        
    }


    void Activebowl() {

        // Turning on the collider lets the bowl take input only after the oil is poured.
        GameObject.Find("Scenebowl").GetComponent<BoxCollider>().enabled = true;

        // Activated before the Find lookup below, which returns only active objects.
        hand2.SetActive(true);

        iTween.MoveTo(GameObject.Find("hand2"), iTween.Hash("x", -0.682f, "y", 0.5588f, "speed", 3f, "oncomplete", "indicator", "oncompletetarget", gameObject));

    }

    void indicator() {
        hand2.SetActive(false);
   }

    void spoon()
    {
        iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("x", 0.9f, "y", 0.715f, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
    }
   
    public void oil_drag() {
        print("Cooking_Script");
        Oil();
    }




    void particle_start()
    {
        
        GameObject.Find("oil-Particle").GetComponent<ParticleSystem>().Play();
        StartCoroutine(particle_stop());
        iTween.ScaleTo(GameObject.Find("oilinpane"), iTween.Hash("x", 1f, "y", 1f));
	GameObject.Find("oilsound").GetComponent<AudioSource>().Play();

    }
    IEnumerator particle_stop()
    {
       

        print("particales");
        yield return new WaitForSeconds(1);
        GameObject.Find("oil-Particle").GetComponent<ParticleSystem>().Stop();
        ChangePosition();
	GameObject.Find("oilsound").GetComponent<AudioSource>().Stop();

    }

}
