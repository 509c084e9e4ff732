/*
 * Passes web-view requests to the Android plugin through GirlGameConfigs.jarclass and records
 * which page is on screen: the exit page when the URL equals ExitPageURL, and the more-games page
 * for any other URL.
 */
using UnityEngine;

public class BribeviaMoreGames : MonoBehaviour
{
    public static BribeviaMoreGames mee;
    public static string ExitPageURL = string.Empty;
    public bool IsExitShowing;
    public bool IsMoreGamesShowing;

    private void Awake()
    {
        mee = this;
    }

    public void justLoadWebview(string url)
    {
        GirlGameConfigs.jarclass("loadWebview", url);
    }

    public void showWebview(string url)
    {
        GirlGameConfigs.jarclass("showWebview", url);
        if (url == ExitPageURL)
        {
            IsExitShowing = true;
        }
        else
        {
            IsMoreGamesShowing = true;
        }
    }
}
