/*
 * Runs the final drinking scene. Start gathers the button, sp and the soup object chosen by
 * Globalverial.selectstaic under "bigcup" and places the cup. While the mouse is held inside a
 * screen rectangle, each frame shrinks that soup object and plays a sip sound. When a scale goes
 * negative, soupFinished is set and sp is removed. home and Replay load another scene and
 * alternate between two ad calls through the saved "Value" key.
 */
using UnityEngine;
using System.Collections;

public class Drink : MonoBehaviour {

    /// <summary>
    /// Once true, neither Update nor drinkInBowl plays the sip sound.
    /// </summary>
    private bool soupFinished;

	IEnumerator  Start () {

		GameObject.Find("Button1").transform.parent = GameObject.Find("bigcup").transform;
		yield return new WaitForSeconds(0.3f);
		GameObject.Find ("sp").transform.parent = GameObject.Find ("bigcup").transform;

		if (Globalverial.selectstaic == 1) {
			GameObject.Find ("mushroombt").transform.parent = GameObject.Find ("bigcup").transform;	
		}
		if (Globalverial.selectstaic == 2) {
			GameObject.Find ("brocollibt").transform.parent = GameObject.Find ("bigcup").transform;	
		
		}
		if (Globalverial.selectstaic == 3) {
			GameObject.Find ("vegitablebt").transform.parent = GameObject.Find ("bigcup").transform;	
			
		}
		if (Globalverial.selectstaic == 4) {
			GameObject.Find ("cornbt").transform.parent = GameObject.Find ("bigcup").transform;	
			
		}



		// The two-argument Vector3 sets z to 0, so this also resets the cup's local depth.
		GameObject.Find("bigcup").transform.localPosition =new Vector3(-0.1f,-2.2f);
	
	}


    void Update()
    {

        if (Input.GetMouseButton(0))
        {
            print(Input.mousePosition.x + "&&" + Input.mousePosition.y);
            print("drink");
			// Input.mousePosition is in pixels from the lower-left corner. The nested checks
			// accept 40 < x < 300 and 50 < y < 355, so holding the mouse at (100, 200) calls
			// drinkInBowl every frame.
			if (Input.mousePosition.x < 300) {
				if (Input.mousePosition.x > 40) {
					if (Input.mousePosition.y < 355) {
						if (Input.mousePosition.y > 50) {
							drinkInBowl ();

						}
					}
				}
			}

        }
        // Releasing the button plays the sip sound once more unless the soup is finished.
        if (Input.GetMouseButtonUp(0))
        {
            if (!soupFinished)
            {
                GameObject.Find("sipaudio").GetComponent<AudioSource>().Play();
            }

        }

    }

	public void home(){

		Application.LoadLevel (0);
		Destroy(GameObject.Find("bigcup"));
		Destroy (GameObject.Find ("mushroombt"));
		Destroy (GameObject.Find ("vegitablebt"));
		Destroy (GameObject.Find ("cornbt"));

        // With no saved key, the default 0 takes the else branch, which calls ShowChartbost and
        // stores 1. The next home or Replay then calls ShowUnityAd and stores 2, so the two calls
        // alternate.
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

    public void Replay() {

         
        // Uses the same ad alternation as home, but loads scene index 1 and destroys only bigcup.
        Application.LoadLevel(1);
        Destroy(GameObject.Find("bigcup"));
	
	
		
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



    void drinkInBowl()
    {
        print("soap");

        // Once soupFinished is set, the sip sound no longer plays in this scene.
        if (!soupFinished && !GameObject.Find("sipaudio").GetComponent<AudioSource>().isPlaying)
        {

            GameObject.Find("sipaudio").GetComponent<AudioSource>().Play();
        }
        print(Input.mousePosition.x + "&&" + Input.mousePosition.y);
        print("drink");


        if (Globalverial.selectstaic == 1) {

				// Each call targets 0.1 less in x and 0.2 less in y than the current scale, so y
				// reaches zero first. The scale can drop below zero before the else branch sets
				// soupFinished and removes sp.
				if (GameObject.Find("mushroombt").transform.localScale.x >= 0 && GameObject.Find ("mushroombt").transform.localScale.y >= 0) {
					print ("1");
					iTween.ScaleTo (GameObject.Find ("mushroombt"), iTween.Hash ("x", GameObject.Find ("mushroombt").transform.localScale.x - 0.1f, "y", GameObject.Find ("mushroombt").transform.localScale.y - 0.2f));
				} else {

					soupFinished =true;
					Destroy (GameObject.Find ("sp"));


				}
		}

		if (Globalverial.selectstaic == 2) {
			
				// Same shrink as the mushroom branch, but y drops by 0.21 per call, so from scale
				// (1, 1) the target is (0.9, 0.79).
				if (GameObject.Find("brocollibt").transform.localScale.x >= 0 && GameObject.Find ("brocollibt").transform.localScale.y >= 0) {
					print ("2");
					iTween.ScaleTo (GameObject.Find ("brocollibt"), iTween.Hash ("x", GameObject.Find ("brocollibt").transform.localScale.x - 0.1f, "y", GameObject.Find ("brocollibt").transform.localScale.y - 0.21f));
				} else
				{
					soupFinished =true;
					Destroy (GameObject.Find ("sp"));


				}
		}

		if (Globalverial.selectstaic == 3) {
			
				if (GameObject.Find("vegitablebt").transform.localScale.x >= 0 && GameObject.Find ("vegitablebt").transform.localScale.y >= 0) {
					print ("3");
					iTween.ScaleTo (GameObject.Find ("vegitablebt"), iTween.Hash ("x", GameObject.Find ("vegitablebt").transform.localScale.x - 0.1f, "y", GameObject.Find ("vegitablebt").transform.localScale.y - 0.21f));
				} else
				{

					soupFinished =true;
					Destroy (GameObject.Find ("sp"));


				}
		}
		if (Globalverial.selectstaic == 4) {
			print ("4");
				if (GameObject.Find("cornbt").transform.localScale.x >= 0 && GameObject.Find ("cornbt").transform.localScale.y >= 0) {

					iTween.ScaleTo (GameObject.Find ("cornbt"), iTween.Hash ("x", GameObject.Find ("cornbt").transform.localScale.x - 0.1f, "y", GameObject.Find ("cornbt").transform.localScale.y - 0.21f));
				} else
				{
					soupFinished =true;
					Destroy (GameObject.Find ("sp"));

				}
		}
    }

	/// <summary>
	/// Opens the fixed store page with Application.OpenURL.
	/// </summary>
	public void Rateus()
{
    Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cookinggame");

}
}
