/// <summary>
/// The rate popup; its Instance, hiding and Open all come from Popup.
/// </summary>
public class RatePopup : Popup<RatePopup>
{
}
