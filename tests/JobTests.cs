/*
 * The game's jobs are played through the player's typed commands, and the tests check what was
 * printed, along with object positions, scales and component states. Each test starts from a named
 * scene with Begin, sends command lines through Play, which returns the printed output, and reads
 * objects back with GameObject.Find, which sees only active ones. Waits count 30 frames per
 * second, so state is checked only after the tweens have had time to finish. Shared command
 * sequences such as OilStep, BowlStep and ToDrink bring a test to a later state first.
 */
using UnityEngine;
using Xunit;
using static Session;

/// <summary>One test for each of the game's twelve jobs, played through the player.</summary>
public class JobTests
{
	[Fact]
	public void MainMenuPlaysMusicAnimatesAndOpensTheSoupChoice()
	{
		Begin("mainmenu", 0);
		Play("wait 3");
		Assert.True(Plays("BGSound1"));
		At(-1.6f, -1, Position("girl"));
		At(0.1f, 2.9f, Position("title"));

		// Click sends play_btn and then runs one frame. A LoadLevel takes effect at the end of
		// that frame, so the new scene's line is already in this output.
		Assert.Contains("scene selectsoup", Play("click play"));
		// selectsoup builds no BGSound1, so this passes only if the menu's BGSound1 survived the
		// load. The engine allows that only for objects marked with DontDestroyOnLoad.
		Assert.True(Plays("BGSound1"));
	}

	[Fact]
	public void PrivacyAndMoreOpenTheirAddresses()
	{
		Begin("mainmenu", 0);
		Assert.Contains("open http://kidsgamestudio.example/Privacy_Policy.html", Play("click privacy"));
		Assert.Contains("open https://play.google.com/store/search?q=kidsgamestudio&c=apps", Play("click morebutton"));
	}

	[Theory]
	[InlineData("MushroomSoup", 1)]
	[InlineData("Broccoli", 2)]
	[InlineData("VegitableSoup", 3)]
	[InlineData("Corn", 4)]
	public void EachSoupButtonRecordsItsNumberAndOpensCrushing(string button, int soup)
	{
		Begin("selectsoup", 0);
		var output = Play("wait 2.5\nclick " + button);
		Assert.Equal(soup, Globalverial.selectstaic);
		Assert.Contains("scene mushroom-cutting", output);
		Assert.Contains("ad: interstitial", output);
	}

	[Fact]
	public void CrushingShowsTheVegetableCrushesEachIngredientAndOpensCooking()
	{
		Begin("mushroom-cutting", 1);
		Play("wait 2");
		// GameObject.Find sees only active objects, so null here means the broccoli stayed hidden
		// for soup 1.
		Assert.NotNull(GameObject.Find("mushroom"));
		Assert.Null(GameObject.Find("brocolli"));

		// The drag starts at the mushroom's spot, world (-2, -3), which is screen (80, 160). It
		// ends at world (0, 2), screen (240, 560), and takes 11 frames.
		Play("drag mushroom 0 2");
		Assert.True(Plays("mushroom-Particle"));
		Assert.True(Plays("crushsound"));
		Play("drag onion 0 2\ndrag garlic 0 2\ndrag spring-onion 0 2\nwait 4");
		At(1, 1, Scale("cutterdmushroom"));
		At(1, 1, Scale("cutteredspring"));
		Assert.Contains("scene cooking", Play("click NextB"));
	}

	[Fact]
	public void OilPoursOnceStirsAndLetsTheBowlBePickedUp()
	{
		Begin("cooking", 1);
		var output = Play("drag oil 0 0.5\nwait 1");
		// The line must appear only once across the whole drag and the second after it, even
		// though OnMouseDrag is sent on ten frames.
		Assert.Single(output.Split('\n'), line => line == "Cooking_Script");
		Assert.True(Plays("oil-Particle"));
		Assert.True(Plays("oilsound"));
		Assert.NotEqual(0, Position("spoon").x);

		Play("wait 3");
		Assert.True(GameObject.Find("Scenebowl").GetComponent<BoxCollider>().enabled);
		Assert.Contains("hand2: inactive, at -0.68 0.56", Play("show hand2"));
		At(-3.85f, 4.37f, Position("oil"));
	}

	[Fact]
	public void BowlPoursTheChosenFoodThatCooksThenTheJugCanBePickedUp()
	{
		Begin("cooking", 1);
		Play(OilStep);
		Assert.NotNull(GameObject.Find("bowlmushroom"));
		// This drag works only because the oil step turned the bowl's collider on; Drag returns at
		// once on a disabled collider.
		Play("drag Scenebowl 0 0.5\nwait 0.5");
		Assert.True(Plays("brocolli-Particle"));
		Assert.True(Plays("smoke"));

		Play("wait 3");
		At(1, 1, Scale("mushroomcook"));
		At(0, 0, Scale("brocolli"));
		At(-4, 2.6f, Position("Scenebowl"));
		Assert.True(GameObject.Find("jug").GetComponent<BoxCollider>().enabled);
		Assert.Contains("indicator3: inactive, at -0.41 0.55", Play("show indicator3"));
	}

