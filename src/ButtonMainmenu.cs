/*
 * Runs the vegetable-crushing step of a soup game. On start it slides a plate, bowl and crusher
 * into place, shows the soup vegetable chosen by Globalverial.selectstaic, and plays a
 * pointing-hand hint. Each public vegetable method moves its object to the crusher, plays the
 * effect chosen by Globalverial.vegitable, sets a done flag and starts a delayed shrink. Update
 * watches those flags and, once one main vegetable plus onion, garlic and spring onion are all
 * done, shows the next button two seconds later.
 */
using UnityEngine;
using System.Collections;

public class ButtonMainmenu : MonoBehaviour {
 /// <summary>
 /// Pointer hint; hidden in Start and shown only while indicatorhand's move runs.
 /// </summary>
 public GameObject hand;

	 /// <summary>
	 /// condition() activates one of these four objects when selectstaic is 1 to 4.
	 /// </summary>
	 public GameObject MushroomObject;


	 public GameObject BrocolliObject;

	 public GameObject PeasObject;

	 public GameObject CornObject;

	 /// <summary>
	 /// Scaled up to full size by brocolliinbowl; CornCuttered and PeasCuttered play the same role
	 /// for corn and peas.
	 /// </summary>
	 public GameObject Brocolli;


     public GameObject CornCuttered;
	 

   public  GameObject PeasCuttered;

   /// <summary>
   /// Hidden at start and shown only by the nextbutton coroutine.
   /// </summary>
   public GameObject NextB;

   /// <summary>
   /// Set when the matching vegetable method runs. nextbuttonm, nextbuttonb, nextbuttonp and
   /// nextbuttonc stand for the main vegetables, and the onion, garlic and spring-onion flags for
   /// the fixed ingredients. This class never resets them to false.
   /// </summary>
   private bool nextbuttonm;

   private bool nextbuttonc;

   private bool nextbuttonv;

   private bool nextbuttonp;

   private bool nextbuttononion;

   private bool nextbuttongarlic;

   private bool nextbuttonsp;

   private bool nextbuttonb;


   /// <summary>
   /// This latch is set before the coroutine starts, so Update, which runs every frame, launches
   /// nextbutton at most once.
   /// </summary>
   private bool nextbuttonstarted;

	 
	void Start () {

             print(Globalverial.selectstaic.ToString() + "ppp");



             hand.SetActive(false);
            NextB.SetActive(false);
            // The coroutine runs up to its first yield inside StartCoroutine, so the plate move
            // starts before condition(). Its reparenting of the vegetables comes about one second
            // later, after condition() has activated the selected object.
            StartCoroutine(cuttingvegitables());

			print(Globalverial.selectstaic);

			condition();
		
	}
	
	// Update is called once per frame
	void Update () {


         
       // The four checks differ only in which main-vegetable flag they need, and each also needs
       // onion, garlic and spring onion. For example, tapping mushroom, onion, garlic and spring
       // onion in any order triggers this first branch on the next frame.
       if(nextbuttonm && nextbuttononion && nextbuttongarlic && nextbuttonsp && !nextbuttonstarted){
             nextbuttonstarted = true;
           StartCoroutine(nextbutton());}

       if (nextbuttonb && nextbuttononion && nextbuttongarlic && nextbuttonsp && !nextbuttonstarted)
       {
           nextbuttonstarted = true;
           StartCoroutine(nextbutton());}

       if (nextbuttonp && nextbuttononion && nextbuttongarlic && nextbuttonsp && !nextbuttonstarted)
       {
           nextbuttonstarted = true;
           StartCoroutine(nextbutton());}

       if (nextbuttonc && nextbuttononion && nextbuttongarlic && nextbuttonsp && !nextbuttonstarted)
       {
           nextbuttonstarted = true;
           StartCoroutine(nextbutton());}
		
	}

   IEnumerator nextbutton()
   {
       // Two-second pause after the last required ingredient before the button appears.
       yield return new WaitForSeconds(2);
       NextB.SetActive(true);
       print("Update");
   }

