/*
 * Exposes scene objects for touch blocking and the indicator background; instance only searches
 * the scene, so it is null when none exists.
 */
using UnityEngine;

// 씬의 공용 오브젝트: 터치 막기와 인디케이터 배경.
public class HDSceneManager : MonoBehaviour
{
    private static HDSceneManager _instance;

    public GameObject TouchBlockingObject;
    public GameObject IndicatorBackground;

    public static HDSceneManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<HDSceneManager>();
            }
            return _instance;
        }
    }
}
