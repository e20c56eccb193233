/*
 * Tutorial pop-up with eight toggleable arrows and a text label. Bomb starts a ten-second
 * countdown in Update that ends by deactivating and destroying the object, while Delete destroys
 * it at once.
 */
using UnityEngine;

public class TutorialObject : MonoBehaviour
{

    public GameObject[] Arrow;
    public UILabel TutorialLabel;
    public int m_nIndex;

    // 각각의 화살표 활성화/비활성화.
    public bool[] arrowActive = new bool[8];

    float DeleteTime = 0.0f;
    bool bDeleteFlag = false;
    void Awake()
    {
        ArrowActiveSetting();
        HDTextLanguage.TextManager.instance.SetFont(TutorialLabel);

    }



    // 화살표 활성화 설정.
    public void ArrowActiveSetting()
    {

        // Arrow and arrowActive each need at least eight entries, or this loop throws.
        for (int i = 0; i < 8; ++i)
        {
            if (arrowActive[i] == true)
                Arrow[i].SetActive(true);
            else
                Arrow[i].SetActive(false);
        }
    }

    // 레이블 설정.
    public void LabelSetting(string labelText)
    {
        TutorialLabel.text = labelText;
    }

    // 클릭했을때 터짐.
    public void Bomb()
    {
        // On an inactive object the countdown never starts, and Update would not run anyway.
        if (gameObject.activeSelf == true)
            bDeleteFlag = true;
    }

    // 강제 파괴.
    public void Delete()
    {
        if (gameObject != null) Destroy(gameObject);
    }

    void Update()
    {
        // 10초 후 강제 비활성화.
        if (bDeleteFlag == true)
        {
            DeleteTime += Time.deltaTime;

            if (DeleteTime > 10.0f)
            {
                // Deactivating hides the object at once, since Destroy only takes effect at frame
                // end.
                gameObject.SetActive(false);

                if (gameObject != null)
                    Destroy(gameObject);
            }

        }

    }
}
