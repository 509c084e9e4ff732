/*
 * Keeps the scene's character selection reachable through the static Instance set in Awake, so a
 * rewarded video's reward can raise the saved character count and hide the video buttons.
 */
using UnityEngine;

public class CharacterSelection : MonoBehaviour
{
    public static CharacterSelection Instance;
    public GameObject[] videoUnlockButtons = new GameObject[0];

    private void Awake()
    {
        Instance = this;
    }

    // after a rewarded video: every character unlocked, no video button left
    public void checkVideoUnlockButtons()
    {
        // Max never lowers a saved count: with 3 buttons, a saved 5 stays 5 and a saved 1 becomes
        // 3.
        PlayerPrefs.SetInt("Character", System.Math.Max(PlayerPrefs.GetInt("Character", 1), videoUnlockButtons.Length));
        foreach (GameObject button in videoUnlockButtons)
        {
            button.SetActive(false);
        }
    }
}
