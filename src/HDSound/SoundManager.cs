/*
 * Plays sound effects through one AudioSource per sound, created on first use on the manager's
 * object. Both play methods do nothing while DataManager's sound flag is off. PlayAfterFadeOutStop
 * starts a coroutine that holds the volume for playTime, ramps it down linearly over fadeOutTime
 * and then stops the source.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace HDSound
{
    public enum eSound
    {
        ButtonClick,
        Sound_EquipLevelUp,
        StageMissionGet,
        Sound_Bike,
        Sound_Wind,
    }

    // 효과음 재생. 소리마다 AudioSource 하나.
    public class SoundManager : MonoBehaviour
    {
        private static SoundManager _instance;
        private readonly Dictionary<eSound, AudioSource> m_vSourceList = new Dictionary<eSound, AudioSource>();

        public static SoundManager instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = FindObjectOfType<SoundManager>();
                    if (_instance == null)
                    {
                        var obj = new GameObject("SoundManager");
                        DontDestroyOnLoad(obj);
                        _instance = obj.AddComponent<SoundManager>();
                    }
                }
                return _instance;
            }
        }

        public AudioSource GetSource(eSound sound)
        {
            AudioSource source;
            // Sources are cached, so replaying a sound restarts the same source rather than
            // overlapping.
            if (!m_vSourceList.TryGetValue(sound, out source))
            {
                source = gameObject.AddComponent<AudioSource>();
                // 소리 파일은 없다: 1초짜리 빈 클립.
                source.clip = AudioClip.Create(sound.ToString(), 44100, 1, 44100, false);
                m_vSourceList[sound] = source;
            }
            return source;
        }

        public void SoundPlay(eSound sound)
        {
            if (!DataManager.instance.m_bSoundFlag)
                return;

            AudioSource source = GetSource(sound);
            // Resets loop and volume because a fade may have left them changed on the shared
            // source.
            source.loop = false;
            source.volume = 1;
            source.Play();
        }

        // playTime 동안 재생하고 fadeOutTime 동안 줄여서 멈춘다.
        public void PlayAfterFadeOutStop(eSound sound, bool loop, float volume, float fadeOutTime, float playTime)
        {
            if (!DataManager.instance.m_bSoundFlag)
                return;

            AudioSource source = GetSource(sound);
            source.loop = loop;
            source.volume = volume;
            source.Play();
            StartCoroutine(FadeOutStopCo(source, volume, fadeOutTime, playTime));
        }

        IEnumerator FadeOutStopCo(AudioSource source, float volume, float fadeOutTime, float playTime)
        {
            float time = 0.0f;
            while (time < playTime + fadeOutTime)
            {
                time += Time.deltaTime;
                if (time > playTime)
                {
                    // Past playTime the volume falls linearly: volume 0.8, playTime 2 and
                    // fadeOutTime 1 at time 2.5 gives 0.8 * 0.5 = 0.4. Max keeps it from going
                    // negative on the last frame.
                    source.volume = volume * System.Math.Max(0.0f, 1.0f - (time - playTime) / fadeOutTime);
                }
                yield return null;
            }
            // Stops even a looping source once the fade is over.
            source.Stop();
        }
    }
}
