using UnityEngine;
using UnityEngine.UI;

public class SharePopup : MonoBehaviour
{
    public static SharePopup Instance;
    public Text title;
    public Text message;

    private void Awake()
    {
        Instance = this;
        gameObject.SetActive(false);
    }

    public void Open(string titlee, string messagee)
    {
        title.text = titlee;
        message.text = messagee;
        gameObject.SetActive(true);
    }
}
