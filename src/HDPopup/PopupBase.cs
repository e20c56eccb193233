/*
 * Base for popups that turns Unity's lifecycle messages into six hooks that subclasses must
 * supply. It keeps PopupManager's open list in step: enabling a popup registers it before
 * EnablePopup runs, and disabling removes it before DisablePopup runs.
 */
using UnityEngine;

namespace HDPopup
{
    // 팝업의 공통 부분: 엔진 메시지를 여섯 훅으로 돌려준다.
    public abstract class PopupBase : MonoBehaviour
    {
        public GameObject m_MeObject;
        public DefineEnum.PopupAnimationType m_eAppearAnimationType;

        protected abstract void InitializePopup();
        protected abstract void StartPopup();
        protected abstract void EnablePopup();
        protected abstract void DisablePopup();
        protected abstract void UpdatePopup();
        protected abstract void LateUpdatePopup();

        void Awake() { InitializePopup(); }
        void Start() { StartPopup(); }

        void OnEnable()
        {
            PopupManager.instance.OpenPopup(this);
            EnablePopup();
        }

        void OnDisable()
        {
            PopupManager.instance.RemovePopup(this);
            DisablePopup();
        }

        void Update() { UpdatePopup(); }
        void LateUpdate() { LateUpdatePopup(); }

        public void SetAppearAnimationType(DefineEnum.PopupAnimationType type)
        {
            m_eAppearAnimationType = type;
        }

        public void ClosePopup()
        {
            // Closing only deactivates m_MeObject; if that is this object or a parent, OnDisable
            // then unregisters the popup.
            m_MeObject.SetActive(false);
        }
    }
}
