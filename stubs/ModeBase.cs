// Stand-in for the host program's language-string lookup (LangStrResource), which can't be had.
using System.Windows;

namespace LangStrResource
{
    public static class ModeBase
    {
        /// <summary>
        /// The localized text for a resource key: the string resource of that key in the running
        /// application's resources, else the fallback text the caller passes.
        /// </summary>
        public static string GetLangStrEx(string defaultText, string key)
        {
            return Application.Current?.TryFindResource(key) as string ?? defaultText;
        }
    }
}