	void condition ()
{

	// Values outside 1 to 4 activate none of the objects.
	if (Globalverial.selectstaic == 1 ) {

			MushroomObject.SetActive(true);	
			}
	else if (Globalverial.selectstaic == 2) {
			BrocolliObject.SetActive(true);	

		}
	else if (Globalverial.selectstaic == 3) {
		
			PeasObject.SetActive(true);	

		}
		else if (Globalverial.selectstaic == 4) {
		
			CornObject.SetActive(true);	

		}
	
}

     
    public void mushroom() {   

          print("mashroom");
		// The first move snaps the mushroom to a point above the crusher with iTween's default
		// timing. Half a second later mushroomAnimation starts a looping move and a shrink.
		iTween.MoveTo(GameObject.Find("mushroom"),iTween.Hash("x",-0.307f,"y",2.65f));  
           particle_start();
           // The flag is set at once, not when the animation ends, so Update can count this
           // ingredient on the next frame.
           nextbuttonm = true;
           StartCoroutine(mushroomAnimation());
        }

        IEnumerator mushroomAnimation() {
            yield return new WaitForSeconds(0.5f);
            // Loops toward the bowl at speed 10 while ScaleTo shrinks the object to zero over
            // three seconds. When the shrink completes, iTween sends StopScaleanimation to this
            // object.
            iTween.MoveTo(GameObject.Find("mushroom"), iTween.Hash("x", -0.02, "y", 1.46f,"looptype",iTween.LoopType.loop,"speed",10f));
            iTween.ScaleTo(GameObject.Find("mushroom"), iTween.Hash("x",0,"y",0,"time",3,"oncomplete","StopScaleanimation","oncompletetarget",gameObject));
        }



        public void brocolli() {

             print("brocolli");
		     // Same sequence as mushroom, using the broccoli object and its own start point.
		     iTween.MoveTo(GameObject.Find("brocolli"),iTween.Hash("x",-0.2526f,"y",2.592f));
           particle_start();
           nextbuttonb = true;
           StartCoroutine(brocolliAnimation());
        }

        IEnumerator brocolliAnimation() {
            yield return new WaitForSeconds(0.5f);
              iTween.MoveTo(GameObject.Find("brocolli"), iTween.Hash("x", -0.02, "y", 1.46f, "looptype", iTween.LoopType.loop, "speed", 10f));
              iTween.ScaleTo(GameObject.Find("brocolli"), iTween.Hash("x",0,"y",0,"time",3,"oncomplete","StopScaleanimation","oncompletetarget",gameObject));
        }


        public void peas(){

   

	         // Unlike the other first moves, this one is a 0.01-second looping tween.
	         iTween.MoveTo(GameObject.Find("peas"),iTween.Hash("x",-0.121f,"y", 2.6442f,"time", 0.01f, "looptype", iTween.LoopType.loop));
           particle_start();
           nextbuttonp = true;
           StartCoroutine(peasAnimation());
        }

