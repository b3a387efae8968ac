/*
 * Lists the supported display languages, each tied to a CultureInfo built from its culture name.
 * Hashing follows the culture name, so it stays in step with Equals.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Ixtedex.SyveNix.Gun.Models.Localization
{
    /// <summary>
    /// A display language of the app; two languages of one culture are equal.
    /// </summary>
    public class Language
    {
        /// <summary>
        /// Settings looks up saved culture names here, so a saved name missing from this list gives
        /// null there.
        /// </summary>
        public static List<Language> LanguageSupported { get; } = new List<Language>
        {
            new Language("Français", "fr"),
            new Language("English", "en")
        };

        public Language(string displayName, string cultureName)
        {
            DisplayName = displayName;
            Value = new CultureInfo(cultureName);
        }

        public string DisplayName { get; }
        public CultureInfo Value { get; }

        public override bool Equals(object obj) => obj is Language language && language.Value.Name == Value.Name;

        public override int GetHashCode() => Value.Name.GetHashCode();
    }
}
