using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;

namespace dalriDex
{
	/// <summary>
	/// The timed typing test: asks items at random, judges what is typed and tells the counts when
	/// the time is up. The row, number and word tests hand over their own heading and items.
	/// </summary>
	public class basic : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The rows of the Arabic (101) keyboard, top down, keys apart by spaces; "لا" is one key
		/// that types two characters.
		/// </summary>
		public static string[] rows = {
			"ذ 1 2 3 4 5 6 7 8 9 0 - =",
			"ض ص ث ق ف غ ع ه خ ح ج د",
			"ش س ي ب ل ا ت ن م ك ط",
			"ئ ء ؤ ر لا ى ة و ز ظ" };

		private string title;
		private string[] items;
		private string item = "";
		private string typed = "";
		private int right;
		private int wrong;
		private Random random = new Random();

		/// <summary>
		/// The comprehensive test, which basicTest opens in the mode "zenbu" with its heading set: asks
		/// every key of rows 1 to 4.
		/// </summary>
		public basic() : this(basicTest.title, string.Join(" ", rows).Split(' '))
		{
		}

		protected basic(string title, string[] items)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			this.title = title;
			this.items = items;
		}

		/// <summary>
		/// A key's row and place in it, said as "الصف 3 المفتاح 1" for ش; empty for a key in no row.
		/// </summary>
		public static string position(string key)
		{
			for (int i = 0; i < rows.Length; i++)
			{
				int k = Array.IndexOf(rows[i].Split(' '), key);
				if (k >= 0) return "الصف " + (i + 1) + " المفتاح " + (k + 1);
			}
			return "";
		}

		private void basic_Load(object sender, System.EventArgs e)
		{
			// KeyPreview lets the form see the keys first.
			KeyPreview = true;
			label1.Text = title;
			if (nvdaclient.IsRunning()) nvdaclient.SpeakText(title);
			say("الرجاء الضغط على مفتاح الإدخال لبدأ الإختبار أو مفتاح الهروب للخروج من الإختبار");
		}

		private void say(string text)
		{
			label2.Text = text;
			if (nvdaclient.IsRunning())
			{
				nvdaclient.SpeakText(text);
			}
		}

		/// <summary>
		/// Shows and speaks the item asked, with its position after it when "read possion" is on.
		/// </summary>
		private void read()
		{
			if (ConfigurationManager.AppSettings["read possion"] == "true")
			{
				say((item + " " + position(item)).Trim());
			}
			else
			{
				say(item);
			}
		}

		private void basic_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
				Dispose();
			}
			// Enter starts the test, or starts it again once the time is up.
			if (e.KeyCode == Keys.Return && !timer1.Enabled)
			{
				right = 0;
				wrong = 0;
				typed = "";
				timer1.Interval = int.Parse(Form1.testNo) * 60000;
				timer1.Start();
				item = items[random.Next(items.Length)];
				read();
			}
		}

		/// <summary>
		/// Adds each typed character to what was typed and judges it once it is as long as the item:
		/// right asks the next item, wrong says so and asks the same one again.
		/// </summary>
		private void basic_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = true;
			if (!timer1.Enabled || char.IsControl(e.KeyChar)) return;
			typed = typed + e.KeyChar;
			if (typed.Length < item.Length) return;
			if (typed == item)
			{
				right++;
				item = items[random.Next(items.Length)];
			}
			else
			{
				wrong++;
				say("خطأ");
			}
			typed = "";
			read();
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			timer1.Stop();
			say("انتهى الوقت. الإجابات الصحيحة: " + right + "، الإجابات الخاطئة: " + wrong);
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
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 12);
			this.label1.TabIndex = 0;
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
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// basic
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Text = "الإختبارات الأساسية";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.basic_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.basic_KeyPress);
			this.Load += new System.EventHandler(this.basic_Load);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		}
		#endregion
	}
}
