/*
 * Shows a lesson form whose heading and body come from static fields of windowsTest. They are read
 * at Load, so they must be set before the form is shown. Both are also spoken through the screen
 * reader client, heading first and then the body. Escape or Backspace, pressed with no modifier,
 * closes and disposes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace dalriDex
{
	/// <summary>
	/// The Windows shortcut lesson: shows and speaks the heading and text that windowsTest set in its
	/// statics just before opening it.
	/// </summary>
	public class windows : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RichTextBox maintext;
		private System.ComponentModel.Container components = null;

		public windows()
		{
			InitializeComponent();
		}

        private void windows_Load(object sender, System.EventArgs e)
        {
            label1.Text = windowsTest.title;
            // maintext is a rich text box with word wrap off, so long lines of the body are not
            // wrapped.
            maintext.Text = windowsTest.honbun;
            if (nvdaclient.IsRunning())
            {
                nvdaclient.SpeakText(windowsTest.title);
                nvdaclient.SpeakText(windowsTest.honbun);
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape or Backspace with no modifiers closes the lesson, as in system.cs.
            if (ModifierKeys == Keys.None && (keyData == Keys.Escape || keyData == Keys.Back))
            {
                Close();
                Dispose();
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.maintext = new System.Windows.Forms.RichTextBox();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 12);
			this.label1.TabIndex = 0;
			// 
			// maintext
			// 
			this.maintext.Location = new System.Drawing.Point(20, 47);
			this.maintext.Multiline = true;
			this.maintext.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.maintext.WordWrap = false;
			this.maintext.Name = "maintext";
			this.maintext.Size = new System.Drawing.Size(602, 421);
			this.maintext.TabIndex = 2;
			this.maintext.Text = "";
			// 
			// windows
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.maintext);
			this.Text = "إختصارات النظام";
			this.Load += new System.EventHandler(this.windows_Load);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        }
        #endregion
    }
}
