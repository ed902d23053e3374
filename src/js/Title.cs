/*
 * Draws the title screen with the assigned skin: a game-name label near the top and a Start button
 * that loads the game scene.
 */
using UnityEngine;

public class Title : MonoBehaviour {
    public GUISkin currentSkin;
    void OnGUI()
    {
        GUI.skin = currentSkin;
        GUI.Label(new Rect(Screen.width / 8, Screen.height / 8, Screen.width / 1.25f, Screen.height / 6), "RollingStones");
        if (GUI.Button(new Rect(Screen.width / 4, Screen.height * 2 / 3, Screen.width / 2, Screen.height / 10), "Start"))
        {
            Application.LoadLevel("game");
        }
    }
}
