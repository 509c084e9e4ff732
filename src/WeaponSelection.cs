using UnityEngine;

public class WeaponSelection : MonoBehaviour
{
    public static WeaponSelection Instance;
    public GameObject[] videoUnlockButtons = new GameObject[0];

    private void Awake()
    {
        Instance = this;
    }

    // after a rewarded video: one more weapon unlocked, its video button gone
    public void checkVideoUnlockButtons()
    {
        int weapons = PlayerPrefs.GetInt("Weapon", 1) + 1;
        PlayerPrefs.SetInt("Weapon", weapons);
        for (int i = 0; i < videoUnlockButtons.Length; i++)
        {
            videoUnlockButtons[i].SetActive(i >= weapons);
        }
    }
}
