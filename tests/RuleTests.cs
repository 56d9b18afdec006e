/*
 * Checks the scene rules by restarting a scene through Begin with a chosen soup number and feeding
 * scripted drag, wait, click and hold lines through Play. Each test then asserts on what was
 * printed, where objects sit and how they are scaled, and whether particles or audio play. Begin
 * comes first in every block, so each check starts from a fresh scene.
 */
using UnityEngine;
using Xunit;
using static Session;

/// <summary>The rules that the jobs rest on.</summary>
public class RuleTests
{
	[Fact]
	public void DropsOutsideTheCrusherOrThePanDoNothingAndNextBWaitsForTheVegetable()
	{
		Begin("mushroom-cutting", 1);
		var output = Play("wait 2\ndrag mushroom 2 2\ndrag onion 0 2\ndrag garlic 0 2\ndrag spring-onion 0 2\nwait 4");
		Assert.DoesNotContain("mashroom", output);
		// A drop at (2, 2) leaves the mushroom where it was released.
		At(2, 2, Position("mushroom"));
		At(0, 0, Scale("cutterdmushroom"));
		Assert.Contains("NextB: inactive", Play("show NextB"));

		Begin("cooking", 1);
		Assert.DoesNotContain("Cooking_Script", Play("drag oil 3 0.5\nwait 2"));
		At(3, 0.5f, Position("oil"));
	}

	[Fact]
	public void TheBowlAndTheJugCannotBePickedUpBeforeTheirTurn()
	{
		Begin("cooking", 1);
		Play("drag Scenebowl 0 0.5\ndrag jug 0 0.5\nwait 1");
		At(-4, 2.6f, Position("Scenebowl"));
		At(-3.85f, 4.37f, Position("jug"));
		Assert.False(Plays("brocolli-Particle"));

		// Even after the oil step, the jug still returns to its start, so its turn comes after the
		// bowl.
		Play(OilStep + "\ndrag jug 0 0.5\nwait 1");
		At(-3.85f, 4.37f, Position("jug"));
		Assert.False(Plays("Water_Particle"));
	}

	[Fact]
	public void TheMixPlaysOnlyAfterBothSaltAndPepper()
	{
		Begin("cooking", 1);
		// With only one seasoning added, neither the mix animation nor the next button may appear.
		Play("drag paper 0 0.5\nwait 3");
		Assert.False(GameObject.Find("mushroomMix1").GetComponent<tk2dSpriteAnimator>().Playing);
		Assert.Contains("nextbutton: inactive", Play("show nextbutton"));

		Play("drag salt 0 0.5\nwait 3");
		Assert.True(GameObject.Find("mushroomMix1").GetComponent<tk2dSpriteAnimator>().Playing);
		Assert.NotNull(GameObject.Find("nextbutton"));
	}

	[Fact]
	public void DisabledPauseButtonsDoNothingAndAdsAlternateFromTheUnsetValue()
	{
		Begin("serving", 1);
		Play("wait 5");
		// Clicking resume before the pause menu is open must print nothing.
		Assert.DoesNotContain("Resume Fun Activate", Play("click P_Resume_X\nwait 1.2"));
		Assert.NotNull(GameObject.Find("canvas"));

		const string pause = "click Paused_Menu\nwait 1\nclick Paused_Menu\nwait 1\nclick P_Resume_X\nwait 1.2";
		var output = Play(pause);
		// One full pause and resume shows exactly one ad.
		Assert.Single(output.Split('\n'), line => line.StartsWith("ad:"));
		Assert.Contains("ad: Chartboost", output);
		// Repeating the same sequence switches providers, starting from Chartboost on the first
		// run.
		Assert.Contains("ad: Unity", Play(pause));
		Assert.Contains("ad: Chartboost", Play(pause));
	}

	[Fact]
	public void HoldingOutsideTheSipAreaLeavesTheSoup()
	{
		Begin("serving", 1);
		Play(ToDrink + "\nhold 350 200 1\nhold 150 400 1");
		// The soup keeps its scale, so neither hold counted as a sip.
		At(1.08f, 1.83f, Scale("mushroombt"));
		Assert.NotNull(GameObject.Find("sp"));
	}

	[Theory]
	[InlineData(3, "bowlvegetable", "vegitablecook")]
	[InlineData(4, "bowlcorn", "corncook")]
	public void TheBowlCooksOnlyTheChosenFood(int soup, string food, string cooked)
	{
		Begin("cooking", soup);
		Play("wait 0.1");
		Assert.NotNull(GameObject.Find(food));
		Assert.Null(GameObject.Find("bowlmushroom"));

		Play(OilStep + "\n" + BowlStep);
		// After oil and bowl, only the chosen food's cooked sprite is at full scale, while the
		// others stay at zero.
		At(1, 1, Scale(cooked));
		At(0, 0, Scale("brocolli"));
		At(0, 0, Scale("mushroomcook"));
	}
}
