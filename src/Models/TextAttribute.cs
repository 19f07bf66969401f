/*
 * Pairs a localization key with the fallback text for a parameter's name, unit, description or
 * option, and the text is used when the key yields nothing.
 */
namespace Pelrelix.Shared.Models
{
    public class TextAttribute
    {
        /// <summary>
        /// Default text for label, description, option if LocalizeKey is empty value or not found from resource dictionary.
        /// </summary>
        public string Text { get; set; } = null!;

        /// <summary>
        /// Resource key(Name) for I18n (Localization). If this field is empty value, It will not display text about translated and not load from resource dictionary.
        /// </summary>
        public string Key { get; set; } = null!;
    }
}
