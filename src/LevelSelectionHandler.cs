/*
 * Exposes the level selection through the static Instance set in Awake, so a rewarded video adds
 * one to StoreManager.LevelsUnlock and refreshes which video buttons show.
 */
using UnityEngine;

public class LevelSelectionHandler : MonoBehaviour
{
    public static LevelSelectionHandler Instance;
    public GameObject[] videoUnlockButtons = new GameObject[0];

    private void Awake()
    {
        Instance = this;
    }

    // after a rewarded video: the next mission unlocked, its video button gone
    public void checkVideoUnlockButtons()
    {
        PlayerPrefs.SetInt(StoreManager.LevelsUnlock, PlayerPrefs.GetInt(StoreManager.LevelsUnlock, 1) + 1);
        for (int i = 0; i < videoUnlockButtons.Length; i++)
        {
            // With nothing saved the count goes from 1 to 2, so buttons 0 and 1 hide and those
            // from index 2 on stay shown.
            videoUnlockButtons[i].SetActive(i >= PlayerPrefs.GetInt(StoreManager.LevelsUnlock));
        }
    }
}
