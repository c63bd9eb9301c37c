using UnityEngine;

/// <summary>
/// The avatar chooser in the avatar drawer: a tap on an avatar makes it the player's, and
/// delupdate tells the screen to show it.
/// </summary>
public class DrawerAvatar : MonoBehaviour
{
    public ImageButtonWidget btnClose;
    public ImageButtonWidget[] btnAvatars;
    public UIEventListener.VoidDelegate delupdate;

    void Start()
    {
        if (null == btnAvatars)
        {
            return;
        }
        for (int i = 0; i < btnAvatars.Length; i++)
        {
            btnAvatars[i].SetDelegate(SelectAvatar);
        }
    }

    /// <summary>
    /// Avatars are numbered from 1, as their sprites "Avatar_1" on.
    /// </summary>
    private void SelectAvatar(GameObject button)
    {
        GameSettings.AvatarIndex = System.Array.IndexOf(btnAvatars, button.GetComponent<ImageButtonWidget>()) + 1;
        if (delupdate != null)
        {
            delupdate(button);
        }
    }
}
