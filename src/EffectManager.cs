/*
 * Shows short-lived effects and keeps one GameObject per effect type, reusing it on each play, so
 * a new play of a type moves the existing object rather than adding another. PlayEffect places it
 * under the manager at a world position, and UIEffect places it under a given parent at a local
 * position. Both then run a coroutine that shows it for EffectTime seconds. The end time for each
 * object is shared between coroutines, so replays extend the display.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// 이펙트: 종류마다 오브젝트 하나를 잠깐 보여준다.
public class EffectManager : MonoBehaviour
{
    private static EffectManager _instance;
    private readonly Dictionary<DefineEnum.EffectType, GameObject> m_vEffectList = new Dictionary<DefineEnum.EffectType, GameObject>();
    private readonly Dictionary<GameObject, float> m_vEffectEndTime = new Dictionary<GameObject, float>();

    public float EffectTime = 1.0f;

    /// <summary>
    /// Finds an existing manager in the scene or creates one that survives scene loads.
    /// </summary>
    public static EffectManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<EffectManager>();
                if (_instance == null)
                {
                    var obj = new GameObject("EffectManager");
                    DontDestroyOnLoad(obj);
                    _instance = obj.AddComponent<EffectManager>();
                }
            }
            return _instance;
        }
    }

    GameObject GetEffect(DefineEnum.EffectType eType, Transform parent)
    {
        GameObject effect;
        // A cached effect that has been destroyed compares equal to null in Unity and is
        // recreated.
        if (!m_vEffectList.TryGetValue(eType, out effect) || effect == null)
        {
            effect = new GameObject(eType.ToString());
            m_vEffectList[eType] = effect;
        }
        effect.SetActive(false);
        effect.transform.parent = parent;
        return effect;
    }

    public void PlayEffect(DefineEnum.EffectType eType, Vector3 position)
    {
        GameObject effect = GetEffect(eType, transform);
        effect.transform.position = position;
        StartCoroutine(ShowEffectCo(effect));
    }

    public void UIEffect(DefineEnum.EffectType eType, Transform parent, Vector3 localPosition)
    {
        GameObject effect = GetEffect(eType, parent);
        effect.transform.localPosition = localPosition;
        StartCoroutine(ShowEffectCo(effect));
    }

    // 다시 재생되면 그때부터 EffectTime 동안 보인다.
    IEnumerator ShowEffectCo(GameObject effect)
    {
        effect.SetActive(true);
        m_vEffectEndTime[effect] = Time.time + EffectTime;
        while (Time.time < m_vEffectEndTime[effect])
        {
            yield return null;
        }
        effect.SetActive(false);
    }
}
