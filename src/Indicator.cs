/*
 * Lazily found or created singleton that shows or hides a scene object named IndicatorObject while
 * communication is in progress, remembering the last requested state in m_bIndicatorFlag.
 */
using UnityEngine;

/// <summary>
/// 통신중임을 사람에게 알려주는 역할함수. 그래픽 타입.
/// </summary>
public class Indicator : MonoBehaviour
{
    public GameObject MyGameObject;
    private static Indicator _instance;
    public bool  m_bIndicatorFlag;
    /// <summary>
    /// 인스턴스 체크
    /// </summary>
    public static Indicator instance
    {
        get
        {
            if (_instance == null)
            {
                // Reuses an Indicator already in the scene, and only if there is none creates a
                // new GameObject that survives scene loads.
                _instance = FindObjectOfType<Indicator>();
                if (_instance == null)
                {
                    var NewObj = new GameObject("Indicator");
					DontDestroyOnLoad (NewObj);
                    _instance = NewObj.AddComponent<Indicator>();
                }
            }

            return _instance;
        }
    }

    /// <summary>
    /// 초기화
    /// </summary>
    private void Awake()
    {
    }

    /// <summary>
    /// 프로그래스바 설정
    /// </summary>
    public void SetIndicator( bool flag  )
    {
        m_bIndicatorFlag = flag;
        if(MyGameObject == null)
        {
            // The object is cached after the first lookup, which matters because GameObject.Find
            // only returns active objects, and SetActive(false) below hides it.
            MyGameObject = GameObject.Find("IndicatorObject");
        }
		
		MyGameObject.SetActive(flag);
    }
}
