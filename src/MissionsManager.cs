/*
 * Counts bikes and cars taken, vehicles destroyed and people killed for missions, reached through
 * Instance.
 */
using UnityEngine;

public class MissionsManager : MonoBehaviour
{
    public static MissionsManager Instance;
    public int bikestaken;
    public int carstaken;
    public int vehiclesdestroyed;
    public int peoplekilled;

    private void Awake()
    {
        Instance = this;
    }
}
