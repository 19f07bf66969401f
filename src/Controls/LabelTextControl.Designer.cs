using System.Drawing;
using System.Windows.Forms;

namespace Pelrelix.Shared.Controls
{
    partial class LabelTextControl
    {
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tableLayoutPanel;
        private PictureBox pictureBoxIcon;
        private Label labelTitle;
        private TextBox textBoxContent;
        private Label labelDescription;
        private ToolTip toolTip;


        private int _iconSize = 16;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel = new TableLayoutPanel();
            pictureBoxIcon = new PictureBox();
            labelTitle = new Label();
            textBoxContent = new TextBox();
            labelDescription = new Label();
            tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxIcon).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 4;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.Controls.Add(pictureBoxIcon, 0, 0);
            tableLayoutPanel.Controls.Add(labelTitle, 1, 0);
            tableLayoutPanel.Controls.Add(textBoxContent, 2, 0);
            tableLayoutPanel.Controls.Add(labelDescription, 3, 0);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Margin = new Padding(0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 1;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Size = new Size(400, 28);
            tableLayoutPanel.TabIndex = 0;
            // 
            // pictureBoxIcon
            // 
            pictureBoxIcon.Anchor = AnchorStyles.Left;
            pictureBoxIcon.Location = new Point(0, 0);
            pictureBoxIcon.Margin = new Padding(0, 0, 4, 0);
            pictureBoxIcon.Name = "pictureBoxIcon";
            pictureBoxIcon.Size = new Size(24, 28);
            pictureBoxIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxIcon.TabIndex = 0;
            pictureBoxIcon.TabStop = false;
            pictureBoxIcon.Visible = false;
            // 
            // labelTitle
            // 
            labelTitle.AutoSize = true;
            labelTitle.Dock = DockStyle.Fill;
            labelTitle.Location = new Point(28, 0);
            labelTitle.Margin = new Padding(0, 0, 6, 0);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(29, 28);
            labelTitle.TabIndex = 1;
            labelTitle.Text = "Title";
            labelTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBoxContent
            // 
            textBoxContent.Dock = DockStyle.Fill;
            textBoxContent.Location = new Point(63, 3);
            textBoxContent.Margin = new Padding(0, 3, 0, 3);
            textBoxContent.Name = "textBoxContent";
            textBoxContent.Size = new Size(292, 21);
            textBoxContent.TabIndex = 0;
            // 
            // labelDescription
            // 
            labelDescription.AutoSize = true;
            labelDescription.Dock = DockStyle.Fill;
            labelDescription.Location = new Point(361, 0);
            labelDescription.Margin = new Padding(6, 0, 0, 0);
            labelDescription.Name = "labelDescription";
            labelDescription.Size = new Size(39, 28);
            labelDescription.TabIndex = 2;
            labelDescription.Text = "(설명)";
            labelDescription.TextAlign = ContentAlignment.MiddleLeft;
            labelDescription.Visible = false;
            // 
            // LabelTextControl
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(tableLayoutPanel);
            Name = "LabelTextControl";
            Size = new Size(400, 28);
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxIcon).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
