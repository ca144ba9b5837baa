/*
 * Declares an empty Windows Forms window with a 366 by 217 client area and font-based scaling.
 * Dispose releases the component container only when disposing and when the container is non-null.
 */
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

namespace ObleDex
{
    public class TestEmptyVisual : Form
    {
        private System.ComponentModel.IContainer components = null;

        public TestEmptyVisual()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TestEmptyVisual
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 217);
            this.Name = "TestEmptyVisual";
            this.Text = "TestEmptyVisual";
            this.ResumeLayout(false);
        }
    }
}
