/*
 * Drives the TouchPhaseExample scene through Scenes and checks its rotation and scale after
 * one-finger and two-finger drags.
 */
using System;
using Xunit;

public class TouchPhaseExampleTests
{
	[Fact]
	public void OneFingerHorizontalDragSpinsTheModelAboutItsUpAxis()
	{
		Func<string> report = Scenes.Load("TouchPhaseExample");
		Scenes.Step("Began 960 540");
		// 60 pixels in 1/60 s at rotationSpeed 10 turn it 10 degrees.
		Scenes.Step("Moved 1020 540");
		// This is minus 10 degrees about y: sin 5° is 0.0872 and cos 5° is 0.9962.
		Assert.Equal("rotation=(0.0000, -0.0872, 0.0000, 0.9962) scale=(1.00, 1.00, 1.00)", report());
	}

	[Fact]
	public void PinchScalesInStepsWithinTheBoundsWithoutSpinning()
	{
		Func<string> report = Scenes.Load("TouchPhaseExample");
		Scenes.Step("Began 800 540;Began 1120 540");
		// The first finger moves sideways, and the model does not spin.
		Scenes.Step("Moved 780 540;Moved 1140 540");
		Assert.Equal("rotation=(0.0000, 0.0000, 0.0000, 1.0000) scale=(1.03, 1.03, 1.03)", report());
		// Spreads the fingers to the screen's edges, 1920 pixels apart.
		for (int x = 770; x >= 0; x -= 10)
		{
			Scenes.Step("Moved " + x + " 540;Moved " + (1920 - x) + " 540");
		}
		Assert.EndsWith("scale=(2.02, 2.02, 2.02)", report());
		// Closes them to 40 pixels apart.
		for (int x = 10; x < 950; x += 10)
		{
			Scenes.Step("Moved " + x + " 540;Moved " + (1920 - x) + " 540");
		}
		Assert.EndsWith("scale=(0.49, 0.49, 0.49)", report());
	}
}
