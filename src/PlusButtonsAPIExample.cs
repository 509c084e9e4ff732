using UnityEngine;

public class PlusButtonsAPIExample : MonoBehaviour
{
    public static PlusButtonsAPIExample mee;

    private void Awake()
    {
        mee = this;
    }

    public void CreatePlusButtons(string packageId)
    {
        GirlGameConfigs.jarclass("createPlusButtons", "market://details?id=" + packageId);
    }

    public void HideButtons()
    {
        GirlGameConfigs.jarclass("hidePlusButtons", string.Empty);
    }

    public void ShoweButtons()
    {
        GirlGameConfigs.jarclass("showPlusButtons", string.Empty);
    }
}
