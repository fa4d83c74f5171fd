using System;
using Xunit;

public class TouchScaleTests
{
	[Fact]
	public void FirstFingerDragsTheObjectUnderItAndATouchOnEmptySpacePicksNothing()
	{
		Func<string> report = Scenes.Load("TouchScale");
		Scenes.Step("Began 1000 560");
		// 192 pixels are 1.78 world units; the grab offset stays.
		Scenes.Step("Moved 1192 560");
		Assert.Equal("position=(1.78, 0.00, 0.00) rotation=(0.0000, 0.0000, 0.0000, 1.0000) scale=(1.00, 1.00, 1.00) selected=True", report());
		Scenes.Step("Ended 1192 560");
		Scenes.Step("Began 100 100");
		Scenes.Step("Moved 300 100");
		Assert.Equal("position=(1.78, 0.00, 0.00) rotation=(0.0000, 0.0000, 0.0000, 1.0000) scale=(1.00, 1.00, 1.00) selected=False", report());
	}

	[Fact]
	public void SecondFingerRotatesAndScalesAndLiftingTheFirstDropsIt()
	{
		Func<string> report = Scenes.Load("TouchScale");
		Scenes.Step("Began 960 540");
		Scenes.Step("Stationary 960 540;Began 1060 540");
		// A quarter turn to the left, with the fingers twice as far apart.
		Scenes.Step("Stationary 960 540;Moved 960 740");
		Assert.Equal("position=(0.00, 0.00, 0.00) rotation=(0.0000, 0.0000, 0.7071, 0.7071) scale=(2.00, 2.00, 1.00) selected=True", report());
		// 3.6 times as far apart is past maxScale, so the scale stays.
		Scenes.Step("Stationary 960 540;Moved 960 900");
		Assert.Equal("position=(0.00, 0.00, 0.00) rotation=(0.0000, 0.0000, 0.7071, 0.7071) scale=(2.00, 2.00, 1.00) selected=True", report());
		Scenes.Step("Ended 960 540;Stationary 960 900");
		Assert.EndsWith("selected=False", report());
	}
}
