/*
 * Checks that UserControl1 is an empty control with an 800 by 450 client area.
 */
using System.Drawing;
using Xunit;

namespace Pelrelix.Shared.Tests
{
    public class UserControl1Tests
    {
        [Fact]
        public void IsABlank800By450Control()
        {
            using var control = new UserControl1();

            Assert.Equal(new Size(800, 450), control.ClientSize);
            Assert.Empty(control.Controls);
        }
    }
}
