/*
 * Tests that play each scene from its start to the load of the next one, with the command lines a
 * player would give and checks of objects along the way.
 */
using UnityEngine;
using Xunit;

// Each scene played to its Next button and the load of the scene after it.
public class SceneTests : GameTest
{
	/// <summary>
	/// NextBtn must have moved in below x 4 before the tap; the load then logs the level's index
	/// and name, such as "2 2Farming".
	/// </summary>
	static void AssertNextLoads(string level)
	{
		// Compares exactly, where Unity's == on vectors also treats nearly equal vectors as equal.
		Assert.True(Obj("NextBtn").transform.localPosition.x < 4);
		Assert.Contains("load " + level, Play("tap NextBtn\nwait 0.5"));
	}

	[Fact]
	public void FactoryShowsThePartsOneAtATimeAndTheLastEndsIt()
	{
		Play("scene 1");
		Assert.False(Obj("Oil").activeSelf);
		// Dropping Boiler on its outline shows the next part, Oil, and makes the outline opaque.
		Assert.Contains("show Oil", Play("drag Boiler PBoiler"));
		Assert.Equal(1, Alpha("PBoiler"));
		Play("drag Oil POil\ndrag CocoJar PCocoJar");
		Assert.Contains("stop FireSound", Play("drag Crusher PCrusher\nwait 4"));
		AssertNextLoads("2 2Farming");
	}

	[Fact]
	public void FarmDigsSowsAndGrowsBothTrees()
	{
		string farm = Play("scene 2\ndrag Shovel PShovel\ntap PShovel\nwait 8\ndrag Shovel2 PShovel2\ntap PShovel2\nwait 8\n"
			+ "drag SeedBag PSeedBag\nwait 9\ndrag Water PWater\nwait 12\ndrag Water2 PWater2\nwait 14");
		Assert.Equal(1, Obj("Dig2").transform.localScale.x, 3);
		Assert.True(Obj("LTree5").activeSelf && Obj("L2Tree5").activeSelf);
		Assert.Contains("hide PWater2", farm);
		AssertNextLoads("3 3Plucking");
	}

	[Fact]
	public void PluckingEightFruitsEndsIt()
	{
		Play("scene 3\ntap Coco1\nwait 3");
		Assert.False(Obj("Coco1").GetComponent<Rigidbody>().useGravity);
		// After all eight fruits are tapped, the last one falls with gravity and the buttons are
		// locked; after Coco1's first tap and three seconds it still hung without gravity.
		for (int i = 1; i <= 8; i++) Play("tap Coco" + i);
		Assert.True(Obj("Coco8").GetComponent<Rigidbody>().useGravity);
		Assert.False(Enabled("Coco5"));
		Play("wait 4");
		AssertNextLoads("4 4TruckLoad");
	}

	[Fact]
	public void TruckCutsTwoPodsAndLoadsTheBasket()
	{
		Play("scene 4\nwait 6.5\ntap Knife\nwait 7\ntap Knife\nwait 5");
		Assert.False(Obj("Knife").activeSelf);
		Assert.Equal("Basket", Obj("Cocos").transform.parent.name);
		Play("drag Basket PBasket\nwait 4");
		AssertNextLoads("5 5Selection");
	}

	[Fact]
	public void SelectionRecordsTheChosenPacket()
	{
		// Packet3 is chosen first and the later tap on Packet1 changes nothing: the choice stays 3
		// and Packet1 is locked.
		Play("scene 5\ntap Packet3\ntap Packet1\nwait 4");
		Assert.Equal(3, GameManager.Instance.Select_Packet);
		Assert.False(Enabled("Packet1"));
		Assert.Equal(2, Obj("Packet3").transform.localScale.x, 3);
		AssertNextLoads("6 6Factory");
	}

