/*
 * Test sub-menu. On load it turns on KeyPreview and fills the list from the embedded resource
 * dalriDex.basicTest.txt, one item per '\n'-separated line. Enter or Right opens the test form for
 * the selected index as a modal dialog. Escape, Left or the entry at index 4 closes and disposes
 * this form. Before opening the form at index 3, it overwrites the public static fields honbun and
 * title, which start out holding the same prompt text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Reflection;

namespace dalriDex
{
	/// <summary>
	/// basicTest の概要の説明です。
	/// </summary>
	public class basicTest : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox1;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;


		public basicTest()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
        }
        private void basicTest_Load(object sender, System.EventArgs e)
        {
            KeyPreview = true;
            Assembly assm = System.Reflection.Assembly.GetExecutingAssembly();
            // If the resource name does not match, the stream is null and the StreamReader
            // constructor throws during load.
            StreamReader sr = new StreamReader(assm.GetManifestResourceStream("dalriDex.basicTest.txt"), Encoding.GetEncoding("utf-8"));
            string mes = sr.ReadToEnd();
            sr.Close();
            string[] mesmain = mes.Split('\n');
            comboBox1.Items.AddRange(mesmain);
            // Setting SelectedIndex 0 on an empty list would throw, so the count is checked first.
            if (comboBox1.Items.Count!=0) comboBox1.SelectedIndex = 0;
       
        }
        /// <summary>
        /// This field is static, so it is shared across all openings of this form. Index 3 sets it
        /// to "zenbu" and nothing here resets it, so the new value stays for the rest of the run.
        /// </summary>
        public static string honbun="الرجاء الضغط على مفتاح الإدخال لبدأ الإختبار أو مفتاح الهروب للخروج من الإختبار";
        /// <summary>
        /// Starts with the same text as honbun. Index 3 replaces it with a heading ending in a tab.
        /// </summary>
        public static string title="الرجاء الضغط على مفتاح الإدخال لبدأ الإختبار أو مفتاح الهروب للخروج من الإختبار";
        private void comboBox1_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {


            // Close raises FormClosing and Dispose frees the controls. The Return/Right check
            // below still runs, but it cannot match the same key.
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Left)
            {
                Close();
                Dispose();
            }
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Right)
            {
                // Indexes map to lines of basicTest.txt in order, so reordering that file changes
                // which form each entry opens.
                if (comboBox1.SelectedIndex == 0)
                {
                    var form = new basic3Test();
                    form.ShowDialog();
                }
                if (comboBox1.SelectedIndex == 1)
                {
                    var form = new basic4Test();
                    form.ShowDialog();
                }
                if (comboBox1.SelectedIndex == 2)
                {
                    var form = new basic2Test();
                    form.ShowDialog();
                }
                if (comboBox1.SelectedIndex == 3)
                {
                    // Both statics are assigned before basic is constructed, so the new values are
                    // already in place whenever that form reads them.
                    honbun = "zenbu";
                    title = "الإختبار الشامل لكل الحروف والأرقام والعلامات  \t ";
                    var form = new basic();
                    form.ShowDialog();
                }
                if (comboBox1.SelectedIndex == 4)
                {

                    Close();
                    Dispose();
                }
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void basicTest_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }

        private void basicTest_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
       
        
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
			this.label1.Text = "قائمة الإختبارات";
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
			// basicTest
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBox1);
			this.Text = "الإختبارات الأساسية";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.basicTest_FormClosing);
			this.Load += new System.EventHandler(this.basicTest_Load);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);

        }
        #endregion
    }
}
