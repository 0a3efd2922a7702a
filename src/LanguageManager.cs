/*
 * Looks up a localized context-menu string by resource name, using the German resource set for the
 * de-DE culture and the English set otherwise.
 */
using System.Globalization;

namespace ImageToaster
{
    internal static class LanguageManager
    {
        internal static string GetString( string name )
        {
            // Lowercasing makes the match case-insensitive; any other culture, even neutral "de"
            // or "de-AT", falls through to English.
            switch ( CultureInfo.CurrentCulture.Name.ToLowerInvariant() )
            {
                case "de-de":
                    return ContextMenuStrings_DE.ResourceManager.GetString( name );
                default:
                    return ContextMenuStrings_EN.ResourceManager.GetString( name );
            }
        }
    }
}
