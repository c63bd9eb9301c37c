/// <summary>
/// One day's slot of the seven-day sign-in (SignInView.signItem): its "ImgSelected" child marks
/// the day that can be claimed, its "Mask" child the days already claimed.
/// </summary>
public class ItemSignInWidget : AbstractWidget
{
}
