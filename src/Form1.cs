/*
 * Main menu window. On load it fills a drop-down list with the lines of the embedded resource
 * dalriDex.menu.txt and writes every app setting to the console. It keeps the "test no" setting in
 * a public static field and, when "play music" is "true", plays an embedded wav synchronously
 * before the form becomes usable. Enter or Right arrow opens the form for the selected index as a
 * modal dialog, and index 6 closes the menu, as does Escape when "exit by key" is "true". On
 * closing it deletes a file in the Personal folder and, if nvdaclient is running, speaks a short
 * phrase through it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.IO;
using System.Reflection;
using System.Configuration;
using System.Windows.Forms;
using System.Text;
using System.Threading;

namespace dalriDex
{
	/// <summary>
	/// Form1 の概要の説明です。
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox1;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			
		}
        /// <summary>
        /// This file sits in the Personal folder (Environment.SpecialFolder.Personal); this form
        /// deletes it in Form1_FormClosing if it exists.
        /// </summary>
        private string filepath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\mukouver.txt";

        public static string version = "110";
       
  
        System.Media.SoundPlayer player = null;
        private void form1_Load(object sender, System.EventArgs e)
        {
            Assembly assm = System.Reflection.Assembly.GetExecutingAssembly();
            // The resource name is the namespace plus the file name. If no resource matches,
            // GetManifestResourceStream returns null, the StreamReader constructor throws and the
            // load fails.
            StreamReader sr = new StreamReader(assm.GetManifestResourceStream("dalriDex.menu.txt"), Encoding.GetEncoding("utf-8"));
            string mes = sr.ReadToEnd();
            sr.Close();
            // Splitting on '\n' alone leaves any '\r' from CRLF line ends on each item. A trailing
            // newline adds an empty last item. The first line becomes index 0, which is the
            // numbering comboBox1_PreviewKeyDown relies on.
            string[] mesmain = mes.Split('\n');
            comboBox1.Items.AddRange(mesmain);
          // Setting SelectedIndex to 0 on an empty ComboBox would throw
          // ArgumentOutOfRangeException, hence the count check.
          if (comboBox1.Items.Count!=0) comboBox1.SelectedIndex = 0;
            var keys = ConfigurationManager.AppSettings.AllKeys;
           
            foreach (var key in keys)
            {
                // Each setting is written as "key : value".
                Console.WriteLine("{0} : {1}", key, ConfigurationManager.AppSettings[key]);
            }
            // Stored in the public static testNo so any class can read it. AppSettings returns
            // null when the key is absent.
            testNo = ConfigurationManager.AppSettings["test no"];
            // Only the exact, case-sensitive string "true" enables the sound, so "True" leaves it
            // off.
            if (ConfigurationManager.AppSettings["play music"] == "true")
            {
                //埋め込みリソースからwavファイルのストリームを取得

                System.IO.Stream st = assm.GetManifestResourceStream("dalriDex.start.wav");

                SoundPlayer simpleSound = new SoundPlayer(st);


                // PlaySync blocks the UI thread until the wav ends, so the form stays unresponsive
                // until then. The player and the stream are released right after.
                simpleSound.PlaySync();
                simpleSound.Dispose();
                st.Close();
            }
            
        }

        public static string testNo;
        private void comboBox1_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            // Escape closes the menu only when this setting is exactly "true"; otherwise Escape is
            // ignored here.
            if (ConfigurationManager.AppSettings["exit by key"] == "true")
            {
                if (e.KeyCode == Keys.Escape)
                {
                    owari();
                }
            }
            // Each index opens one form with ShowDialog, which returns only after that form
            // closes, so control comes back to this list afterward. The indexes must stay in step
            // with the line order of menu.txt.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Right)
            {
                if (comboBox1.SelectedIndex == 0)
                {
                    var form = new guideTest();
                    form.ShowDialog();
                }
                if (comboBox1.SelectedIndex == 1)
                {
                    var form = new basicTest();
                    form.ShowDialog();
                }
                if (comboBox1.SelectedIndex == 2)
                {
                    var form = new wordTest();
                    form.ShowDialog();
                }
                if (comboBox1.SelectedIndex == 3)
                {
                    var form = new numberTest();
                    form.ShowDialog();
                }
                if (comboBox1.SelectedIndex == 4)
                {
                    var form = new windowsTest();
                    form.ShowDialog();
                }
                if (comboBox1.SelectedIndex == 5)
                {
                    var form = new general();
                    form.ShowDialog();
                }
                if (comboBox1.SelectedIndex == 6)
                {
                    // The seventh entry takes the same exit path as Escape.
                    owari();
                }

            }
        }
        /// <summary>
        /// Close raises FormClosing, which runs Form1_FormClosing, and Dispose then frees the form.
        /// </summary>
        private void owari()
        {
            
            Close();
            Dispose();
        }

        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
      
        }

        private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Removes the file at filepath whenever the main form closes; if no such file exists,
            // nothing happens.
            if (File.Exists(filepath))
            {
                File.Delete(filepath);
            }
           if (nvdaclient.IsRunning())
            {
                nvdaclient.SpeakText("إلى اللقاء");
                // The one-second Sleep blocks the UI thread, leaving the spoken phrase time to
                // start before the window goes away.
                System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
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
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "القائمة الرئيسية";
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(0, 0);
			this.comboBox1.Name = "comboBox1";
            this.comboBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBox1.Size = new System.Drawing.Size(640, 480);
			this.comboBox1.TabIndex = 0;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			this.comboBox1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.comboBox1_PreviewKeyDown);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBox1);
			this.Text = "النظام التعليمي لِلَوحة المفاتيح";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new System.EventHandler(this.form1_Load);

        }
        #endregion

    }
}
