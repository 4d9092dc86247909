/*
 * The mission's GUI: the result of a mission once it is over, with a Retry button after a failure
 * and a way back to the mission menu after a win.
 */
using System;
using UnityEngine;

[Serializable]
public class GamePlayGUI : MonoBehaviour
{
	[NonSerialized]
	public static GameStates gameState = GameStates.PLAY;

	public GUIStyle TextGUIStyle;

	public virtual void OnGUI()
	{
		float w = Screen.width;
		float h = Screen.height;
		TextGUIStyle.fontSize = AppLevelData.GetFontSize(48);
		TextGUIStyle.normal.textColor = Color.white;
		if (gameState == GameStates.FAILED)
		{
			GUI.DrawTexture(new Rect(0, 0, w, h), (Texture2D)Resources.Load("GamePlay/dialog_bg"));
			GUI.Label(new Rect(w * .35f, h * .3f, w * .3f, h * .1f), "Mission Failed", TextGUIStyle);
			if (GUI.Button(new Rect(w * .4f, h * .5f, w * .2f, h * .1f), "Retry"))
				ResetVariable.Instance.LoadLevel(SceneHandler.levelname, false);
		}
		else if (gameState == GameStates.COMPLETED)
		{
			GUI.DrawTexture(new Rect(0, 0, w, h), (Texture2D)Resources.Load("GamePlay/dialog_bg"));
			GUI.Label(new Rect(w * .35f, h * .3f, w * .3f, h * .1f), "Mission Completed", TextGUIStyle);
			if (GUI.Button(new Rect(w * .4f, h * .5f, w * .2f, h * .1f), "Missions"))
				ResetVariable.Instance.LoadLevel("SelectionMenu", false);
		}
	}
}
