/*
 * Tracks which popups are open, builds text popups at run time, and closes them all on request.
 * PopupBase adds and removes itself here as it is enabled and disabled, so the list follows active
 * state.
 */
using System.Collections.Generic;
using UnityEngine;

namespace HDPopup
{
    // 열려 있는 팝업을 관리하고 메시지 팝업을 만든다.
    public class PopupManager : MonoBehaviour
    {
        private static PopupManager _instance;
        public List<PopupBase> m_vOpenPopupList = new List<PopupBase>();

        public static PopupManager instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = FindObjectOfType<PopupManager>();
                    if (_instance == null)
                    {
                        var obj = new GameObject("PopupManager");
                        DontDestroyOnLoad(obj);
                        _instance = obj.AddComponent<PopupManager>();
                    }
                }
                return _instance;
            }
        }

        public void OpenPopup(PopupBase popup)
        {
            // Guarded so a popup enabled twice is listed once.
            if (!m_vOpenPopupList.Contains(popup))
                m_vOpenPopupList.Add(popup);
        }

        public void RemovePopup(PopupBase popup)
        {
            m_vOpenPopupList.Remove(popup);
        }

        // 텍스트 팝업 프리팹과 같은 모양으로 만들어 띄운다. flag가 true면 취소 버튼도 보인다.
        public TextPopup CreateTextPopup(string text, bool flag, DefineEnum.PopupAddType addType)
        {
            var obj = new GameObject("TextPopup");
            // Creating it inactive holds back Awake and OnEnable of added components until
            // SetActive(true), so the labels and text are set before those run.
            obj.SetActive(false);
            obj.transform.parent = transform;
            var popup = obj.AddComponent<TextPopup>();
            popup.TextLabel = CreateLabel(obj, "TextLabel");
            popup.OKLabel = CreateLabel(obj, "OKLabel");
            popup.CancelLabel = CreateLabel(obj, "CancelLabel");
            // Only the cancel label is toggled; the OK label always shows.
            popup.CancelLabel.gameObject.SetActive(flag);
            popup.TextLabel.text = text;
            obj.SetActive(true);
            return popup;
        }

        private static UILabel CreateLabel(GameObject parent, string name)
        {
            var obj = new GameObject(name);
            obj.transform.parent = parent.transform;
            return obj.AddComponent<UILabel>();
        }

        public void CloseAllPopup()
        {
            // Iterates a copy because each close can remove the popup from the list through
            // OnDisable.
            foreach (PopupBase popup in m_vOpenPopupList.ToArray())
            {
                popup.ClosePopup();
            }
        }
    }
}
