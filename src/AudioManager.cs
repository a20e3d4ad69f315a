/*
 * Drives three audio sources found on the main camera (background music, UI sounds and in-game
 * effects) and keeps the two volume sliders, the saved preferences and the source volumes in step.
 * Awake binds the sources and Start loads the saved volumes into the sliders, and only after that
 * do slider callbacks save and apply changes. Effects play at half the effects slider value and
 * music at 0.3 of the music slider value.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioManager : MonoBehaviour {

    private AudioSource[] GameAudios;
    private AudioSource BgAudio;
    public AudioSource UiAudio;
    private AudioSource InGameAudio;

    public Slider AudioSlider;
    public Slider MusicSlider;

    float AudioVolume;
    float MusicVolume;

    /// <summary>
    /// False until GetVolumes has run, so slider change events fired while the sliders are set from
    /// saved values are ignored rather than saved.
    /// </summary>
    bool CanVary;

    void OnEnable()
    {
        
    }
	// Use this for initialization
	void Awake ()
    {
        GetAudioSources();
        CanVary = false;
    }

    void Start()
    {
        GetVolumes();
    }
	// Update is called once per frame
	void Update () {

	}

    void GetAudioSources()
    {
        // The order of AudioSource components on the main camera sets their roles: index 0 is
        // music, 1 is UI, 2 is in-game, and fewer than three components makes this throw.
        GameAudios = Camera.main.GetComponents<AudioSource>();

        BgAudio = GameAudios[0];
        UiAudio = GameAudios[1];
        InGameAudio = GameAudios[2];
    }

    public void GetVolumes()
    {
        AudioVolume = PlayerPrefs.GetFloat("Audio");
        MusicVolume = PlayerPrefs.GetFloat("Music");

        // Only a volume that was never saved gets the default; a saved 0 stays 0.
        if (!PlayerPrefs.HasKey("Audio"))
        {
            AudioVolume = 0.5f;
        }

        // Same rule for music: never saved becomes 0.2.
        if (!PlayerPrefs.HasKey("Music"))
        {
            MusicVolume = 0.2f;
        }

        AudioSlider.value = AudioVolume;
        MusicSlider.value = MusicVolume;
        // For example, the defaults 0.5 and 0.2 give an effects volume of 0.25 and a music volume
        // of 0.06.
        InGameAudio.volume = AudioVolume * 0.5f;
        BgAudio.volume = MusicVolume * 0.3f;

        print("Audio :" + AudioSlider.value + "Music :" + MusicSlider.value);

        CanVary = true;
    }

    public void PlayBg(AudioClip clip)
    {
        print("clip :" + clip);
        BgAudio.clip = clip;
        BgAudio.loop = true;
        BgAudio.Play();
    }

    /// <summary>
    /// UI clips play at whatever volume UiAudio already has, since no slider changes it.
    /// </summary>
    public void PlayUiClip(AudioClip Clip) {
        UiAudio.clip = Clip;
        UiAudio.loop = false;
        UiAudio.Play ();
    }

    public void PlayInGameClip(AudioClip Clip)
    {
        InGameAudio.clip = Clip;
        InGameAudio.loop = false;
        InGameAudio.Play();
    }

    public void AdjustAudioVolume(float AudioValue)
    {
        if (CanVary)
        {
            print("111111111111111111111 :" + AudioValue);
            AudioVolume = AudioValue;
            PlayerPrefs.SetFloat("Audio", AudioValue);
            print("Audio :" + PlayerPrefs.GetFloat("Audio") + "Music :" + PlayerPrefs.GetFloat("Music"));

            InGameAudio.volume = AudioValue * 0.5f;
        }
    }

    public void AdjustMusicVolume(float MusicValue)
    {
        if (CanVary)
        {
            print("22222222222222222222222222 :" + MusicValue);
            MusicVolume = MusicValue;
            PlayerPrefs.SetFloat("Music", MusicValue);
            print("Audio :" + PlayerPrefs.GetFloat("Audio") + "Music :" + PlayerPrefs.GetFloat("Music"));

            BgAudio.volume = MusicValue * 0.3f;
        }
    }

    void OnDisable()
    {
        print("Audio :" + PlayerPrefs.GetFloat("Audio") + "Music :" + PlayerPrefs.GetFloat("Music"));
    }
}
