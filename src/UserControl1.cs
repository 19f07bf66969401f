/*
 * A blank Windows Forms user control: the constructor creates a component container, sets
 * font-based autoscaling and an 800 by 450 client size, and disposing releases that container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pelrelix.Shared
{
    public class UserControl1 : UserControl
    {
        public UserControl1()
        {
            InitializeComponent();
        }
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
        }
        #endregion
    }

}
