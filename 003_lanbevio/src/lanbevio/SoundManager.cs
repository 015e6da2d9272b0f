/*
 * Central audio helper reached through the static SM. It plays one-shot clips on a growing pool of
 * AudioSources on this GameObject and loads music from Resources. It also applies music volume to
 * the active scene's source: GameManager.GM.MM.AS when GameManager exists, otherwise
 * MainUIGameManager.MGM.AS. The value is kept in EncryptPrefs under "Music".
 */
using UnityEngine;
using AvoEx;

namespace lanbevio {
    public class SoundManager : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake; if several instances wake, the last one wins.
        /// </summary>
        public static SoundManager SM;
        public AudioClip ButtonClick, Alret, Info, Trigger, Pick, Jump, Lock,
           Lockoff, Get, Speed, Heal, Chat, LevelUp,
            Expup,Low,List,CountSound,GameStart,MainUIBgClip;
        // Use this for initialization
        void Awake()
        {
            SM = this;

        }
        void Start()
        {
            if (GameManager.GM)
            {
                // Restores the saved music volume, 0.5 when none is stored, onto whichever scene
                // manager is present.
                GameManager.GM.MM.AS.volume = EncryptPrefs.GetFloat("Music", 0.5f);
            }
            else
            {
                Game.MainUIGameManager.MGM.AS.volume = EncryptPrefs.GetFloat("Music", 0.5f);
            }
        }


        /// <summary>
        /// Unlike setMusicVolume, this stores m unscaled and always targets MainUIGameManager's
        /// source.
        /// </summary>
        public void MusicVolume(float m)
        {
            Game.MainUIGameManager.MGM.AS.volume = m;
            EncryptPrefs.SetFloat("Music",m);
            EncryptPrefs.Save();
        }

	public void ButtonSound(){
		PlayAudio(ButtonClick);
	}
	public void AlretSound(){
		PlayAudio(Alret);
	}
	public void InfoSound(){
		PlayAudio(Info);
	}
	public void TriggerSound(){
		PlayAudio(Trigger);
	}
	public void PickSound(){
		PlayAudio(Pick);
	}
    public void LowSound()
    {
        PlayAudio(Low);
    }
    public void ListSound()
    {
        PlayAudio(List);
    }
    public void CountSoundSound()
    {
        PlayAudio(CountSound);
    }
    public void PlayMainUiBgMusic()
    {
        PlayAudio(MainUIBgClip);
    }

    /// <summary>
    /// Integer Range excludes the upper bound, so it loads one of "Music/0" to "Music/12". The
    /// as-cast yields null if that asset is missing or not an AudioClip.
    /// </summary>
    public AudioClip getMusic()
    {
        return Resources.Load("Music/" + UnityEngine.Random.Range(0, 13)) as AudioClip;
    }

    public AudioClip getMainUIBGM()
    {
        return Resources.Load("Music/30sBGM") as AudioClip;
    }
    /// <summary>
    /// Sets the global listener volume for all audio; it is not saved here, and SoundOpen reads it
    /// back into its slider.
    /// </summary>
    public void setSoundVolume(float f)
    {
        AudioListener.volume = f;
    }
    /// <summary>
    /// Halves the slider value (1 becomes 0.5) and stores it in EncryptPrefs under "Music", the
    /// key Start reads.
    /// </summary>
    public void setMusicVolume(float f)
    {
        EncryptPrefs.SetFloat("Music", f * 0.5f);
        EncryptPrefs.Save();
        if (GameManager.GM)
        {
            GameManager.GM.MM.AS.volume = f * 0.5f;
        }
        else
        {
            Game.MainUIGameManager.MGM.AS.volume = f * 0.5f;
        }
    }

        /// <summary>
        /// Plays ac on the first idle AudioSource; if all are busy it adds one. Added sources are
        /// never removed, so the pool grows to the peak number of overlapping sounds.
        /// </summary>
        public void PlayAudio(AudioClip ac)
        {
            bool played = false;

            AudioSource[] audios = GetComponents<AudioSource>();
            for (int i = 0; i < audios.Length; i++)
            {
                if (audios[i].isPlaying == false)
                {
                    played = true;
                    PlaySource(audios[i], ac, 1);
                    break;
                }

            }
            if (!played)
            {
                AudioSource audio = gameObject.AddComponent<AudioSource>();
                audio.playOnAwake = false;
                PlaySource(audio, ac, 1);

            }
        }

        /// <summary>
        /// Volume is always 1 from PlayAudio, so clip loudness depends only on the listener volume.
        /// </summary>
        void PlaySource(AudioSource ads, AudioClip ac, float volume)
        {
            ads.playOnAwake = false;
            ads.clip = ac;
            ads.volume = volume;
            ads.Play();
        }
    }
}
