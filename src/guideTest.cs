/*
 * Shows a keyboard guide form. Each printable character typed is put on the lower label and, when
 * the screen reader client reports running, spoken, followed by its row and key position from
 * basic.position. Escape closes and disposes the form. Keys reach the form's own handlers because
 * Load turns on KeyPreview.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dalriDex
{
	/// <summary>
	/// The keyboard guide: each typed character is shown and spoken with its position.
	/// </summary>
	public class guideTest : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.ComponentModel.Container components = null;

		public guideTest()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		private void guideTest_Load(object sender, System.EventArgs e)
		{
			// KeyPreview lets the form see the keys first.
			KeyPreview = true;
			say("الرجاء الضغط على أي مفتاح لسماعه ومعرفة مكانه أو مفتاح الهروب للخروج");
		}

		private void say(string text)
		{
			label2.Text = text;
			if (nvdaclient.IsRunning())
			{
				nvdaclient.SpeakText(text);
			}
		}

		private void guideTest_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
				Dispose();
			}
		}

		private void guideTest_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = true;
			if (!char.IsControl(e.KeyChar))
			{
				// Trim drops the trailing space when position returns empty, so a character found
				// in no row, such as a Latin letter, is said alone.
				say((e.KeyChar + " " + basic.position(e.KeyChar.ToString())).Trim());
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "دليل لوحة المفاتيح";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(18, 60);
			this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(600, 400);
			this.label2.TabIndex = 1;
			// 
			// guideTest
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Text = "دليل لوحة المفاتيح";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.guideTest_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.guideTest_KeyPress);
			this.Load += new System.EventHandler(this.guideTest_Load);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		}
		#endregion
	}
}
