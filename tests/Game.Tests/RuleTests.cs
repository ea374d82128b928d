/*
 * Tests of single rules inside the scenes, each loading its scene with a scene command and
 * steering it with the same command lines the scene tests use.
 */
using UnityEngine;
using Xunit;

// The rules that the scenes rest on.
public class RuleTests : GameTest
{
	[Fact]
	public void DragReleasedShortOfItsOutlineGoesBack()
	{
		// Dropping Boiler on NextBtn instead of on its outline PBoiler must put it back at x -4
		// with sorting order 0, leave the outline clear and keep Oil hidden.
		Play("scene 1\ndrag Boiler NextBtn");
		Assert.True(Obj("Boiler").activeSelf);
		Assert.Equal(-4, Obj("Boiler").transform.position.x, 3);
		Assert.Equal(0, Alpha("PBoiler"));
		Assert.Equal(0, Obj("Boiler").GetComponent<SpriteRenderer>().sortingOrder);
		Assert.False(Obj("Oil").activeSelf);
	}

	[Fact]
	public void WheelCountsOnlyForwardTurns()
	{
		Play("scene 6\ndrag Pipe PPipe\ntap Pipe_wheel\nwait 1");
		// 120 frames at 20 pixels down a frame turn the wheel the wrong way, so the count must
		// stay 0 and the stove stays locked.
		Hold("WallWork", 120, new Vector3(0, -20, 0));
		Assert.Equal(0, DragRotation.count);
		Assert.False(Enabled("H_StoveBtn"));
		Play("turn WallWork 2");
		Assert.InRange(DragRotation.count, 55, 65);
		Assert.True(HeatingSeedsObj.pipeBool);
		Play("turn WallWork 1.5");
		Assert.False(HeatingSeedsObj.pipeBool);
		Assert.True(Enabled("H_StoveBtn"));
		Assert.True(Obj("Powderpar").GetComponent<ParticleSystem>().isPlaying);
	}

	[Fact]
	public void StoveButtonTurnsOnThenOff()
	{
		Play("scene 6");
		// The button is enabled by hand before each tap, since a tap leaves it disabled.
		Obj("H_StoveBtn").GetComponent<tk2dButton>().enabled = true;
		string on = Play("tap H_StoveBtn");
		Assert.Contains("play FireSound", on);
		Assert.Contains("show Mixer", on);
		Assert.Equal("BtnOn", Obj("H_StoveBtn").GetComponent<SpriteRenderer>().sprite.name);
		Assert.False(Enabled("H_StoveBtn"));
		Obj("H_StoveBtn").GetComponent<tk2dButton>().enabled = true;
		string off = Play("tap H_StoveBtn\nwait 2");
		Assert.Contains("stop FireSound", off);
		Assert.Contains("show MilkPipe", off);
		Assert.Equal("BtnOff", Obj("H_StoveBtn").GetComponent<SpriteRenderer>().sprite.name);
		Assert.False(Obj("FireParChild").activeSelf);
	}

	[Fact]
	public void MachineButtonsUnlockAfterFourAndColourButtonsGoFourToOne()
	{
		GameManager.Instance.Select_Packet = 1;
		Play("scene 7");
		// As at the frozen tray's snap, the step that unlocks the machine buttons.
		Obj("Controller").GetComponent<Factory2Obj>().c = 1;
		for (int i = 1; i <= 4; i++) Obj("MButton" + i).GetComponent<tk2dButton>().enabled = true;
		// Four taps with MButton1 given twice reach only three different buttons, so ColorMachine
		// stays hidden until MButton4 is tapped.
		Play("tap MButton1\ntap MButton1\ntap MButton2\ntap MButton3");
		Assert.False(Obj("ColorMachine").activeSelf);
		Play("tap MButton4");
		Assert.True(Obj("ColorMachine").activeSelf);

		Play("send Controller MoveComp");
		Assert.True(Enabled("MButton4"));
		Assert.False(Enabled("MButton3") || Enabled("MButton2") || Enabled("MButton1"));
		// From MButton4 down, each tap and five seconds move that Bunty under PackingMachine and
		// unlock the button below it.
		for (int i = 4; i > 1; i--)
		{
			Play("tap MButton" + i + "\nwait 5");
			Assert.Equal("PackingMachine", Obj("Bunty" + i).transform.parent.name);
			Assert.True(Enabled("MButton" + (i - 1)));
		}
		Assert.False(Obj("Candy1").activeSelf);
		Play("tap MButton1\nwait 2");
		Assert.True(Obj("Candy1").activeSelf);
	}

	[Fact]
	public void FrozenOverlayDoesNotClearWhileAPlateIsTouched()
	{
		GameManager.Instance.Select_Packet = 1;
		Play("scene 7\ndrag Tray PTray\nwait 6\nhit Finger plate\nrub FreezeTexture 5");
		Assert.True(Obj("FreezeTexture").activeSelf);
		Assert.True(Alpha("FreezeTexture") >= 1);
		// The overlay clears only once the finger hits something untagged; while it touched a
		// plate, rubbing left the alpha at 1 or more.
		Play("hit Finger Untagged\nrub FreezeTexture 5");
		Assert.False(Obj("FreezeTexture").activeSelf);
		Assert.True(Obj("FreezedTray").activeSelf);
	}

	[Fact]
	public void ChocolateSplashFadesOnlyWhileThePointerMoves()
	{
		Play("scene 6");
		// Holding still for 60 frames must leave the splash almost opaque; only a moving pointer
		// fades it, here to about half.
		Hold("ChocSplash", 60, new Vector3(0, 0, 0));
		Assert.True(Alpha("ChocSplash") > 0.98f);
		Play("rub ChocSplash 2");
		Assert.InRange(Alpha("ChocSplash"), 0.45f, 0.55f);
		Assert.True(Obj("ChocSplash").activeSelf);
	}
}
