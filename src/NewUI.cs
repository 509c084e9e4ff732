/*
 * Social popups panel reached through Instance. SetTitle copies the static popups4Heading into the
 * heading, and SetStatus stores a flag in PlayerPrefs as 1 or 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewUI : MonoBehaviour
{
    public static NewUI Instance;
    public static bool needSocial;
    public static string popups4Heading = string.Empty;
    public static string rated = "socialRated";

    public Text heading;
    public GameObject socialPopups;
    public GameObject rateDone;

    private void Awake()
    {
        Instance = this;
    }

    public void SetTitle()
    {
        heading.text = popups4Heading;
    }

    public void SetStatus(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }

    public void refresh4Popups()
    {
        if (needSocial)
        {
            socialPopups.SetActive(true);
            // SetStatus(rated, true) stores 1, so after it this shows rateDone; a key never set
            // reads 0 and hides it.
            rateDone.SetActive(PlayerPrefs.GetInt(rated) == 1);
        }
    }
}
