using UnityEngine;
using UnityEngine.UI;

/// <summary>A popup with a title and a message, hidden until opened; T's Instance is the one in the scene.</summary>
public class Popup<T> : MonoBehaviour where T : Popup<T>
{
    public static T Instance;
    public Text title;
    public Text message;

    protected void Awake()
    {
        Instance = (T)this;
        gameObject.SetActive(false);
    }

    public void Open(string titlee, string messagee)
    {
        title.text = titlee;
        message.text = messagee;
        gameObject.SetActive(true);
    }
}