        IEnumerator peasAnimation() {
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("peas"), iTween.Hash("x", -0.02, "y", 1.46f, "looptype", iTween.LoopType.loop, "speed", 10f));
            iTween.ScaleTo(GameObject.Find("peas"), iTween.Hash("x",0,"y",0,"time",3,"oncomplete","StopScaleanimation","oncompletetarget",gameObject));
        }
        public void corn(){

		    // Same move, effect, flag and delayed-shrink sequence, applied to corn.
		    iTween.MoveTo(GameObject.Find("corn"),iTween.Hash("x",0.05f,"y", 2.61f));
           particle_start();
           nextbuttonc = true;
           StartCoroutine(cornAnimation());
        }
        IEnumerator cornAnimation() {
             yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("corn"), iTween.Hash("x", 0.37, "y", 1.37f, "looptype", iTween.LoopType.loop, "speed", 10f));
            iTween.ScaleTo(GameObject.Find("corn"), iTween.Hash("x",0,"y",0,"time",3,"oncomplete","StopScaleanimation","oncompletetarget",gameObject));
        }

        public void onion(){
            print("onion");

		 // The onion, garlic and spring-onion methods repeat the same sequence, and every branch
		 // in Update requires all three of their flags.
		 iTween.MoveTo(GameObject.Find("onion"),iTween.Hash("x",-0.31f,"y", 2.75f)); 
           particle_start();
           nextbuttononion = true;
           StartCoroutine(onionAnimation());
        }
        IEnumerator onionAnimation() {

            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("onion"), iTween.Hash("x", -0.2545f, "y", 1.36f, "looptype", iTween.LoopType.loop, "speed", 10f));
            iTween.ScaleTo(GameObject.Find("onion"), iTween.Hash("x",0,"y",0,"time",3,"oncomplete","StopScaleanimation","oncompletetarget",gameObject));
        }
        public void garlic(){


            print("garlic");
		    iTween.MoveTo(GameObject.Find("garlic"),iTween.Hash("x",-0.36f,"y",  2.63f)); 
            particle_start();
            nextbuttongarlic = true;
            StartCoroutine(garlicanimation());
        }

        IEnumerator garlicanimation() {
           
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("garlic"), iTween.Hash("x", -0.07f, "y", 1.26f, "looptype", iTween.LoopType.loop, "speed", 10f));
            iTween.ScaleTo(GameObject.Find("garlic"), iTween.Hash("x",0,"y",0,"time",3,"oncomplete","StopScaleanimation","oncompletetarget",gameObject));
        }
        public void springonion(){


            print("spring-onion");
            iTween.MoveTo(GameObject.Find("spring-onion"),iTween.Hash("x",-0.359f,"y",  2.7361f)); 
            particle_start();
            nextbuttonsp = true;
            StartCoroutine(springanimation());
        }

        IEnumerator springanimation() {
            print("sa");
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("spring-onion"), iTween.Hash("x", -0.31f, "y", 1.4464f, "looptype", iTween.LoopType.loop, "speed", 10f));
            iTween.ScaleTo(GameObject.Find("spring-onion"), iTween.Hash("x",0,"y",0,"time",3,"oncomplete","StopScaleanimation","oncompletetarget",gameObject));
        }

		void cooking(){

			// Loads the "cooking" scene by name, then plays the button sound found in the current
			// scene.
			Application.LoadLevel("cooking");

            GameObject.Find("buttonaudio").GetComponent<AudioSource>().Play();

		}

   void mushroominbowl(){
   
	// Grows the crushed piece in the bowl from its current scale to 1 over three seconds. The
	// other inbowl methods do the same for their own objects.
	iTween.ScaleTo(GameObject.Find("cutterdmushroom"), iTween.Hash("x", 1, "y", 1, "time", 3)); 
}
void brocolliinbowl(){

   print("bro");
	// Uses the inspector reference rather than a Find lookup.
	iTween.ScaleTo(Brocolli, iTween.Hash("x", 1, "y", 1, "time", 3)); 

}

void corninbowl(){
     
		iTween.ScaleTo(CornCuttered, iTween.Hash("x", 1, "y", 1, "time", 3));  

}

void Peasinbowl(){
  
   		iTween.ScaleTo(PeasCuttered, iTween.Hash("x", 1, "y", 1, "time", 3));     

}

 void garlicinbowl(){

	iTween.ScaleTo(GameObject.Find("cutteredgarlic"), iTween.Hash("x", 1, "y", 1, "time", 3)); 
}
 void springinbowl(){
	iTween.ScaleTo(GameObject.Find("cutteredspring"), iTween.Hash("x", 1, "y", 1, "time", 3));
}

