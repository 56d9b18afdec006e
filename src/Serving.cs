/*
 * Runs the serving scene's pour and bowl choice for whichever dish Globalverial.selectstaic picks;
 * each of the values 1 to 4 maps to its own set of named scene objects. Start moves the cooker in.
 * iTween's 'oncomplete' callbacks, sent by method name to this object, then chain CookerRotate,
 * the matching ...Inbowl method and cookerchangeposition, which finally shows canvas and next_b.
 * The public ChangeSprite methods swap the bowl sprite and refit the served food to it, and drink
 * keeps the bowl and food alive into the drink scene. Paused_Fun and Resume_Fun open and close a
 * pause panel, and each pause alternates between two ad calls.
 */
using UnityEngine;
using System.Collections;

public class Serving : MonoBehaviour
{
    /// <summary>
    /// Here these are turned on only by cookerchangeposition, at the end of the pour chain. canvas
    /// is also hidden and shown again by the pause and resume coroutines.
    /// </summary>
    public GameObject canvas,next_b;

	void Start ()
    {

        // Every branch makes the same cooker move, and only the food object that grows to full
        // size differs. The 'oncomplete' value is the name of a method that iTween calls on this
        // object when the move ends, so renaming CookerRotate breaks the chain. If selectstaic is
        // not 1 to 4, nothing moves and this script never turns on canvas or next_b.
        if (Globalverial.selectstaic == 4)
        {
            iTween.MoveTo(GameObject.Find("cooker"), iTween.Hash("x", .15, "y", .29, "oncomplete", "CookerRotate", "oncompletetarget", this.gameObject));
            iTween.ScaleTo(GameObject.Find("corncook"), iTween.Hash("x", 1f, "y", 1));
        }
        else if (Globalverial.selectstaic == 1)
        {
            iTween.MoveTo(GameObject.Find("cooker"), iTween.Hash("x", .15, "y", .29, "oncomplete", "CookerRotate", "oncompletetarget", this.gameObject));
            iTween.ScaleTo(GameObject.Find("mushroomcook"), iTween.Hash("x", 1f, "y", 1));
        }
        else if (Globalverial.selectstaic == 3)
        {
            iTween.MoveTo(GameObject.Find("cooker"), iTween.Hash("x", .15, "y", .29, "oncomplete", "CookerRotate", "oncompletetarget", this.gameObject));
            iTween.ScaleTo(GameObject.Find("vegitablecook"), iTween.Hash("x", 1f, "y", 1));
        }

        else if (Globalverial.selectstaic == 2)
        {
            iTween.MoveTo(GameObject.Find("cooker"), iTween.Hash("x", .15, "y", .29, "oncomplete", "CookerRotate", "oncompletetarget", this.gameObject));
            iTween.ScaleTo(GameObject.Find("brocollicook"), iTween.Hash("x", 1f, "y", 1));
        }
    }
	
    /// <summary>
    /// Opens the pause panel: P_Bg scales up with an overshoot ease after a 0.5 s delay. The pause
    /// button is disabled and the resume button enabled, so only one of them responds. canvas is
    /// hidden after 0.3 s, before the panel's delayed scale has started.
    /// </summary>
    IEnumerator Paused_Fun()
    {
        Debug.Log("Paused Fun Activate");
        iTween.ScaleTo(GameObject.Find("P_Bg"), iTween.Hash("scale", new Vector3(1, 1, 1), "time", .5f, "easeType", iTween.EaseType.easeOutBack, "delay", .5f));
        GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = true;
        yield return new WaitForSeconds(.3f);
        canvas.SetActive(false);
        // The PlayerPrefs key 'Value' alternates the ad. It reads 0 at first, so the first pause
        // calls ShowChartbost and stores 1, the second calls ShowUnityAd and stores 2, and the
        // third falls to the else branch again. Because PlayerPrefs is saved, the alternation
        // carries on across sessions.
        if (PlayerPrefs.GetInt("Value", 0) == 1)
        {
            AdsHandler.Instance.ShowUnityAd();
            PlayerPrefs.SetInt("Value", 2);
        }
        else
        {
            AdsHandler.Instance.ShowChartbost();
            PlayerPrefs.SetInt("Value", 1);
        }
    }


