/*
 * Loops background music on GameMain's background audio source and remembers the per-track volume.
 * A global volume change arrives through the callback registered in the constructor and rescales
 * the playing track. Playing a clip stops the source before starting it again at normal pitch.
 */
using UnityEngine;

namespace Game
{
    public class BackgroundAudioManager : Singleton<BackgroundAudioManager>
    {
        private AudioClip m_PlayClip = null;

        private static GameMain.ChangeVolumeFun fc;

        private int m_CurAudioID = -1;
        private float m_CurVolume = 1.0f;
        public BackgroundAudioManager()
        {
            // GameMain.singleton must already exist when this is constructed. The handler sets the
            // source volume to the stored track volume times the new global volume, so 0.8 times
            // 0.5 gives 0.4.
            GameMain.singleton.AddChangeVolumeEvent(delegate(float old, float _new)
            {
                singleton.soundSource.volume = singleton.m_CurVolume * _new;
            });
        }

        private AudioSource soundSource
        {
            get { return GameMain.singleton.backgroundAudioSource; }
        }

        public void PlaySound(int resid)
        {
            if (resid == -1)
                return;
            if (!GameMain.singleton.soundOpen)
                return;
        }
        public void PlaySound(AudioClip audio, float fVolume)
        {
            if (!GameMain.singleton.soundOpen)
                return;

            soundSource.clip = audio;
            // Kept so the volume-change handler can recompute the volume for this track.
            m_CurVolume = fVolume;
            soundSource.loop = true;
            soundSource.volume = GameMain.singleton.soundVolume * fVolume;
            if (!GameMain.singleton.soundOpen)
                return;
            
            StopSound();

            soundSource.pitch = 1.0f;
            soundSource.Play();
        }

        public void StopSound()
        {
            if (null != soundSource)
            {
                soundSource.Stop();
            }
            m_CurAudioID = -1;
        }
        /// <summary>
        /// Resumes the clip already assigned to the source without changing the clip or its volume.
        /// </summary>
        public void PlaySound()
        {
            if (!GameMain.singleton.soundOpen)
                return;
            if (null != soundSource)
            {
                soundSource.Play();
            }
        }
    }
}
