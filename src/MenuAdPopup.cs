/*
 * Shows a menu ad picture given as a texture and opens GirlGameConfigs.menuAdClickLink on click.
 * On close, it moves from build scene 0 to Menu. It stays hidden from Awake until ShowMenuAd.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuAdPopup : MonoBehaviour
{
    public static MenuAdPopup Instance;
    public Image adImage;

    private void Awake()
    {
        Instance = this;
        gameObject.SetActive(false);
    }

    public void ShowMenuAd(Texture2D img)
    {
        // The sprite covers the whole texture, pivoted at its bottom-left corner.
        adImage.sprite = Sprite.Create(img, new Rect(0, 0, img.width, img.height), new Vector2(0, 0));
        gameObject.SetActive(true);
    }

    public void OnAdClick()
    {
        Application.OpenURL(GirlGameConfigs.menuAdClickLink);
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
        if (SceneManager.GetActiveScene().buildIndex == 0)
        {
            SceneManager.LoadScene("Menu");
        }
    }
}
