/*
 * Watch-video popup reached through Instance, hidden from Awake on.
 */
using UnityEngine;

public class WatchVideoPop : MonoBehaviour
{
    public static WatchVideoPop Instance;

    private void Awake()
    {
        Instance = this;
        gameObject.SetActive(false);
    }
}
