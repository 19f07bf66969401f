/*
 * Builds a single-row field from an optional icon, a title label, a text box and an optional
 * description, laid out by the designer code. Properties write straight through to those child
 * controls. Setting Title or Description to blank text, or Icon to null, hides the matching part.
 * ContentReadOnly switches the box between an editable look and a flat, disabled read-only look.
 * Resizing re-clamps the icon to the row height.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pelrelix.Shared.Controls
{
    public partial class LabelTextControl : UserControl
    {
        public LabelTextControl()
        {
            InitializeComponent();
            // The designer code declares toolTip but never creates it, so it is created here;
            // without it, reading or setting ToolTipText would throw NullReferenceException.
            // It goes into components so that Dispose releases it with the control.
            this.components = new Container();
            this.toolTip = new ToolTip(this.components);
        }

        [Browsable(true)]
        public Image? Icon
        {
            get => this.pictureBoxIcon.Image;
            // The icon shows only while an image is set.
            set { this.pictureBoxIcon.Image = value; this.pictureBoxIcon.Visible = value != null; }
        }

        /// <summary>
        /// Icon(PictureBox) 크기를 지정(정사각형). 기본 16x16.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(16)]
        public int IconSize
        {
            get => _iconSize;
            set
            {
                // The size is clamped to between 8 and the control's height, and 8 wins when the
                // height is smaller. Example: at height 28, a value of 40 gives 28 and a value of
                // 4 gives 8; at height 5, a value of 16 gives 8.
                var maxByRow = System.Math.Max(8, this.Height); // row 높이 기준
                _iconSize = System.Math.Max(8, System.Math.Min(value, maxByRow));
                ApplyIconSize();
            }
        }

        [Browsable(true)]
        public string Title
        {
            get => labelTitle.Text;
            set { labelTitle.Text = value; labelTitle.Visible = !string.IsNullOrWhiteSpace(value); }
        }

        [Browsable(true)]
        public string Content
        {
            get => this.textBoxContent.Text;
            set => this.textBoxContent.Text = value;
        }

        [Browsable(true)]
        public bool ContentReadOnly
        {
            get => this.textBoxContent.ReadOnly;
            set
            {
                this.textBoxContent.ReadOnly = value;
                this.textBoxContent.Enabled = !value;

                if (value)
                {
                    this.textBoxContent.BorderStyle = BorderStyle.None;
                    // The back colour is copied only at this moment, so a later change to this
                    // control's BackColor does not reach the box.
                    this.textBoxContent.BackColor = this.BackColor;
                    this.textBoxContent.TabStop = false;
                    this.textBoxContent.Cursor = Cursors.Default;
                    this.textBoxContent.ShortcutsEnabled = true;
                    // Removing first keeps one handler each when read-only is set more than once,
                    // so switching back to editable removes them all.
                    this.textBoxContent.GotFocus -= TextBox_ReadOnly_GotFocus;
                    this.textBoxContent.MouseDown -= TextBox_ReadOnly_MouseDown;
                    this.textBoxContent.GotFocus += TextBox_ReadOnly_GotFocus;
                    this.textBoxContent.MouseDown += TextBox_ReadOnly_MouseDown;
                }
                else
                {
                    this.textBoxContent.BorderStyle = BorderStyle.FixedSingle;
                    this.textBoxContent.BackColor = SystemColors.Window;
                    this.textBoxContent.TabStop = true;
                    this.textBoxContent.Cursor = Cursors.IBeam;
                    // Removing a handler that was never added does nothing, so switching to
                    // editable first does not throw.
                    this.textBoxContent.GotFocus -= TextBox_ReadOnly_GotFocus;
                    this.textBoxContent.MouseDown -= TextBox_ReadOnly_MouseDown;
                }
            }
        }

        [Browsable(true)]
        public HorizontalAlignment ContentTextAlign
        {
            get => this.textBoxContent.TextAlign;
            set => this.textBoxContent.TextAlign = value;
        }

        [Browsable(true)]
        public string Description
        {
            get => labelDescription.Text;
            set { labelDescription.Text = value; labelDescription.Visible = !string.IsNullOrWhiteSpace(value); }
        }

        [Browsable(true)]
        public string ToolTipText
        {
            // The getter reads the tip from the text box only, while the setter gives all four
            // parts the same text.
            get => toolTip.GetToolTip(textBoxContent);
            set
            {
                toolTip.SetToolTip(textBoxContent, value);
                toolTip.SetToolTip(labelTitle, value);
                toolTip.SetToolTip(labelDescription, value);
                toolTip.SetToolTip(pictureBoxIcon, value);
            }
        }

        private void ApplyIconSize()
        {
            pictureBoxIcon.MinimumSize = new Size(_iconSize, _iconSize);
            pictureBoxIcon.Size = new Size(_iconSize, _iconSize);
        }

        private void TextBox_ReadOnly_GotFocus(object? sender, System.EventArgs e)
        {
            // Focus moves forward through tab stops, including nested controls and wrapping at the
            // end, so the read-only box does not keep focus.
            this.SelectNextControl(this.textBoxContent, true, true, true, true);
        }

        private void TextBox_ReadOnly_MouseDown(object? sender, MouseEventArgs e)
        {
            // A click on the read-only box puts focus on this control instead.
            this.Focus();
        }

        /// <summary>
        /// The clamp is rerun with the stored size, which was itself clamped, so shrinking the row
        /// shrinks the icon but growing it back does not restore the larger value. Example:
        /// IconSize 24 at height 28 becomes 20 when the height drops to 20 and stays 20 when it
        /// returns to 28.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            // 행 높이가 바뀌면 아이콘 크기도 자동으로 맞춰질 수 있게:
            IconSize = _iconSize; // 내부 클램프 적용 재평가
        }
    }
}
