/*
 * Accepts 17 digits then a digit or X of either case, with nothing after.
 */
using System.Text.RegularExpressions;

namespace Dalmevan.Chinese.Internal.Rule {
    public static class AuthHelper {
        public static bool CheckIDCard(string idCode)
        {
            return Regex.IsMatch(idCode, @"^[0-9]{17}[0-9Xx]\z");
        }
    }
}
