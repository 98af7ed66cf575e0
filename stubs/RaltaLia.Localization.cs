// Stand-in for the maker's RaltaLia.Localization library, which cannot be had.
// Its resources are the maker's and src/ reads no localized string, so there is nothing to load.
namespace RaltaLia.Localization
{
    public static class LVLanguage
    {
        /// <summary>
        /// Sets up the resource manager of the localized strings.
        /// </summary>
        public static void InitializeResourceManager()
        {
        }
    }
}
