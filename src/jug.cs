/*
 * Drives a cooking step as a chain of iTween moves whose 'oncomplete' callbacks name methods on
 * this object. The jug moves in, tilts and pours water for 1.5 s, then returns and sends the salt
 * and then the paper item in. saltincooker and paperincooker each tip their item, play its
 * particles for 1.5 s, move it away and set salttake or papertake. Update waits for both flags,
 * then hides the water and oil, plays the mix animation for the dish Globalverial.selectstaic
 * selects and shows nextbutton.
 */
using UnityEngine;
using System.Collections;

public class jug : MonoBehaviour
{
    /// <summary>
    /// salttake and papertake are set only at the end of their particle coroutines, so they can
    /// become true in either order. mixstarted is never reset.
    /// </summary>
    bool salttake, papertake,mixstarted;
    public GameObject nextbutton;

    // Use this for initialization
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        // mixstarted makes this block run only once. The objects it hides can no longer be found by
        // GameObject.Find on later frames.
        if (salttake && papertake && !mixstarted)
        {
            mixstarted = true;
            GameObject.Find("waterlinpane").SetActive(false);
            GameObject.Find("oilinpane").SetActive(false);
            // Value 2 plays brocollimix1 itself. Each of the other listed values hides
            // brocollimix1 and plays its own mix object.
            if (Globalverial.selectstaic == 2)
            {
                GameObject.Find("brocollimix1").GetComponent<tk2dSpriteAnimator>().Play();
            }
            else if (Globalverial.selectstaic == 1)
            {
                GameObject.Find("mushroomMix1").GetComponent<tk2dSpriteAnimator>().Play();
                GameObject.Find("brocollimix1").SetActive(false);
                       }
            else if (Globalverial.selectstaic == 3)
            {
                GameObject.Find("vegitablemix1").GetComponent<tk2dSpriteAnimator>().Play();
                GameObject.Find("brocollimix1").SetActive(false);
            }
            else if (Globalverial.selectstaic == 4)
            {
                GameObject.Find("cornmix1").GetComponent<tk2dSpriteAnimator>().Play();
                GameObject.Find("brocollimix1").SetActive(false);
            }

            nextbutton.SetActive(true);
        }
    }


    void Clickjug()
    {
        iTween.MoveTo(GameObject.Find("jug"), iTween.Hash("x", .8f, "y", 1.2f, "speed", 3f, "oncomplete", "OilInCooker", "oncompletetarget", this.gameObject));

    }


    /// <summary>
    /// The move and the 0.5 s tilt to 78 degrees start together. The tilt, not the move, calls
    /// particle_start, so pouring can begin before the jug stops moving.
    /// </summary>
    void OilInCooker()
    {
        Debug.Log("oil");

        iTween.MoveTo(GameObject.Find("jug"), iTween.Hash("x", 1.6491f, "y", 1.2351f, "speed", 3f));
        iTween.RotateTo(GameObject.Find("jug"), iTween.Hash("z", 78f, "time", .5f, "oncomplete", "particle_start", "oncompletetarget", this.gameObject));






    }



    void particle_start()
    {
        GameObject.Find("Water_Particle").GetComponent<ParticleSystem>().Play();
        StartCoroutine(particle_stop());
        GameObject.Find("watersound").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Waits 1.5 s, stops the water particles and sound, then calls ChangePosition. That sends the
    /// jug back upright and grows waterlinpane to full size.
    /// </summary>
    IEnumerator particle_stop()
    {

        yield return new WaitForSeconds(1.5f);
        GameObject.Find("Water_Particle").GetComponent<ParticleSystem>().Stop();
        ChangePosition();
        GameObject.Find("watersound").GetComponent<AudioSource>().Stop();
    }


    void ChangePosition()
    {
        print("position");
        iTween.MoveTo(GameObject.Find("jug"), iTween.Hash("x", -3.85f, "y", 4.37f, "speed", 3f, "oncomplete", "salt", "oncompletetarget", this.gameObject));
        iTween.RotateTo(GameObject.Find("jug"), iTween.Hash("z", 0f, "time", .5f));

        iTween.ScaleTo(GameObject.Find("waterlinpane"), iTween.Hash("x", 1, "y", 1));
    }
    /// <summary>
    /// Called when the jug's return move ends. The salt's arrival in turn calls papper, so the
    /// paper item arrives only after the salt.
    /// </summary>
    void salt()
    {
        iTween.MoveTo(GameObject.Find("salt"), iTween.Hash("x", 1.7372f, "y", 2.733f, "speed", 6f, "oncomplete", "papper", "oncompletetarget", this.gameObject));
    }
    void papper()
    {
        iTween.MoveTo(GameObject.Find("paper"), iTween.Hash("x", -1.38f, "y", 2.66f, "speed", 6f));
    }

    /// <summary>
    /// The 0.5 s tilt to 78 degrees calls saltparticle_start. paperincooker mirrors this with a -78
    /// tilt and the pp particles.
    /// </summary>
    public void saltincooker()
    {

        iTween.RotateTo(GameObject.Find("salt"), iTween.Hash("z", 78f, "time", .5f, "oncomplete", "saltparticle_start", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("salt"), iTween.Hash("x", .88f, "y", 1.34f));
    }
    public void paperincooker()
    {

        iTween.RotateTo(GameObject.Find("paper"), iTween.Hash("z", -78f, "time", .5f, "oncomplete", "paperparticle_start", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("paper"), iTween.Hash("x", -.93f, "y", 1.26f));



    }

    void changesaltposition()
    {
        iTween.RotateTo(GameObject.Find("salt"), iTween.Hash("z", 0f, "time", .5f));
        iTween.MoveTo(GameObject.Find("salt"), iTween.Hash("x", 4f, "y", 4f, "speed", 3f));
    }
    void changepaperposition()
    {
        iTween.RotateTo(GameObject.Find("paper"), iTween.Hash("z", 0f, "time", .5f));
        iTween.MoveTo(GameObject.Find("paper"), iTween.Hash("x", 3.6482f, "y", 2.6041f, "speed", 3f));

    }
    void saltparticle_start()
    {

        GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
        StartCoroutine(saltparticle_stop());
    }
    /// <summary>
    /// After 1.5 s of sp particles the salt is turned upright and moved off to (4, 4). Only then is
    /// salttake set for Update.
    /// </summary>
    IEnumerator saltparticle_stop()
    {

        yield return new WaitForSeconds(1.5f);
        GameObject.Find("sp").GetComponent<ParticleSystem>().Stop();
        changesaltposition();
        salttake = true;
    }

    void paperparticle_start()
    {

        GameObject.Find("pp").GetComponent<ParticleSystem>().Play();
        StartCoroutine(paperparticle_stop());
    }
    IEnumerator paperparticle_stop()
    {

        yield return new WaitForSeconds(1.5f);
        GameObject.Find("pp").GetComponent<ParticleSystem>().Stop();

        changepaperposition();
        papertake = true;
    }

    /// <summary>
    /// Starts the pour directly through OilInCooker, skipping Clickjug's first move to (.8, 1.2).
    /// </summary>
    public void oil_jug()
    {
        print("jug");
        OilInCooker();
    }

    void nextscene()
    {
        nextbutton.SetActive(true);

    }
    /// <summary>
    /// Loads the 'serving' scene, then plays the button sound and calls ShowChartbost.
    /// </summary>
    public void servicescene()
    {
        Application.LoadLevel("serving");
        GameObject.Find("buttonaudio").GetComponent<AudioSource>().Play();
        AdsHandler.Instance.ShowChartbost();
    }
}
