/*
 * Keeps a lasting sound setting under the PlayerPrefs key "Sound" and applies it through the
 * global AudioListener.volume, showing the matching icon on this object's GUITexture. Awake seeds
 * the setting once and then applies it, and clicking the icon toggles it.
 */
using UnityEngine;

public class SoundOnOff : MonoBehaviour {

    public Texture onTexture;
    public Texture OffTexture;

    /// <summary>
    /// The first-run step comes first so that fresh preferences read "On" and the game starts with
    /// sound.
    /// </summary>
    void Awake() {

        FirstTimeSoundOn();

        CheckSound();
    }

    void Update() {

        // GetMouseButtonDown is true only on the frame of the press, so each tap toggles once.
        if (transform.guiTexture.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
        {
            SwitchSound();
        }
    }


    void FirstTimeSoundOn() {

        // A missing key reads as 0, so this runs only until the marker is written.
        if (PlayerPrefs.GetInt("OneTimeSoundCheck") == 0)
        {
            Debug.Log("SoundOn");

            PlayerPrefs.SetString("Sound", "On");

            PlayerPrefs.SetInt("OneTimeSoundCheck", 1);

            AudioListener.volume = 1;
        }
    }

    void CheckSound() {

        // Any value other than "On", including a missing key, counts as off.
        if (PlayerPrefs.GetString("Sound") != "On")
        {
            AudioListener.volume = 0;

            transform.guiTexture.guiTexture.texture = OffTexture;
        }
        else
        {
            AudioListener.volume = 1;

            transform.guiTexture.guiTexture.texture = onTexture;
        }
    }


    void SwitchSound() {

        if (PlayerPrefs.GetString("Sound") != "On")
        {
            transform.guiTexture.guiTexture.texture = onTexture;
            Debug.Log("On");
            PlayerPrefs.SetString("Sound", "On");
            AudioListener.volume = 1;
        }
        else
        {
            AudioListener.volume = 0;

            transform.guiTexture.guiTexture.texture = OffTexture;

            PlayerPrefs.SetString("Sound", "Off");

            Debug.Log("Off");
        }
    }
}
