/// <summary>
/// The discount popup; its Instance, hiding and Open all come from Popup.
/// </summary>
public class DiscountPopup : Popup<DiscountPopup>
{
}
