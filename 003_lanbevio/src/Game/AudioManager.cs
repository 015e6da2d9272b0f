/*
 * Plays one-shot sound effects through the UI audio source owned by GameMain. A resource id is
 * loaded as a clip from the Sound resource folder and played at the global sound volume. StopAudio
 * halts that source and drops the held clip.
 */
using UnityEngine;

namespace Game 
{
    public class AudioManager : Singleton<AudioManager>
    {
        public AudioSource m_AudioSource;    // 音频播放器

        private AudioClip m_PlayClip;

        /// <summary>
        /// -1 means no effect is current, and StopAudio resets the field to it.
        /// </summary>
        private int m_CurAudioID = -1;

        public void PlayAudio(int resid)
        {
            // -1 is treated as no sound, matching the reset value of m_CurAudioID.
            if (resid == -1)
                return;
            if (!GameMain.singleton.audioOpen)
                return;
            m_CurAudioID = resid;
            // Example: id 12 loads the Resources path Sound/12.
            m_PlayClip = Resources.Load<AudioClip>("Sound/" + resid);
            PlayAudio(m_PlayClip, 1f);
        }
        private void PlayAudio(AudioClip audio, float fVolume)
        {
            if (!GameMain.singleton.audioOpen)
            {
                return;
            }
            if (null != audioSource)
            {
                // The effective volume is the global sound volume times fVolume, so a global
                // volume of 0.5 with 1 here plays at 0.5. PlayOneShot lets effects overlap without
                // replacing the source's clip.
                audioSource.PlayOneShot(audio,GameMain.singleton.soundVolume * fVolume);   
            }
        }

        private AudioSource audioSource
        {
            get {
                // Returns null when GameMain does not exist, so callers skip playback instead of
                // throwing.
                if (GameMain.singleton != null)
                    return GameMain.singleton.uiAudioSource;
                else
                    return null;
            }
        }

        private ResourceSet.ResourceInfo resInfo = null;
        public void StopAudio()
        {
            if (null != audioSource)
            {
                audioSource.Stop();
            }
            Release();
            m_CurAudioID = -1;
        }

        private void Release()
        {
            m_PlayClip = null;
            if (resInfo != null)
            {
                if (ResourceMgr.singleton != null)
                    ResourceMgr.singleton.DeleteResource(resInfo);
                resInfo = null;
            }
        }
    }
}
