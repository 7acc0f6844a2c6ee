/*
 * Sends name and ID checks to the real-name service; DoAuthentication stores nothing, so until
 * FinishAuthentication records an ID, CheckRules shows the popup instead of running its callback.
 */
using System;

namespace Dalmevan.Chinese.Internal.Rule {
    public class RuleManager : MonoSingleton<RuleManager> {
        private string authenticatedId;

        public void DoAuthentication(string name, string idCode, Action<bool> onResult)
        {
            RealNameService.Check(name, idCode, onResult);
        }

        public void FinishAuthentication(string idCode)
        {
            authenticatedId = idCode;
        }

        public void CheckRules(Action onPassed)
        {
            if (authenticatedId == null)
            {
                AuthenticationPopup.Instance.Show();
                return;
            }
            onPassed?.Invoke();
        }
    }
}
