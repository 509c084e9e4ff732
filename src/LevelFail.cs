/*
 * Level-fail screen reached through Instance; it hides itself on Awake and on ResumeGame.
 */
using UnityEngine;

public class LevelFail : MonoBehaviour
{
    public static LevelFail Instance;

    private void Awake()
    {
        Instance = this;
        gameObject.SetActive(false);
    }

    public void ResumeGame()
    {
        gameObject.SetActive(false);
    }
}
