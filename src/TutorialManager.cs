/*
 * Provides one TutorialManager, found in the scene or else created and kept across scene loads,
 * which builds each step's tutorial at run time. For a step it stores the step in DataManager,
 * creates arrow children and a label under a new object, marks one arrow active, sets the
 * localized text and saves. endTutorial clears the flag and calls Bomb on the latest tutorial
 * object.
 */
using UnityEngine;

// 튜토리얼: 단계마다 튜토리얼 오브젝트를 만들어 보여준다.
public class TutorialManager : MonoBehaviour
{
    private static TutorialManager _instance;

    public bool TutorialFlag;
    public TutorialObject m_NowTutorialObject;

    public static TutorialManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<TutorialManager>();
                if (_instance == null)
                {
                    var obj = new GameObject("TutorialManager");
                    DontDestroyOnLoad(obj);
                    _instance = obj.AddComponent<TutorialManager>();
                }
            }
            return _instance;
        }
    }

    // 단계 nStep의 화살표(nStep % 8)와 글("TutorialText" + nStep).
    public void startTutorial(int nStep)
    {
        TutorialFlag = true;
        DataManager.instance.m_nTutorialProgress = nStep;

        var obj = new GameObject("TutorialObject");
        // The object stays inactive while its children and components are added, so the
        // TutorialObject's Awake and OnEnable run only at SetActive(true), after Arrow and
        // TutorialLabel are set.
        obj.SetActive(false);
        obj.transform.parent = transform;
        TutorialObject tutorial = obj.AddComponent<TutorialObject>();
        tutorial.m_nIndex = nStep;
        tutorial.Arrow = new GameObject[tutorial.arrowActive.Length];
        for (int i = 0; i < tutorial.Arrow.Length; i++)
        {
            tutorial.Arrow[i] = new GameObject("Arrow" + i);
            tutorial.Arrow[i].transform.parent = obj.transform;
        }
        tutorial.arrowActive[nStep % tutorial.arrowActive.Length] = true;
        var label = new GameObject("TutorialLabel");
        label.transform.parent = obj.transform;
        tutorial.TutorialLabel = label.AddComponent<UILabel>();
        obj.SetActive(true);

        tutorial.LabelSetting(HDTextLanguage.TextManager.instance.GetText("TutorialText" + nStep));
        m_NowTutorialObject = tutorial;
        DataManager.instance.SaveDataFile();
    }

    public void endTutorial()
    {
        TutorialFlag = false;
        if (m_NowTutorialObject != null)
        {
            m_NowTutorialObject.Bomb();
        }
    }
}