	[Fact]
	public void WaterSaltAndPepperPourThenTheMixPlaysAndServingOpens()
	{
		Begin("cooking", 1);
		Play(OilStep + "\n" + BowlStep + "\ndrag jug 0 0.5\nwait 1");
		Assert.True(Plays("Water_Particle"));
		Assert.True(Plays("watersound"));

		Play("wait 6");
		At(-3.85f, 4.37f, Position("jug"));
		At(1.7372f, 2.733f, Position("salt"));
		At(-1.38f, 2.66f, Position("paper"));
		Assert.Single(Play("drag salt 0 0.5").Split('\n'), line => line == "c");
		Play("drag paper 0 0.5\nwait 1");
		Assert.True(Plays("sp"));
		Assert.True(Plays("pp"));

		Play("wait 3");
		Assert.True(GameObject.Find("mushroomMix1").GetComponent<tk2dSpriteAnimator>().Playing);
		// Null means brocollimix1 is inactive or gone, while the chosen soup's mix is checked as
		// playing.
		Assert.Null(GameObject.Find("brocollimix1"));
		var output = Play("click nextbutton");
		Assert.Contains("scene serving", output);
		Assert.Contains("ad: Chartboost", output);
	}

	[Fact]
	public void ServingPoursTheSoupAndABowlButtonFitsItToTheNewCup()
	{
		Begin("serving", 1);
		Play("wait 5");
		At(1.08f, 1.83f, Scale("mushroombt"));
		At(0, 0, Scale("mushroomcook"));
		Assert.True(Plays("dropsound"));
		Assert.NotNull(GameObject.Find("canvas"));
		Assert.NotNull(GameObject.Find("next_b"));

		Play("click bowl3");
		Assert.Equal("bowl3", GameObject.Find("bigcup").GetComponent<tk2dSprite>().spriteName);
		At(1.11f, 2.02f, Scale("mushroombt"));
		At(1.057886f, -0.88f, Position("mushroombt"));
	}

	[Fact]
	public void PauseShowsThePanelAndAnAdAndResumeBringsTheBowlsBack()
	{
		Begin("serving", 1);
		Play("wait 5");
		Assert.Contains("ad: Chartboost", Play("click Paused_Menu\nwait 1"));
		At(1, 1, Scale("P_Bg"));
		Assert.Null(GameObject.Find("canvas"));

		// P_Resume_X was built with its button disabled, and Click ignores a disabled button, so
		// this resume works only if the pause enabled it.
		Play("click P_Resume_X\nwait 1.2");
		At(0, 0, Scale("P_Bg"));
		Assert.NotNull(GameObject.Find("canvas"));
	}

	[Fact]
	public void NextOpensDrinkWithTheCupItsSoupAndSteam()
	{
		Begin("serving", 1);
		var output = Play(ToDrink);
		Assert.Contains("scene drink", output);
		Assert.Contains("ad: Unity", output);
		var cup = GameObject.Find("bigcup").transform;
		// The drink scene builds no cup, so bigcup, the soup and the steam must come through the
		// load from serving, reparented under the cup.
		Assert.Same(cup, GameObject.Find("mushroombt").transform.parent);
		Assert.Same(cup, GameObject.Find("sp").transform.parent);
		Assert.True(Plays("sp"));
		At(-0.1f, -2.2f, cup.localPosition);
	}

	[Fact]
	public void HoldingInTheSipAreaDrinksTheSoupUntilTheSteamGoes()
	{
		Begin("serving", 1);
		Play(ToDrink);
		// The mouse is held with no release. Screen (100, 100) is world (-1.75, -3.75), and the
		// wait keeps the press for 30 frames.
		Input.mousePosition = new Vector3(100, 100);
		Input.held = true;
		Play("wait 1");
		Assert.True(Scale("mushroombt").y < 1.83f);
		// The sip sound plays through the hold instead of restarting each frame.
		Assert.True(GameObject.Find("sipaudio").GetComponent<AudioSource>().time > 0.5f);
		Assert.NotNull(GameObject.Find("sp"));

		// This holds for 150 more frames, then sets the release flag for one frame. No OnMouseUp
		// is sent because no object was pressed.
		Play("hold 100 100 5");
		Assert.True(Scale("mushroombt").y < 0);
		Assert.Null(GameObject.Find("sp"));
	}

	[Fact]
	public void HomeAndReplayAskForAdsInTurnAndRateUsOpensTheStore()
	{
		Begin("serving", 1);
		Play(ToDrink);
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.cookinggame", Play("click rateus"));
		var output = Play("click replay");
		Assert.Contains("scene selectsoup", output);
		Assert.Contains("ad: Chartboost", output);
		Assert.Equal(1, PlayerPrefs.GetInt("Value", 0));
		// The cup kept through the drink scene must not survive the load back to selectsoup.
		Assert.Null(GameObject.Find("bigcup"));

		Begin("serving", 1);
		Play("wait 5\nclick Paused_Menu\nwait 1\nclick P_Resume_X\nwait 1.2\nclick next_b\nwait 1");
		output = Play("click home");
		Assert.Contains("scene mainmenu", output);
		Assert.Contains("ad: Unity", output);
		Assert.Equal(2, PlayerPrefs.GetInt("Value", 0));
		Assert.Null(GameObject.Find("bigcup"));
		Assert.Null(GameObject.Find("mushroombt"));
	}
}
