/*
 * Draws the title screen as two unlabeled buttons inside a 400-pixel group centered on screen,
 * each drawn with its own GUIStyle, and both load level1.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class title : MonoBehaviour
{
	public GUIStyle style;
	public GUIStyle style2;
	
	public title() {}

	public virtual void Start() {}

	public virtual void OnGUI()
	{
		GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));
		StartPrompt();
		GUILayout.EndArea();
	}

	public virtual void StartPrompt()
	{
		var buttonWidth = 400;
		var buttonHeight = 400;
		var centeredX = Screen.width / 2;
		var centeredY = Screen.height / 2;
		var halfButtonWidth = buttonWidth / 2;
		var halfButtonHeight = buttonHeight / 2;
		var buttonHeightSmall = 80;
		var buttonWidthSmall = 200;
		GUI.BeginGroup(new Rect(centeredX - halfButtonWidth, centeredY - halfButtonHeight, buttonWidth, buttonHeight));
		// The small button is 200 by 80 at group x 100; its y is 200 - 40 / 3, and with integer
		// division 40 / 3 is 13, so y is 187.
		var instructions = new Rect(halfButtonWidth - buttonWidthSmall / 2, halfButtonHeight - buttonHeightSmall / 2 / 3, buttonWidthSmall, buttonHeightSmall);
		// GUI.skin.button is shared, so each style is set just before its own button.
		GUI.skin.button = style;
		if (GUI.Button(instructions, String.Empty))
			SceneManager.LoadScene("level1");
		GUI.skin.button = style2;
		// This full-width 400 by 80 button sits at y = 200 - 40 + 110 = 270 within the group.
		if (GUI.Button(new Rect(halfButtonWidth - buttonWidth / 2, halfButtonHeight - buttonHeightSmall / 2 + 110, buttonWidth, buttonHeightSmall), String.Empty))
			SceneManager.LoadScene("level1");
		GUI.EndGroup();
	}

	public virtual void Main()
	{
	}
}
