/*
 * Converts an HTML fragment to plain text, giving an empty string for null or empty input.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace AgrarWetter.Utils.Html
{
    public static class HtmlUtils
    {
        public static string RemoveHtml(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return string.Empty;
            }

            var text = Regex.Replace(html, @"<br\s*/?>|</p>", "\n", RegexOptions.IgnoreCase);
            // Must follow the newline step, which would find no br or /p tags left otherwise;
            // "a<br/>b" becomes "a\nb".
            text = Regex.Replace(text, "<[^>]*>", string.Empty);

            return WebUtility.HtmlDecode(text).Trim();
        }
    }
}
