/*
 * Resolves a TextAttribute to display text through a ResourceManager by trying the key in the
 * current UI culture, then in the invariant culture, then the attribute's own Text, and finally
 * the caller's default.
 */
using Pelrelix.Shared.Models;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Threading;

namespace Pelrelix.Shared.Extensions
{
    public static class ResourceManagerExtension
    {
        /// <summary>
        /// The lookup uses the current UI culture, and a missing resource yields null and counts as
        /// absent.
        /// </summary>
        public static bool IsKeyExists(this ResourceManager resourceManager, string name)
        {
            return resourceManager.GetString(name) != null;
        }

        public static string GetString(this ResourceManager? resourceManager, TextAttribute? attr, string? defaultString = null)
        {
            string? result = null;
            if (resourceManager != null && attr != null)
            {
                if (string.IsNullOrWhiteSpace(attr.Key) == false)
                {
                    result = resourceManager.GetString(attr.Key, Thread.CurrentThread.CurrentUICulture);
                    if (string.IsNullOrEmpty(result))
                    {
                        result = resourceManager.GetString(attr.Key, CultureInfo.InvariantCulture);
                    }
                }

                // An empty resource string counts as missing, and so does a blank key, so Text is
                // used instead. A null manager or attribute goes straight to defaultString, and
                // the result can still be null when every step is empty.
                if (string.IsNullOrEmpty(result))
                {
                    result = attr.Text; 
                }
            }

            if (string.IsNullOrEmpty(result))
            {
                result = defaultString;
            }

            return result;
        }
    }
}
