/*
 * Drives LabelTextControl through its public properties and checks the child controls it builds,
 * found by name. The title, description and icon show or hide with their values. The icon size
 * follows the row height. ContentReadOnly switches the content box between an editable look and a
 * flat one.
 */
using System.Drawing;
using System.Windows.Forms;
using Pelrelix.Shared.Controls;
using Xunit;

namespace Pelrelix.Shared.Tests
{
    public class LabelTextControlTests
    {
        /// <summary>
        /// Searches nested children too and takes the first match, so a name with no match throws
        /// on the empty array.
        /// </summary>
        private static Control Part(LabelTextControl control, string name) => control.Controls.Find(name, true)[0];

        [Fact]
        public void ShowsEveryPartThatIsSetAndHidesBlankOrNullOnes()
        {
            using var form = new Form();
            var control = new LabelTextControl();
            form.Controls.Add(control);
            // The form is shown because Visible reads false for any child whose parent is not
            // shown, which would make the visibility checks meaningless.
            form.Show();

            control.Title = "Speed";
            control.Content = "1200";
            control.Description = "rpm";
            control.Icon = new Bitmap(16, 16);
            control.ContentTextAlign = HorizontalAlignment.Right;
            control.ToolTipText = "Motor speed";

            Assert.Equal("Speed", Part(control, "labelTitle").Text);
            Assert.Equal("1200", Part(control, "textBoxContent").Text);
            Assert.Equal(HorizontalAlignment.Right, ((TextBox)Part(control, "textBoxContent")).TextAlign);
            Assert.True(Part(control, "labelTitle").Visible);
            Assert.True(Part(control, "labelDescription").Visible);
            Assert.True(Part(control, "pictureBoxIcon").Visible);
            Assert.Equal("Motor speed", control.ToolTipText);

            // A title of only spaces counts as blank, as do an empty description and a null icon.
            control.Title = " ";
            control.Description = "";
            control.Icon = null;

            Assert.False(Part(control, "labelTitle").Visible);
            Assert.False(Part(control, "labelDescription").Visible);
            Assert.False(Part(control, "pictureBoxIcon").Visible);
        }

        [Fact]
        public void IconSizeIsClampedToTheRowHeightAndShrinksWithIt()
        {
            var control = new LabelTextControl { Height = 28 };
            var icon = Part(control, "pictureBoxIcon");

            // 40 is capped at the height of 28 and the picture box follows it, while 4 is raised
            // to the floor of 8.
            control.IconSize = 40;
            Assert.Equal(28, control.IconSize);
            Assert.Equal(new Size(28, 28), icon.Size);
            control.IconSize = 4;
            Assert.Equal(8, control.IconSize);

            control.IconSize = 24;
            // Lowering the height to 20 pulls the icon down with it, and raising the height again
            // does not bring back 24.
            control.Height = 20;
            Assert.Equal(20, control.IconSize);
            control.Height = 28;
            Assert.Equal(20, control.IconSize);

            // A height of 5 is below the floor of 8, so the floor wins.
            control.Height = 5;
            control.IconSize = 16;
            Assert.Equal(8, control.IconSize);
        }

        [Fact]
        public void ContentReadOnlySwitchesBetweenFlatAndEditableLooks()
        {
            var control = new LabelTextControl();
            var box = (TextBox)Part(control, "textBoxContent");

            control.ContentReadOnly = false;
            Assert.True(box.Enabled);
            Assert.Equal(BorderStyle.FixedSingle, box.BorderStyle);

            control.ContentReadOnly = true;
            Assert.True(box.ReadOnly);
            Assert.False(box.Enabled);
            Assert.False(box.TabStop);
            Assert.Equal(BorderStyle.None, box.BorderStyle);
        }
    }
}
