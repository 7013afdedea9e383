/*
 * Forwards slider values unchanged to exposed AudioMixer parameters, MusicSetting on the music
 * mixer and SoundSetting on the sound mixer.
 */
using UnityEngine;
using UnityEngine.Audio;

public class SettingMenu : MonoBehaviour
{
    public AudioMixer theMusicSetting;
    public AudioMixer theSoundSetting;

    public void SetMusicVolume(float Musicvolume)
    {
        theMusicSetting.SetFloat("MusicSetting", Musicvolume);
    }

    public void SetSoundVolume(float SoundVolume)
    {
        theSoundSetting.SetFloat("SoundSetting", SoundVolume);
    }

    }
