using UnityEngine;

/// <summary>
/// Voice chat for Lua: record, send and play voice messages. The voice SDK lives on the Android
/// activity; each call goes to its method of the same name.
/// </summary>
public class VoiceControl : MonoBehaviour
{
    private static AndroidJavaObjectProxy GetMainActivity()
    {
        return AndroidUtil.Current();
    }

    public static void SetIsRecord(bool isRecord)
    {
        GetMainActivity().Call("SetIsRecord", isRecord);
    }

    public static void LoginSpeak(int roleId)
    {
        GetMainActivity().Call("LoginSpeak", roleId);
    }

    public static void StartTalk(int channel)
    {
        GetMainActivity().Call("StartTalk", channel);
    }

    public static void CancelVoice()
    {
        GetMainActivity().Call("CancelVoice");
    }

    public static void DownloadAndSpeak(string url, float musicVolume, float soundVolume, float voiceVolume)
    {
        GetMainActivity().Call("DownloadAndSpeak", url, musicVolume, soundVolume, voiceVolume);
    }

    public static void StopSpeak()
    {
        GetMainActivity().Call("StopSpeak");
    }

    public static int GetVoicePower()
    {
        return GetMainActivity().Call<int>("GetVoicePower");
    }

    public static void PlayUrl(string url)
    {
        GetMainActivity().Call("PlayUrl", url);
    }

    public static void SaveCurSystemVolume(float musicVolume, float soundVolume)
    {
        GetMainActivity().Call("SaveCurSystemVolume", musicVolume, soundVolume);
    }

    public static void AllAudioReset()
    {
        GetMainActivity().Call("AllAudioReset");
    }
}
