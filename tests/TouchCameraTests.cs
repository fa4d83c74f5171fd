/*
 * Drives the TouchCamera scene through Scenes and measures the camera's place around its offset as
 * yaw, elevation and zoom. Each test deletes the PlayerPrefs file first, so the button's on/off
 * state starts unsaved.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class TouchCameraTests
{
	public TouchCameraTests()
	{
		File.Delete("PlayerPrefs.txt");
	}

	private static Vector3 Arm => Scenes.touchCamera.transform.position - Scenes.touchCamera.offset;

	/// <summary>rotationX: the camera's angle about the world's up axis.</summary>
	private static double Yaw => Math.Atan2(Arm.z, Arm.x) * 180 / Math.PI;

	private static double Elevation => Math.Atan2(Arm.y, Math.Sqrt(Arm.x * Arm.x + Arm.z * Arm.z)) * 180 / Math.PI;

	/// <summary>
	/// 1 means the arm is as long as zoomAxis.
	/// </summary>
	private static double Zoom => Arm.magnitude / Scenes.touchCamera.zoomAxis.magnitude;

	[Fact]
	public void WithNoTouchTheCameraOrbitsAtFiveDegreesASecond()
	{
		Scenes.Load("TouchCamera");
		// The first frame runs Start, so angles are measured after it.
		Scenes.Step("");
		double start = Yaw;
		// 60 frames of 1/60 s make one second.
		for (int frame = 0; frame < 60; frame++)
		{
			Scenes.Step("");
		}
		Assert.Equal(start + 5, Yaw, 0.01);
	}

	[Fact]
	public void OneFingerDragOrbitsWithinTheVerticalLimitsAndCoastsAfterRelease()
	{
		Scenes.Load("TouchCamera");
		Scenes.Step("");
		double start = Yaw;
		Scenes.Step("Began 960 540");
		// This is a drag of half the screen's height, and the elevation is expected to stop at the
		// limit asserted below.
		Scenes.Step("Moved 960 0");
		Assert.Equal(Math.Atan2(50, 320) * 180 / Math.PI + 70, Elevation, 0.01);
		// A tenth of the screen's width turns it by 25.6 degrees.
		Scenes.Step("Moved 1152 0");
		Assert.Equal(start - 25.6, Yaw, 0.01);
		// After release, one empty frame still turns it by a sixtieth of the last drag's 25.6
		// degrees.
		Scenes.Step("Ended 1152 0");
		Scenes.Step("");
		Assert.Equal(start - 25.6 - 25.6 / 60, Yaw, 0.01);
	}

	[Fact]
	public void TwoFingersOrbitAndZoomWithinTheLimits()
	{
		Scenes.Load("TouchCamera");
		Scenes.Step("");
		double start = Yaw;
		Scenes.Step("Began 460 200;Began 1460 200");
		Scenes.Step("Moved 652 200;Moved 1652 200");
		Assert.Equal(start - 25.6, Yaw, 0.01);
		Assert.Equal(1, Zoom, 0.001);
		// At 10 pixels apart instead of 1000 the zoom stops at 2, and at 1900 apart it stops at
		// 0.6.
		Scenes.Step("Moved 1147 200;Moved 1157 200");
		Assert.Equal(2, Zoom, 0.001);
		Scenes.Step("Moved 202 200;Moved 2102 200");
		Assert.Equal(0.6, Zoom, 0.001);
	}

	[Fact]
	public void TwoFingerPressOnTheGuiElementIsIgnored()
	{
		Func<string> report = Scenes.Load("TouchCamera");
		Scenes.Step("");
		string before = report();
		Scenes.Step("Began 960 540;Began 1160 540");
		Scenes.Step("Moved 1152 540;Moved 1352 540");
		Assert.Equal(before, report());
	}

	[Fact]
	public void ButtonSwitchesOrbitingOffAndOnAndTheNextStartRestoresIt()
	{
		Func<string> report = Scenes.Load("TouchCamera");
		Scenes.Step("");
		Scenes.Step("button");
		string off = report();
		Assert.EndsWith("button=Run", off);
		Scenes.Step("");
		Assert.Equal(off, report());

		// The second load reads the saved off state, so orbiting stays off until the button is
		// pressed again.
		report = Scenes.Load("TouchCamera");
		Scenes.Step("");
		off = report();
		Assert.EndsWith("button=Run", off);
		Scenes.Step("");
		Assert.Equal(off, report());
		Scenes.Step("button");
		Assert.EndsWith("button=Stop", report());
		double start = Yaw;
		Scenes.Step("");
		Assert.Equal(start + 5.0 / 60, Yaw, 0.001);
		// A tenth of the screen's width still turns it by 25.6 degrees.
		start = Yaw;
		Scenes.Step("Began 960 540");
		Scenes.Step("Moved 1152 540");
		Assert.Equal(start - 25.6, Yaw, 0.01);
	}
}
