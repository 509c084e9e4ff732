/// <summary>
/// The share popup; its Instance, hiding and Open all come from Popup.
/// </summary>
public class SharePopup : Popup<SharePopup>
{
}