    /// <summary>
    /// Mirror of Paused_Fun: it shrinks P_Bg to zero after a 0.5 s delay and swaps the enabled
    /// button back. It restores canvas after 1 s, which is when the shrink ends (0.5 s delay plus
    /// 0.5 s time).
    /// </summary>
    IEnumerator Resume_Fun()
    {
        Debug.Log("Resume Fun Activate");
        iTween.ScaleTo(GameObject.Find("P_Bg"), iTween.Hash("scale", new Vector3(0, 0, 0), "time", .5f,   "easeType", iTween.EaseType.easeInBack, "delay", .5f));
        GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().enabled = false;
        yield return new WaitForSeconds(1);
        canvas.SetActive(true);
       
    }
    // Update is called once per frame


    
	void Update ()
    {
        
	
	}
    /// <summary>
    /// Second link of the chain, called by iTween when the cooker reaches (.15, .29). It tips the
    /// cooker to -90 degrees on z and names the ...Inbowl method for the current dish as the next
    /// callback. These strings must match those method names exactly, spelling included.
    /// </summary>
    void CookerRotate()
    {

        if (Globalverial.selectstaic == 4)
        {
            print("cheack");
            iTween.RotateTo(GameObject.Find("cooker"), iTween.Hash("z", -90, "oncomplete", "CornInbowl", "oncompletetarget", this.gameObject));
        }
        else if (Globalverial.selectstaic == 1)
        {
            iTween.RotateTo(GameObject.Find("cooker"), iTween.Hash("z", -90, "oncomplete", "mushroomInbowl", "oncompletetarget", this.gameObject));
        }

        else if (Globalverial.selectstaic == 3)
        {
            iTween.RotateTo(GameObject.Find("cooker"), iTween.Hash("z", -90, "oncomplete", "vegitaleInbowl", "oncompletetarget", this.gameObject));
        }

        else if (Globalverial.selectstaic == 2)
        {
            iTween.RotateTo(GameObject.Find("cooker"), iTween.Hash("z", -90, "oncomplete", "brocalliInbowl", "oncompletetarget", this.gameObject));
        }
      

    }