	[Fact]
	public void HeatingCooksMixesPoursAndFillsFourTrays()
	{
		Play("scene 6\ndrag Pipe PPipe\ntap Pipe_wheel\nwait 1\nturn WallWork 3.5\ntap H_StoveBtn\ndrag Mixer PMixer\nwait 8\nrub ChocSplash 5\n"
			+ "tap H_StoveBtn\nwait 2\ndrag MilkPipe PMilkPipe\ntap Milk_Wall\nwait 1\nturn WallWork 3.5\nwait 7\ndrag PPot PPPot\nwait 12");
		Assert.Equal(0.79f, Obj("ChocFill").GetComponent<SpriteRenderer>().size.y, 2);
		// Trays 2 to 4 are each filled by Filler and dragged to their outlines; Tray4 must end at
		// PTray4's x.
		for (int i = 2; i <= 4; i++) Play("tap Filler\nwait 7\ndrag Tray" + i + " PTray" + i);
		Assert.Equal(Obj("PTray4").transform.position.x, Obj("Tray4").transform.position.x, 3);
		Play("tap Filler\nwait 9");
		Assert.Equal(1, Obj("Tray4").transform.GetChild(2).localScale.x, 3);
		AssertNextLoads("7 7Factory");
	}

	[Fact]
	public void SecondFactoryFreezesColoursPacksAndShipsTheBox()
	{
		// Packet2 is chosen in scene 5 before scene 7 loads; 75 hits of the colour machine on
		// Bunties must leave SuckerCount at 75 and remove its Factory2Drag.
		Play("scene 5\ntap Packet2\nscene 7\ndrag Tray PTray\nwait 6\nrub FreezeTexture 5\nwait 2\ndrag FreezedTray PFreezedTray\n"
			+ "tap MButton1\ntap MButton2\ntap MButton3\ntap MButton4\nwait 1\ndrag ColorMachine PColorMachine\nhit ColorMachine Bunties 75\nwait 9");
		Assert.Equal(75, Factory2Obj.SuckerCount);
		Assert.Null(Obj("ColorMachine").GetComponent<Factory2Drag>());
		Play("tap MButton4\nwait 3\ntap MButton3\nwait 3\ntap MButton2\nwait 3\ntap MButton1\nwait 3");
		Play("drag Candy1 PCandy1\nwait 9");
		Assert.Equal(190, Obj("Packet21").GetComponent<Rigidbody2D>().force.x);
		for (int i = 2; i <= 3; i++) Play("drag Candy" + i + " PCandy" + i + "\nwait 9");
		Assert.False(Enabled("MButton4"));
		Play("drag Packet21 PPacket21\ndrag Packet22 PPacket22");
		// Two loaded packets are not enough: Box unlocks only after the third, when LoadCount
		// reaches 3.
		Assert.False(Enabled("Box"));
		Play("drag Packet23 PPacket23");
		Assert.Equal(3, Factory2Obj.LoadCount);
		Play("tap Box\nwait 1\ndrag Box PBox\nwait 7");
		Assert.False(Obj("DoorM").activeSelf);
		Assert.Equal(50, Obj("Van").transform.localPosition.x, 3);
		// NextBtn is checked here at x above 30 rather than through AssertNextLoads.
		Assert.True(Obj("NextBtn").transform.localPosition.x > 30);
		Assert.Contains("load 8 8FinalScene", Play("tap NextBtn\nwait 0.5"));
	}

	[Fact]
	public void FinalSceneCelebratesThenReplayOrHome()
	{
		// Chartboost's count is static and GameTest does not reset it, so the test reads it first
		// and checks that it rose by one.
		int shown = ChartboostSDK.Chartboost.shown;
		string end = Play("scene 8\nwait 5");
		Assert.Contains("stop TruckSound", end);
		Assert.Equal(shown + 1, ChartboostSDK.Chartboost.shown);
		Assert.Equal(1, Obj("NextBtn").transform.localScale.x, 2);
		Assert.Contains("load 1 1Factory", Play("tap Replay"));
		Assert.Contains("load 0 0Menu", Play("scene 8\nwait 5\ntap Home"));
	}
}
