using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part for one script's scene: sets it up as the inspector would, turns a line
/// of input into one frame, and tells the scene's state in one line.
/// </summary>
public static class Scenes
{
	public static SetLanguage setLanguage;
	public static Dropdown dropdown;
	public static TouchCamera touchCamera;
	public static TouchPhaseExample touchPhaseExample;
	public static TouchScale touchScale;

	/// <summary>Loads the scene NAME into a new, empty scene and returns what tells its state.</summary>
	public static Func<string> Load(string name)
	{
		PlayerLoop.NewScene();
		switch (name)
		{
			case "SetLanguage":
				dropdown = new GameObject("Dropdown").AddComponent<Dropdown>();
				foreach (string option in new[] { "English", "Deutsch (German)", "Français (French)", "Türkçe (Turkish)" })
				{
					dropdown.options.Add(new Dropdown.OptionData(option));
				}
				Text shortLang = new GameObject("ShortLang").AddComponent<Text>();
				GameObject settingPanel = new GameObject("SettingPanel");
				settingPanel.SetActive(false);
				GameObject languageObject = Inactive("SetLanguage");
				setLanguage = languageObject.AddComponent<SetLanguage>();
				setLanguage.enabled = false;
				setLanguage.m_Dropdown = dropdown;
				setLanguage.settingPanel = settingPanel;
				setLanguage.shortLang = shortLang;
				dropdown.onValueChanged += value => setLanguage.enabled = true;
				languageObject.SetActive(true);
				return () => "language=" + SetLanguage.targetLanguage + " name=" + SetLanguage.targetLanguageName + " talk=" + SetLanguage.talkGoogleTranslate
					+ " label=" + shortLang.text + " panel=" + settingPanel.activeSelf;
			case "TouchCamera":
				GameObject gui = new GameObject("GuiElement");
				gui.layer = LayerMask.NameToLayer("ly_gui");
				gui.transform.position = new Vector3(0, 100, 0);
				gui.AddComponent<BoxCollider>().size = new Vector3(100, 100, 100);
				GameObject cameraRun = new GameObject("CameraRun");
				cameraRun.SetActive(false);
				GameObject cameraStop = new GameObject("CameraStop");
				GameObject cameraObject = Inactive("Main Camera");
				cameraObject.AddComponent<Camera>();
				touchCamera = cameraObject.AddComponent<TouchCamera>();
				touchCamera.guiCameraRun = cameraRun;
				touchCamera.guiCameraStop = cameraStop;
				cameraObject.SetActive(true);
				return () => "position=" + cameraObject.transform.position + " rotation=" + cameraObject.transform.rotation + " button=" + (cameraRun.activeSelf ? "Run" : "Stop");
			case "TouchPhaseExample":
				GameObject model = Inactive("Model");
				touchPhaseExample = model.AddComponent<TouchPhaseExample>();
				touchPhaseExample.rotationSpeed = 10f;
				model.SetActive(true);
				return () => "rotation=" + model.transform.rotation + " scale=" + model.transform.localScale;
			case "TouchScale":
				GameObject orthographic = new GameObject("Main Camera");
				orthographic.transform.position = new Vector3(0, 0, -10);
				orthographic.AddComponent<Camera>();
				GameObject sprite = new GameObject("Sprite");
				sprite.layer = LayerMask.NameToLayer("Interactable");
				sprite.AddComponent<BoxCollider2D>().size = new Vector2(2, 2);
				GameObject manager = Inactive("TouchScale");
				touchScale = manager.AddComponent<TouchScale>();
				touchScale.interactableObjects = 1 << sprite.layer;
				manager.SetActive(true);
				return () => "position=" + sprite.transform.position + " rotation=" + sprite.transform.rotation + " scale=" + sprite.transform.localScale
					+ " selected=" + (touchScale.selectedTransform != null);
		}
		throw new ArgumentException("no scene named " + name);
	}

	/// <summary>
	/// One frame of input: touches separated by ';', each "PHASE X Y" in screen pixels, none on an
	/// empty line; "button" clicks the camera's on-screen button and "dropdown N" picks option N
	/// before the frame runs.
	/// </summary>
	public static void Step(string line)
	{
		List<Touch> touches = new List<Touch>();
		if (line == "button")
		{
			touchCamera.CameraControl();
		}
		else if (line.StartsWith("dropdown "))
		{
			dropdown.value = int.Parse(line.Substring("dropdown ".Length));
		}
		else
		{
			foreach (string touch in line.Split(';', StringSplitOptions.RemoveEmptyEntries))
			{
				string[] part = touch.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				touches.Add(new Touch
				{
					phase = Enum.Parse<TouchPhase>(part[0]),
					position = new Vector2(float.Parse(part[1], CultureInfo.InvariantCulture), float.Parse(part[2], CultureInfo.InvariantCulture))
				});
			}
		}
		PlayerLoop.Frame(touches.ToArray());
	}

	/// <summary>An object whose components wait, so that their fields are set before they wake.</summary>
	private static GameObject Inactive(string name)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.SetActive(false);
		return gameObject;
	}
}
