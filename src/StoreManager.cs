/*
 * Adds coins to the total kept in PlayerPrefs under GAMEKEY4COINS and, when GameObject.Find finds
 * totalcoins, shows the new total in its TextMesh.
 */
using UnityEngine;

public class StoreManager : MonoBehaviour
{
    public static string LevelsUnlock = "UnlockedL";

    public static void AddCoins(int coins)
    {
        PlayerPrefs.SetInt("GAMEKEY4COINS", PlayerPrefs.GetInt("GAMEKEY4COINS") + coins);
        if (GameObject.Find("totalcoins"))
        {
            GameObject.Find("totalcoins").GetComponent<TextMesh>().text = PlayerPrefs.GetInt("GAMEKEY4COINS").ToString();
        }
    }
}