    /// <summary>
    /// Shrinks the cooker's food to nothing over 0.5 s while the bowl copy, cornbt, grows over 1.5
    /// s, so the food seems to pass from cooker to bowl. The bowl copy's position is set at once,
    /// not tweened. The longer 1.5 s tween is the one that calls cookerchangeposition. All four
    /// ...Inbowl methods play the same cornp and sp particles and dropsound.
    /// </summary>
    void CornInbowl()
    {
        iTween.ScaleTo(GameObject.Find("corncook"), iTween.Hash("x", 0f, "y", 0f, "time", .5f));
        iTween.ScaleTo(GameObject.Find("cornbt"), iTween.Hash("x", 1f, "y", 1f, "time", 1.5, "oncomplete", "cookerchangeposition", "oncompletetarget", this.gameObject));
        GameObject.Find("cornbt").transform.localPosition=new Vector3(1.09f, -.88f);
        GameObject.Find("cornp").GetComponent<ParticleSystem>().Play();
        GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
        GameObject.Find("dropsound").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Same pattern as CornInbowl for value 1. The target scale (1.08, 1.83) differs because each
    /// bowl object has its own fitted size, which the ChangeSprite methods later refit.
    /// </summary>
    void mushroomInbowl()
    {
        iTween.ScaleTo(GameObject.Find("mushroomcook"), iTween.Hash("x", 0f, "y", 0f, "time",.5f));
        iTween.ScaleTo(GameObject.Find("mushroombt"), iTween.Hash("x", 1.08f, "y", 1.83f, "time",1.5, "oncomplete", "cookerchangeposition", "oncompletetarget", this.gameObject));
        GameObject.Find("mushroombt").transform.localPosition = new Vector3(1.0298f, -.92f);
        GameObject.Find("cornp").GetComponent<ParticleSystem>().Play();
        GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
        GameObject.Find("dropsound").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Value 3 version, growing vegitablebt to (1, 2.23).
    /// </summary>
    void vegitaleInbowl()
    {
        iTween.ScaleTo(GameObject.Find("vegitablecook"), iTween.Hash("x", 0f, "y", 0f, "time", .5f));
        iTween.ScaleTo(GameObject.Find("vegitablebt"), iTween.Hash("x", 1f, "y", 2.23f, "time", 1.5, "oncomplete", "cookerchangeposition", "oncompletetarget", this.gameObject));
        GameObject.Find("vegitablebt").transform.localPosition = new Vector3(1.1f, -.9f);

        GameObject.Find("cornp").GetComponent<ParticleSystem>().Play();
        GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
        GameObject.Find("dropsound").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Value 2 version, growing brocollibt to (.94, 2.28).
    /// </summary>
    void brocalliInbowl()
    {
        iTween.ScaleTo(GameObject.Find("brocollicook"), iTween.Hash("x", 0f, "y", 0f, "time", .5f));
        iTween.ScaleTo(GameObject.Find("brocollibt"), iTween.Hash("x", .94f, "y", 2.28f, "time", 1.5, "oncomplete", "cookerchangeposition", "oncompletetarget", this.gameObject));
        GameObject.Find("cornp").GetComponent<ParticleSystem>().Play();
        GameObject.Find("brocollibt").transform.localPosition = new Vector3(1.027f, -.81f);
        GameObject.Find("sp").GetComponent<ParticleSystem>().Play();
        GameObject.Find("dropsound").GetComponent<AudioSource>().Play();
    }


    /// <summary>
    /// Last link of the chain: it slides the cooker off to (-4.6016, -.1833) over 1.5 s. It shows
    /// canvas and next_b at once, without waiting for the slide to end.
    /// </summary>
    void cookerchangeposition()
    {
     
        iTween.MoveTo(GameObject.Find("cooker"), iTween.Hash("x", -4.6016f, "y", -.1833f, "time", 1.5));
        canvas.SetActive(true);
        next_b.SetActive(true);
    }

    /// <summary>
    /// Sets bigcup to the 'bowl1' sprite, then overwrites the scale and position of the current
    /// dish's bowl object to fit that bowl. The checks are separate ifs, but only one can match
    /// because selectstaic holds a single value. ChangeSprite2 to ChangeSprite6 follow the same
    /// layout with their own sprite and numbers.
    /// </summary>
    public void ChangeSprite1()
    {
        GameObject.Find("bigcup").GetComponent<tk2dSprite>().SetSprite("bowl1");
        if (Globalverial.selectstaic == 4)
        {
            print("pakistan");
            GameObject.Find("cornbt").transform.localScale = new Vector3(1.14f, 1.13f);
            GameObject.Find("cornbt").transform.localPosition = new Vector3(1.080766f, -.94f,0);
        }
        if (Globalverial.selectstaic == 1)
        {
            print("3d");
            GameObject.Find("mushroombt").transform.localScale = new Vector3(1.27f, 2.2f);
            GameObject.Find("mushroombt").transform.localPosition = new Vector3(1.04f, -.966f, 0);
        }

        if (Globalverial.selectstaic == 2)
        {
            print("pakistan");
            GameObject.Find("brocollibt").transform.localScale = new Vector3(1.09f, 2.2f);
            GameObject.Find("brocollibt").transform.localPosition = new Vector3(1.04f, -.966f, 0);
        }
        if (Globalverial.selectstaic == 3)
        {
            print("pakistan");
            GameObject.Find("vegitablebt").transform.localScale = new Vector3(1.06f, 2.23f);
            GameObject.Find("vegitablebt").transform.localPosition = new Vector3(1.1f, -1.08f, 0);
        }

    }

    /// <summary>
    /// Same as ChangeSprite1 but with 'bowl2'; only the vegitablebt y position differs (-1.1
    /// instead of -1.08).
    /// </summary>
    public void ChangeSprite2()
    {
        GameObject.Find("bigcup").GetComponent<tk2dSprite>().SetSprite("bowl2");
        if (Globalverial.selectstaic == 4)
        {
            print("pakistan");
            GameObject.Find("cornbt").transform.localScale = new Vector3(1.14f, 1.13f);
            GameObject.Find("cornbt").transform.localPosition = new Vector3(1.080766f, -.94f, 0);
        }
        if (Globalverial.selectstaic == 1)
        {
            print("3d");
            GameObject.Find("mushroombt").transform.localScale = new Vector3(1.27f, 2.2f);
            GameObject.Find("mushroombt").transform.localPosition = new Vector3(1.04f, -.966f, 0);
        }

        if (Globalverial.selectstaic == 2)
        {
            print("pakistan");
            GameObject.Find("brocollibt").transform.localScale = new Vector3(1.09f, 2.2f);
            GameObject.Find("brocollibt").transform.localPosition = new Vector3(1.04f, -.966f, 0);
        }

        if (Globalverial.selectstaic == 3)
        {
            print("pakistan");
            GameObject.Find("vegitablebt").transform.localScale = new Vector3(1.06f, 2.23f);
            GameObject.Find("vegitablebt").transform.localPosition = new Vector3(1.1f, -1.1f, 0);
        }
    }
    /// <summary>
    /// Uses 'bowl3', with its own fitted scale and position for each dish.
    /// </summary>
    public void ChangeSprite3()
    {
        GameObject.Find("bigcup").GetComponent<tk2dSprite>().SetSprite("bowl3");
        if (Globalverial.selectstaic == 4)
        {
            print("pakistan");
            GameObject.Find("cornbt").transform.localScale = new Vector3(1f, .96f);
            GameObject.Find("cornbt").transform.localPosition = new Vector3(1.0227f, -.8819f, 0);
        }
        if (Globalverial.selectstaic == 1)
        {
            print("3d");
            GameObject.Find("mushroombt").transform.localScale = new Vector3(1.11f,2.02f);
            GameObject.Find("mushroombt").transform.localPosition = new Vector3(1.057886f,-.88f, 0);
        }

        if (Globalverial.selectstaic == 2)
        {
            print("pakistan");
            GameObject.Find("brocollibt").transform.localScale = new Vector3(.97f, 2.05f);
            GameObject.Find("brocollibt").transform.localPosition = new Vector3(1.04f, -.87f, 0);
        }

        if (Globalverial.selectstaic == 3)
        {
            print("pakistan");
            GameObject.Find("vegitablebt").transform.localScale = new Vector3(.94f, 2.2f);
            GameObject.Find("vegitablebt").transform.localPosition = new Vector3(1.04f, -.9f, 0);
        }
    }
    /// <summary>
    /// Uses 'bowl4', with its own fitted scale and position for each dish.
    /// </summary>
    public void ChangeSprite4()
    {
        GameObject.Find("bigcup").GetComponent<tk2dSprite>().SetSprite("bowl4");
        if (Globalverial.selectstaic == 4)
        {
            print("pakistan");
            GameObject.Find("cornbt").transform.localScale = new Vector3(1.01f, .98f);
            GameObject.Find("cornbt").transform.localPosition = new Vector3(1.1f, -.94f,0);
        }
        if (Globalverial.selectstaic == 1)
        {
            print("3d");
            GameObject.Find("mushroombt").transform.localScale = new Vector3(1.09f, 1.97f);
            GameObject.Find("mushroombt").transform.localPosition = new Vector3(1.04f, -.88f, 0);
        }

        if (Globalverial.selectstaic == 2)
        {
            print("pakistan");
            GameObject.Find("brocollibt").transform.localScale = new Vector3(.91f, 1.83f);
            GameObject.Find("brocollibt").transform.localPosition = new Vector3(1.04f, -.996f, 0);
        }
        if (Globalverial.selectstaic == 3)
        {
            print("pakistan");
            GameObject.Find("vegitablebt").transform.localScale = new Vector3(.95f, 2.05f);
            GameObject.Find("vegitablebt").transform.localPosition = new Vector3(1.0841f, -.9485f, 0);
        }
    }
    /// <summary>
    /// Uses 'bowl5'. The cornbt values match ChangeSprite4, and the other dishes differ.
    /// </summary>
    public void ChangeSprite5()
    {
        GameObject.Find("bigcup").GetComponent<tk2dSprite>().SetSprite("bowl5");
        if (Globalverial.selectstaic == 4)
        {
            print("pakistan");
            GameObject.Find("cornbt").transform.localScale = new Vector3(1.01f, .98f);
            GameObject.Find("cornbt").transform.localPosition = new Vector3(1.1f, -.94f,0);
        }
        if (Globalverial.selectstaic == 1)
        {
            print("3d");
            GameObject.Find("mushroombt").transform.localScale = new Vector3(1.1f, 1.74f);
            GameObject.Find("mushroombt").transform.localPosition = new Vector3(1.04f, -.95f, 0);
        }

        if (Globalverial.selectstaic == 2)
        {
            print("pakistan");
            GameObject.Find("brocollibt").transform.localScale = new Vector3(.93f, 2.3f);
            GameObject.Find("brocollibt").transform.localPosition = new Vector3(1.051f, -.8434f, 0);
        }
        if (Globalverial.selectstaic == 3)
        {
            print("pakistan");
            GameObject.Find("vegitablebt").transform.localScale = new Vector3(.98f, 2.18f);
            GameObject.Find("vegitablebt").transform.localPosition = new Vector3(1.1f, -.92f, 0);
        }
    }
    /// <summary>
    /// Uses 'bowl6', with its own fitted scale and position for each dish.
    /// </summary>
    public void ChangeSprite6()
    {
        GameObject.Find("bigcup").GetComponent<tk2dSprite>().SetSprite("bowl6");
        if (Globalverial.selectstaic == 4)
        {
            print("pakistan");
            GameObject.Find("cornbt").transform.localScale = new Vector3(1f, 1f);
            GameObject.Find("cornbt").transform.localPosition = new Vector3(1.0829f, -.85f,0);
        }
        if (Globalverial.selectstaic == 1)
        {
            print("3d");
            GameObject.Find("mushroombt").transform.localScale = new Vector3(1.11f, 2.13f);
            GameObject.Find("mushroombt").transform.localPosition = new Vector3(1.04f, -.84f, 0);
        }

        if (Globalverial.selectstaic == 2)
        {
            print("pakistan");
            GameObject.Find("brocollibt").transform.localScale = new Vector3(.93f, 2.2f);
            GameObject.Find("brocollibt").transform.localPosition = new Vector3(1.04f, -.78f, 0);
        }
        if (Globalverial.selectstaic == 3)
        {
            print("pakistan");
            GameObject.Find("vegitablebt").transform.localScale = new Vector3(.97f, 2.0f);
            GameObject.Find("vegitablebt").transform.localPosition = new Vector3(1.05f, -.94f, 0);
        }
    }

    /// <summary>
    /// Marks bigcup, the current dish's bowl object and the sp particle object with
    /// DontDestroyOnLoad, so they survive loading the 'drink' scene instead of being destroyed with
    /// this one. The first two checks use else if and the last two plain if, but with one
    /// selectstaic value at most one matches. For any other value only bigcup is kept.
    /// </summary>
    public void drink()
    {
        DontDestroyOnLoad(GameObject.Find("bigcup"));
        if (Globalverial.selectstaic == 1)
        {
            DontDestroyOnLoad(GameObject.Find("mushroombt"));
            DontDestroyOnLoad(GameObject.Find("sp"));
        }
        else if (Globalverial.selectstaic == 2)
        {
            DontDestroyOnLoad(GameObject.Find("brocollibt"));
            DontDestroyOnLoad(GameObject.Find("sp"));
        }
        if (Globalverial.selectstaic == 3)
        {
            DontDestroyOnLoad(GameObject.Find("vegitablebt"));
            DontDestroyOnLoad(GameObject.Find("sp"));
        }
        if (Globalverial.selectstaic == 4)
        {
            DontDestroyOnLoad(GameObject.Find("cornbt"));
            DontDestroyOnLoad(GameObject.Find("sp"));
        }

        Application.LoadLevel("drink");
        GameObject.Find("buttonaudio").GetComponent<AudioSource>().Play();
        AdsHandler.Instance.ShowUnityAd();
    }
}
