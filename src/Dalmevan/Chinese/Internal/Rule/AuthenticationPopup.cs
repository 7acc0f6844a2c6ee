/*
 * Shows a Unity popup that collects a name and an ID number, checks them locally, and sends them
 * to RuleManager for authentication. The popup starts hidden, so callers must call Show. On
 * success the result callback hides the popup, records the ID and starts the rule checks again.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Dalmevan.Chinese.Internal.Rule {
    public class AuthenticationPopup : MonoBehaviour {
        public InputField InputName;
        public InputField InputId;
        public Button BtnAccept;
        
        private string name;
        private string idCode;
        
        public static AuthenticationPopup Instance { get; private set; }
        
        private void Awake()
        {
            // Each Awake overwrites Instance, so the most recently awakened popup is the one
            // reached through it.
            Instance = this;
            this.Hide();
        }

        private void Start()
        {
            // Validation stops at the first failing check and shows a message, so only input that
            // passes both checks reaches RuleManager.
            BtnAccept.onClick.AddListener(() =>
            {
                name = InputName.text;
                idCode = InputId.text;

                if (string.IsNullOrEmpty(name))
                {
                    PopupRoot.Instance.ShowMsg("姓名不能为空！");
                    return;
                }

                if(!AuthHelper.CheckIDCard(idCode))
                {
                    PopupRoot.Instance.ShowMsg("身份证格式不正确！");
                    return;
                }
                
                MonoSingleton<RuleManager>.Instance.DoAuthentication(name, idCode, OnAuthenticationResult);
            });
        }
        
        public void Show()
        {
            this.gameObject.SetActive(true);

        }

        public void Hide()
        {
            this.gameObject.SetActive(false);
        }

        private void OnAuthenticationResult(bool isSuccess)
        {
            if (isSuccess)
            {
                this.Hide();
                
                // Uses the idCode stored by the most recent accept click.
                MonoSingleton<RuleManager>.Instance.FinishAuthentication(idCode);
                
                //下一个弹窗
                MonoSingleton<RuleManager>.Instance.CheckRules(null);
            }
            else
            {
                PopupRoot.Instance.ShowMsg("验证失败，请检查您的信息是否正确！");
            }
        }
    }
}
