/*
 * Plays short sound effects through a pool of AudioSource components on this object and keeps the
 * music volume in EncryptPrefs. Each named sound method hands its clip to PlayAudio, which reuses
 * the first idle source and adds a new one only when all are busy. The pool therefore grows to the
 * largest number of overlapping sounds and never shrinks.
 */
using UnityEngine;
using lanbevio;

public class SoundManager : MonoBehaviour
{
    public static SoundManager SM;

    public AudioClip ButtonClick;
    public AudioClip Alret;
    public AudioClip Info;
    public AudioClip Trigger;
    public AudioClip Pick;
    public AudioClip Jump;
    public AudioClip Lock;
    public AudioClip Lockoff;
    public AudioClip Get;
    public AudioClip Speed;
    public AudioClip Heal;
    public AudioClip Chat;
    public AudioClip LevelUp;
    public AudioClip Expup;
    public AudioClip Low;
    public AudioClip List;
    public AudioClip CountSound;
    public AudioClip GameStart;

    public AudioClip[] Music;

    void Start()
    {
        SM = this;
        // The music volume is read from EncryptPrefs "Music" with a default of 0.5, the key
        // MusicVolume and setMusicVolume write.
        GameManager.GM.MM.AS.volume = AvoEx.EncryptPrefs.GetFloat("Music", 0.5f);
    }

    /// <summary>
    /// Applies the volume at once and stores it unchanged, so the next Start restores the same
    /// value.
    /// </summary>
    public void MusicVolume(float m)
    {
        GameManager.GM.MM.AS.volume = m;
        AvoEx.EncryptPrefs.SetFloat("Music", m);
        AvoEx.EncryptPrefs.Save();
    }

    //音の作成
    public void ButtonSound()
    {
        PlayAudio(ButtonClick);
    }

    public void AlretSound()
    {
        PlayAudio(Alret);
    }

    public void InfoSound()
    {
        PlayAudio(Info);
    }

    public void TriggerSound()
    {
        PlayAudio(Trigger);
    }

    public void PickSound()
    {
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

    public AudioClip getMusic()
    {
        // The upper bound of the integer Random.Range is exclusive, so any index of Music can be
        // picked; the array needs at least one clip.
        return Music[Random.Range(0, Music.Length)];
    }

    public void setSoundVolume(float f)
    {
        // Sets the global listener volume, which scales every source, music included; this value
        // is not saved.
        AudioListener.volume = f;
    }

    //BGMボリューム設定
    public void setMusicVolume(float f)
    {
        // Stores half the given value without changing the volume now playing; 1.0, for example,
        // is stored as 0.5, which Start applies on the next launch.
        AvoEx.EncryptPrefs.SetFloat("Music", f * 0.5f);
        AvoEx.EncryptPrefs.Save();
    }

    //音再生
    public void PlayAudio(AudioClip ac)
    {
        //フラグ
        bool isUse = false;

        //再生されていないコンポーネントを一つ選ぶ
        AudioSource[] ads = GetComponents<AudioSource>();
        for (int i = 0; i < ads.Length; i++)
        {
            //コンポーネントが再生中なら何もしない
            if (!ads[i].isPlaying)
            {
                isUse = true;

                //パラメータを設定する
                PlaySource(ads[i], ac, 1.0f);
                break;
            }
        }

        //全てのコンポーネントが再生中なら
        if (!isUse)
        {
            //新しくコンポーネントを追加する
            AudioSource newAds = gameObject.AddComponent<AudioSource>();

            //パラメータを設定する
            newAds.playOnAwake = false;
            PlaySource(newAds, ac, 1.0f);
        }
    }

    //音再生のパラメータを設定する関数
    void PlaySource(AudioSource ads, AudioClip ac, float volume)
    {
        ads.playOnAwake = false;
        ads.clip = ac;
        ads.volume = volume;
        ads.Play();
    }
}
