/*
 * Resolves TextAttribute keys through the ResourceManager extensions under the ko UI culture and
 * checks each fallback step in turn, plus IsKeyExists.
 */
using System.Globalization;
using System.Resources;
using System.Threading;
using Pelrelix.Shared.Extensions;
using Pelrelix.Shared.Models;
using Xunit;

namespace Pelrelix.Shared.Tests
{
    public class ResourceManagerExtensionTests
    {
        private static readonly ResourceManager Strings =
            new ResourceManager("Pelrelix.Shared.Tests.Strings", typeof(ResourceManagerExtensionTests).Assembly);

        private static TextAttribute Attr(string key, string text) => new TextAttribute { Key = key, Text = text };

        [Fact]
        public void ResolvesThroughCultureThenInvariantThenTextThenDefault()
        {
            var culture = Thread.CurrentThread.CurrentUICulture;
            // The UI culture belongs to the thread, so it is restored in finally to keep later
            // tests on this thread off ko.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko");
            try
            {
                Assert.Equal("속도", Strings.GetString(Attr("Speed", "spd")));
                // Torque has no ko entry, so the neutral resource value is used.
                Assert.Equal("Torque", Strings.GetString(Attr("Torque", "trq")));
                Assert.Equal("trq", Strings.GetString(Attr("Missing", "trq")));
                // A blank key is not looked up, and the Text is returned.
                Assert.Equal("trq", Strings.GetString(Attr(" ", "trq")));
                Assert.Equal("none", Strings.GetString(Attr("Missing", ""), "none"));
                // A null manager returns the default rather than throwing.
                Assert.Equal("none", ((ResourceManager?)null).GetString(Attr("Speed", "spd"), "none"));

                Assert.True(Strings.IsKeyExists("Speed"));
                Assert.False(Strings.IsKeyExists("Missing"));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
