/*
 * Shows a settings dialog that copies three "true"/"false" flags and a test number from the
 * executable's appSettings into three check boxes and a combo box when it loads. OK writes the
 * controls back to the config file and updates Form1.testNo, then closes. Escape closes without
 * saving, and Enter moves focus between controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;
using System.Media;
using System.Threading;

namespace dalriDex
{
    public class general : Form
    {
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private Button OKButton;
        private Button cancelButton;
        private Label label1;
        private ComboBox comboBox1;
        SoundPlayer player = null;
        private IContainer components = null;

        public general()
        {
            InitializeComponent();
            player = new SoundPlayer();
        }
        /// <summary>
        /// Escape closes and disposes without saving. Enter without Ctrl moves focus to the next
        /// control, and Shift+Enter moves it back.
        /// </summary>
        private void general_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                Dispose();
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (e.Control == false) this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }
        /// <summary>
        /// Marks carriage returns as handled so that Enter, already used for moving focus in
        /// general_KeyDown, goes no further.
        /// </summary>
        private void general_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        private void general_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form's key handlers run before the focused control receives the
            // key.
            KeyPreview = true;
            KeyPress += new KeyPressEventHandler(general_KeyPress);
            // A box is ticked only when its setting is exactly "true". A missing key or any other
            // value leaves it unticked.
            if (ConfigurationManager.AppSettings["exit by key"] == "true") checkBox1.Checked = true;
            if (ConfigurationManager.AppSettings["play music"] == "true") checkBox2.Checked = true;
            if (ConfigurationManager.AppSettings["read possion"] == "true") checkBox3.Checked = true;
            
            for (int i = 0; i < 15; i++)
            {
                comboBox1.Items.Add(i + 1);
            }
            // Form1.testNo must parse to a number from 1 to 15. For example, "3" selects index 2,
            // which shows 3.
            int testno = int.Parse(Form1.testNo);
            if (comboBox1.Items.Count>0)comboBox1.SelectedIndex = testno - 1;
        }
        private void OKButton_Click(object sender, EventArgs e)
        {
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (checkBox1.Checked == true)
            {
                config.AppSettings.Settings["exit by key"].Value = "true";
            }
            else
            {
                config.AppSettings.Settings["exit by key"].Value = "false";
            }
            if (checkBox2.Checked == true)
            {
                config.AppSettings.Settings["play music"].Value = "true";
            }
            else
            {
                config.AppSettings.Settings["play music"].Value = "false";
            }
            if (checkBox3.Checked == true)
            {
                config.AppSettings.Settings["read possion"].Value = "true";
            }
            else
            {
                config.AppSettings.Settings["read possion"].Value = "false";
            }
            
            // Index 2 becomes 3, matching the load mapping. All four keys must already exist in
            // the config file, or the indexer returns no setting to assign.
            int number = comboBox1.SelectedIndex + 1;
            config.AppSettings.Settings["test no"].Value = number.ToString();
            config.Save();
            // Reloads the cached section so later AppSettings reads return the values just saved.
            ConfigurationManager.RefreshSection("appSettings");
            Form1.testNo = number.ToString();
            if (nvdaclient.IsRunning())
            {
                nvdaclient.SpeakText("تم حفظ البيانات بنجاح");
                // Holds the dialog open for 1.3 seconds before closing.
                Thread.Sleep(1300);
            }
            Close();
            Dispose();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
            Dispose();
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
            this.components = new Container();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.OKButton = new Button();
            this.cancelButton = new Button();
            this.label1 = new Label();
            this.comboBox1 = new ComboBox();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(18, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(66, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "الرجاء إختيار الزمن الخاص بإجراء الإختبارات";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new Font("Calibri", 12F, FontStyle.Bold);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(0, 0);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBox1.Size = new Size(640, 480);
            this.comboBox1.TabIndex = 3;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(10, 40);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(273, 16);
            this.checkBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "الخروج من البرنامج باستخدام مفتاح الهروب";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(10, 40);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(273, 16);
            this.checkBox2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "تشغيل الموسيقى عند بداية البرنامج";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new Point(10, 40);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(273, 16);
            this.checkBox3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.checkBox3.TabIndex = 2;
            this.checkBox3.Text = "قراءة مواقع الحروف عند الإختبار الأساسي";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // OKButton
            // 
            this.OKButton.Location = new Point(183, 259);
            this.OKButton.Name = "OKButton";
            this.OKButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.OKButton.TabIndex = 4;
            this.OKButton.Text = "موافق";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new EventHandler(this.OKButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(349, 259);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "إلغاء";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
            // 
            // general
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Text = "الإعدادات";
            this.Load += new EventHandler(this.general_Load);
            this.KeyDown += new KeyEventHandler(this.general_KeyDown);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
