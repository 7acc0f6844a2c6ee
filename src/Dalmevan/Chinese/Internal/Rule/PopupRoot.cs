/*
 * Holds the last awakened instance in a static so callers can show a message in its text field.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Dalmevan.Chinese.Internal.Rule {
    public class PopupRoot : MonoBehaviour {
        public Text TxtMsg;

        public static PopupRoot Instance { get; private set; }

        private void Awake()
        {
            Instance = this;
        }

        public void ShowMsg(string msg)
        {
            TxtMsg.text = msg;
        }
    }
}
