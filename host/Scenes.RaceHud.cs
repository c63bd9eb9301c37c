using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// The race screen and the race's sounds, three root objects of each track's scene: the
    /// screen (RaceUI_NGUI), the sound player (SoundController) and the scene's sounds
    /// (RaceResource).
    /// </summary>
    public static SceneRoot[] RaceHudRoots()
    {
        return new[] {
            new SceneRoot("RaceUI", "Untagged", typeof(RaceUI_NGUI)) { Setup = RaceHud },
            new SceneRoot("SoundController", "Untagged", typeof(SoundController)) { Setup = RaceSounds },
            new SceneRoot("RaceResource", "Untagged", typeof(RaceResource)) { Setup = RaceResourceParts },
        };
    }

    /// <summary>
    /// The race screen: its control buttons carry sprites and are GameButton's six buttons; the
    /// count-down shows its seconds in a label; the pause button answers a tap, and the practice
    /// track's tutorial hides it (GameButton.needHide), so no pause lifts a lesson's hold.
    /// </summary>
    private static void RaceHud(GameObject root)
    {
        RaceUI_NGUI ui = root.GetComponent<RaceUI_NGUI>();
        RaceUI_ButtonX[] buttons = { ui.btnTurnLeft, ui.btnTurnRight, ui.btnBrakeLeft, ui.btnBrakeRight, ui.btnNitroLeft, ui.btnNitroRight };
        for (int i = 0; i < buttons.Length; i++)
        {
            ui.gameButton.btn[i] = buttons[i].gameObject;
            ui.gameButton.btn_Sprite[i] = buttons[i].gameObject.AddComponent<UISprite>();
        }
        ui.gameButton.needHide = new[] { ui.btnPause };
        ui.btnPause.AddComponent<UISprite>();
        // The count's label sits in its panel.
        ui.labelCountTime.transform.parent = ui.countTimePanel.transform;
    }

    /// <summary>The sound player has a clip for each of its sound types.</summary>
    private static void RaceSounds(GameObject root)
    {
        SoundController sound = root.GetComponent<SoundController>();
        sound.raceSounds = new AudioClip[(int)SoundController.SoundType.AUDIO_COUNT];
        for (int i = 0; i < sound.raceSounds.Length; i++)
        {
            sound.raceSounds[i] = new AudioClip();
        }
    }

    /// <summary>The scene's sounds: no music clip and no surrounding loops are written.</summary>
    private static void RaceResourceParts(GameObject root)
    {
        root.GetComponent<RaceResource>().envSounds = new AudioSource[0];
    }
}
