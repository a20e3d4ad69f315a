/*
 * Plays splash sound effects and stops UI audio through the AudioManager found in the scene at
 * Start; each public method relies on Start having run.
 */
using UnityEngine;

public class SplashScreen : MonoBehaviour
{
    AudioManager AudioMgr;
    public AudioClip RockingChairClip, BubbleClip;
    // Use this for initialization
    void Start()
    {
        AudioMgr = FindObjectOfType(typeof(AudioManager)) as AudioManager;
    }

    public void PlayBubbleClip()
    {
        AudioMgr.PlayUiClip(BubbleClip);
    }
    public void PlayHorseClip()
    {
        AudioMgr.PlayUiClip(RockingChairClip);
    }

    public void StopBg()
    {
        AudioMgr.UiAudio.Stop();
    }
}
