// The game's six scenes, in build order: the named objects that the scripts look up, with their components, wired fields and buttons.
using System;
using UnityEngine;

/// <summary>
/// Each builder runs right after the engine has removed the previous scene's unkept root objects,
/// or after a full reset. Lookups by name return the first active match in creation order, so an
/// object kept from an earlier scene is found before a new one of the same name.
/// </summary>
static class Scenes
{
	/// <summary>
	/// The order must match the builder array in Build. Application.LoadLevel resolves a name
	/// through this same array, which the player hands to the engine, so index 2 must be the
	/// cutting builder.
	/// </summary>
	public static readonly string[] Names = { "mainmenu", "selectsoup", "mushroom-cutting", "cooking", "serving", "drink" };

	public static void Build(int index)
	{
		// The scene line is printed before anything is built, and the tests look for it to know
		// that a load happened. A name missing from Names gives index -1, and Names[-1] throws
		// IndexOutOfRangeException here.
		Console.WriteLine("scene " + Names[index]);
		new Action[] { MainMenu, SelectSoup, Cutting, Cooking, Serving, Drink }[index]();
	}

	/// <summary>A new object at local point x y, under parent where one is given.</summary>
	static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		var go = new GameObject(name);
		// The parent is set before localPosition because the parent setter keeps the world
		// position. Set in this order, x and y land relative to the parent; in the reverse order
		// they would end up as world coordinates.
		go.transform.parent = parent?.transform;
		go.transform.localPosition = new Vector3(x, y);
		return go;
	}

	/// <summary>
	/// It returns the object, not the component, so calls can chain. The engine's AddComponent may
	/// also add the types named by RequireComponent.
	/// </summary>
	static GameObject With<T>(this GameObject go) where T : Component
	{
		go.AddComponent<T>();
		return go;
	}

	/// <summary>
	/// An inactive object's behaviours get neither Start nor Update, GameObject.Find skips it, and
	/// its children count as inactive too.
	/// </summary>
	static GameObject Hidden(this GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	static GameObject ScaledToZero(this GameObject go)
	{
		go.transform.localScale = new Vector3(0, 0, 0);
		return go;
	}

	/// <summary>
	/// Player.Click later sends message to every MonoBehaviour on target, which calls the method of
	/// that name whatever its access.
	/// </summary>
	static GameObject Button(this GameObject go, GameObject target, string message)
	{
		var button = go.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		return go;
	}

	/// <summary>
	/// The object needs a BoxCollider already; otherwise GetComponent gives null and the assignment
	/// throws. With the collider disabled, the player's drag on the object does nothing.
	/// </summary>
	static GameObject NoMouse(this GameObject go)
	{
		go.GetComponent<BoxCollider>().enabled = false;
		return go;
	}

	static void MainMenu()
	{
		var menu = Make("MainMenu").With<MainMenu>();
		Make("BGSound1").With<AudioSource>().With<BgSoundScript>();
		Make("play").Button(menu, "play_btn");
		Make("morebutton").Button(menu, "more_btn");
		Make("privacy").Button(menu, "privacy_btn");
		Make("girl");
		Make("title");
		Make("sp").With<ParticleSystem>();
		Make("buttonaudio").With<AudioSource>();
	}

	static void SelectSoup()
	{
		var select = Make("SelectSoup").With<SelectSoup>();
		Make("MushroomSoup").Button(select, "mushroombutton");
		Make("Broccoli").Button(select, "brocollibutton");
		Make("VegitableSoup").Button(select, "v");
		Make("Corn").Button(select, "cornbutton");
		foreach (var name in new[] { "LeftArrow", "RightArrow", "LeftArrow2", "RightArrow2" }) Make(name).ScaledToZero();
		foreach (var name in new[] { "Mtext", "Btext", "Vtext", "CornSoap" }) Make(name);
		Make("buttonaudio").With<AudioSource>();
	}

	static void Cutting()
	{
		var main = Make("ButtonMainmenu");
		// The fields are wired before any frame runs, so the behaviour's Start, called on its
		// first frame, already sees them.
		var script = main.AddComponent<ButtonMainmenu>();
		script.hand = Make("hand");
		Make("plate");
		Make("bowl");
		Make("crusher");
		Make("cutting");
		// The four soup vegetables share one spot and start hidden. The test for soup 1 expects
		// the mushroom to be active after two seconds and the broccoli to stay hidden.
		script.MushroomObject = Make("mushroom", -2, -3).With<cuttingDrag>().Hidden();
		script.BrocolliObject = Make("brocolli", -2, -3).With<cuttingDrag>().Hidden();
		script.PeasObject = Make("peas", -2, -3).With<cuttingDrag>().Hidden();
		script.CornObject = Make("corn", -2, -3).With<cuttingDrag>().Hidden();
		Make("onion", -1, -3).With<cuttingDrag>();
		Make("garlic", 0, -3).With<cuttingDrag>();
		Make("spring-onion", 1, -3).With<cuttingDrag>();
		foreach (var name in new[] { "mushroom-Particle", "b", "c", "p", "onionparticle", "garlicPart", "s" }) Make(name).With<ParticleSystem>();
		Make("crushsound").With<AudioSource>();
		Make("buttonaudio").With<AudioSource>();
		foreach (var name in new[] { "cutterdmushroom", "cutteredgarlic", "cutteredspring" }) Make(name).ScaledToZero();
		script.Brocolli = Make("cutteredbrocolli").ScaledToZero();
		script.CornCuttered = Make("cutteredcorn").ScaledToZero();
		script.PeasCuttered = Make("cutteredpeas").ScaledToZero();
		script.NextB = Make("NextB").Button(main, "cooking");
	}

	static void Cooking()
	{
		var hand2 = Make("hand2").Hidden();
		var oil = Make("oil", -3.85f, 4.37f).With<Drag2>();
		oil.AddComponent<Cooking>().hand2 = hand2;
		Make("spoon");
		Make("oil-Particle").With<ParticleSystem>();
		Make("oilsound").With<AudioSource>();
		Make("oilinpane").ScaledToZero();
		// The bowl starts with its collider off, so a drag on it is ignored until the oil step
		// turns the collider on.
		var scenebowl = Make("Scenebowl", -4, 2.6f).With<Drag1>().NoMouse();
		var bowl = scenebowl.AddComponent<Bowl>();
		// bowlv and the four contents are children, so they follow Scenebowl's position. Because
		// each is hidden on its own, each can be shown alone.
		var bowlv = Make("bowlv", 0, 0, scenebowl);
		bowl.MushroomObject = Make("bowlmushroom", 0, 0, bowlv).Hidden();
		bowl.BroccoliObject = Make("bowlbroccoli", 0, 0, bowlv).Hidden();
		bowl.VegetableObject = Make("bowlvegetable", 0, 0, bowlv).Hidden();
		bowl.CornObject = Make("bowlcorn", 0, 0, bowlv).Hidden();
		bowl.hand = Make("hand");
		bowl.indicator3 = Make("indicator3").Hidden();
		foreach (var name in new[] { "brocolli", "mushroomcook", "vegitablecook", "corncook" }) Make(name).ScaledToZero();
		Make("smoke").With<ParticleSystem>();
		Make("brocolli-Particle").With<ParticleSystem>();
		Make("dropsound").With<AudioSource>();
		var jug = Make("jug", -3.85f, 4.37f).With<Drag1>().NoMouse();
		Make("Water_Particle").With<ParticleSystem>();
		Make("watersound").With<AudioSource>();
		Make("waterlinpane").ScaledToZero();
		Make("salt", 4, 4).With<Drag1>();
		Make("paper", 3.6482f, 2.6041f).With<Drag1>();
		Make("sp").With<ParticleSystem>();
		Make("pp").With<ParticleSystem>();
		foreach (var name in new[] { "brocollimix1", "mushroomMix1", "vegitablemix1", "cornmix1" }) Make(name).With<tk2dSpriteAnimator>();
		// The button targets jug itself, so its servicescene message goes to the jug behaviour,
		// which holds the button as nextbutton.
		jug.AddComponent<jug>().nextbutton = Make("nextbutton").Button(jug, "servicescene").Hidden();
		Make("buttonaudio").With<AudioSource>();
	}

	static void Serving()
	{
		var main = Make("Serving");
		var script = main.AddComponent<Serving>();
		Make("cooker", -4.6016f, -0.1833f);
		foreach (var name in new[] { "corncook", "mushroomcook", "vegitablecook", "brocollicook", "cornbt", "mushroombt", "vegitablebt", "brocollibt" })
			Make(name).ScaledToZero();
		Make("cornp").With<ParticleSystem>();
		Make("sp").With<ParticleSystem>();
		Make("dropsound").With<AudioSource>();
		Make("P_Bg").ScaledToZero();
		Make("Paused_Menu").Button(main, "Paused_Fun");
		// The button is built disabled, and Player.Click ignores a disabled button, so resume does
		// nothing until something enables it.
		Make("P_Resume_X").Button(main, "Resume_Fun").GetComponent<tk2dButton>().enabled = false;
		script.canvas = Make("canvas").Hidden();
		// The six cup buttons hang under canvas, so hiding canvas hides all of them through
		// activeInHierarchy. bowl1 sends ChangeSprite1, bowl2 sends ChangeSprite2, and so on.
		for (int i = 1; i <= 6; i++) Make("bowl" + i, 0, 0, script.canvas).Button(main, "ChangeSprite" + i);
		script.next_b = Make("next_b").Button(main, "drink").Hidden();
		Make("bigcup").With<tk2dSprite>();
		Make("buttonaudio").With<AudioSource>();
	}

	static void Drink()
	{
		var main = Make("Drink").With<Drink>();
		Make("Button1");
		Make("sipaudio").With<AudioSource>();
		Make("home").Button(main, "home");
		Make("replay").Button(main, "Replay");
		Make("rateus").Button(main, "Rateus");
	}
}