void particle_start(){
	// Globalverial.vegitable decides which particle system, bowl piece and crush sound play, and
	// C# compares the strings by content. A value that matches no branch plays nothing but still
	// schedules the stop below.
	if(Globalverial.vegitable == "mushroom"){

  
		print("mushroom particales");
		GameObject.Find("mushroom-Particle").GetComponent<ParticleSystem>().Play();
        GameObject.Find("crushsound").GetComponent<AudioSource>().Play();
      mushroominbowl();}

	if(Globalverial.vegitable == "brocolli") {


	
		print("mushroom particales");

		GameObject.Find("b").GetComponent<ParticleSystem>().Play();
		print("brocolliinbowl");
        brocolliinbowl();
        GameObject.Find("crushsound").GetComponent<AudioSource>().Play();

	}

	if (Globalverial.vegitable == "corn") { 

	


		print("mushroom particales");
		
		GameObject.Find("c").GetComponent<ParticleSystem>().Play();
		print("brocolliinbowl");

		corninbowl();
        GameObject.Find("crushsound").GetComponent<AudioSource>().Play();

	}

	if (Globalverial.vegitable == "peas") {

	
		print("mushroom particales");
		
		GameObject.Find("p").GetComponent<ParticleSystem>().Play();
		print("brocolliinbowl");

    	Peasinbowl();
        GameObject.Find("crushsound").GetComponent<AudioSource>().Play();


	}

	if (Globalverial.vegitable == "onion") { 
		
	


		print("onionparticales");
		GameObject.Find("onionparticle").GetComponent<ParticleSystem>().Play();
		
		garlicinbowl();
        GameObject.Find("crushsound").GetComponent<AudioSource>().Play();

	}

	if (Globalverial.vegitable == "garlic") {


		print("g");
		GameObject.Find("garlicPart").GetComponent<ParticleSystem>().Play();

		garlicinbowl();
        GameObject.Find("crushsound").GetComponent<AudioSource>().Play();
	}

	if (Globalverial.vegitable == "spring-onion"){
		
	


		print("g");
		GameObject.Find("s").GetComponent<ParticleSystem>().Play();
		springinbowl();
        GameObject.Find("crushsound").GetComponent<AudioSource>().Play();
	}

  // Always started, so every call ends one second later with all effects stopped.
  StartCoroutine(particle_stop());
}

 IEnumerator particle_stop()
{
   
    print("particales");
   yield return new WaitForSeconds(1); 
   // Stops every effect, not only the one that was started. Each named object must therefore be in
   // the scene and active, since GameObject.Find returns only active objects.
   GameObject.Find("mushroom-Particle").GetComponent<ParticleSystem>().Stop();
   GameObject.Find("garlicPart").GetComponent<ParticleSystem>().Stop();
  GameObject.Find("onionparticle").GetComponent<ParticleSystem>().Stop();
  GameObject.Find("s").GetComponent<ParticleSystem>().Stop();
  GameObject.Find("b").GetComponent<ParticleSystem>().Stop();
  GameObject.Find("c").GetComponent<ParticleSystem>().Stop();
  GameObject.Find("p").GetComponent<ParticleSystem>().Stop();
  GameObject.Find("crushsound").GetComponent<AudioSource>().Stop();
}

void indicatorhand(){

	   // The hand is activated before the Find lookup below because GameObject.Find returns only
	   // active objects.
	   hand.SetActive (true);
	// Moves in a straight line for one second, then indicatorhand2 hides the hand again.
	iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",-0.33f,"y",1.21f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","indicatorhand2","oncompletetarget",gameObject));

}
void indicatorhand2(){
  
   hand.SetActive(false);

}

	IEnumerator cuttingvegitables()
		{

		// Plate, bowl and crusher arrive one after another. Each half-second move is followed by a
		// half-second wait.
		iTween.MoveTo(GameObject.Find("plate"),iTween.Hash("x",-1.22,"y",-2.99f,"time",0.5f,"easetype",iTween.EaseType.linear));
	

			yield return new WaitForSeconds(0.5f);
           
			iTween.MoveTo(GameObject.Find("bowl"),iTween.Hash("x",0,"y",-0.79,"time",0.5f,"easetype",iTween.EaseType.linear));


			yield return new WaitForSeconds(0.5f);

			// When the crusher's bounce finishes, iTween calls indicatorhand on this object.
			iTween.MoveTo(GameObject.Find("crusher"),iTween.Hash("x",-0.3,"y",2.1f,"time",0.5f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","indicatorhand","oncompletetarget",gameObject));
        // Parenting under "cutting" makes these objects follow that object's transform. The three
        // fixed ingredients always move there, the main vegetable only when selectstaic selects
        // it.
        GameObject.Find("spring-onion").transform.parent = GameObject.Find("cutting").transform;
        GameObject.Find("garlic").transform.parent = GameObject.Find("cutting").transform;
        GameObject.Find("onion").transform.parent = GameObject.Find("cutting").transform;
			if (Globalverial.selectstaic == 4) {
				GameObject.Find ("corn").transform.parent = GameObject.Find ("cutting").transform;	

			}
			if (Globalverial.selectstaic == 3) {
				GameObject.Find ("peas").transform.parent = GameObject.Find ("cutting").transform;	
				
			}
			if (Globalverial.selectstaic == 2) {
				GameObject.Find ("brocolli").transform.parent = GameObject.Find ("cutting").transform;	
				
			}
			if (Globalverial.selectstaic == 1) {
				GameObject.Find ("mushroom").transform.parent = GameObject.Find ("cutting").transform;	
			}
	


		}
	
}
