// Stand-ins for Google Universal Analytics (Analytics.gua.sendEventHit), which prints each hit, and for
// PlayerPrefsX, the helper that keeps a bool in PlayerPrefs as 1 or 0.
using System;
using UnityEngine;

public class Analytics
{
    public static Analytics gua = new Analytics();

    public void sendEventHit(string eventCategory, string eventAction) => Console.WriteLine("[Analytics] event " + eventCategory + " " + eventAction);
}

public static class PlayerPrefsX
{
    public static void SetBool(string name, bool value) => PlayerPrefs.SetInt(name, value ? 1 : 0);
}
