/*
 * Shows a full-window drop-down list whose entries come from an embedded UTF-8 text resource, and
 * opens a modal form for the chosen entry when Enter or Right arrow is pressed. For indices 0
 * through 5 it reads a matching embedded text resource into the shared static honbun and sets the
 * static title, then shows a windows dialog. Index 6 shows a system dialog, and index 7 closes
 * this form, as Escape or Left arrow also do.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Reflection;
using System.IO;
using System.Text;
namespace dalriDex {
public class windowsTest : Form
{
	/// <summary>
	/// Public and static, so it is shared by every instance and overwritten on each selection from
	/// 0 to 5.
	/// </summary>
	public static string honbun = "الرجاء الضغط على مفتاح الإدخال لبدأ الإختبار أو مفتاح الهروب للخروج من الإختبار";
	Assembly myAssembly = Assembly.GetExecutingAssembly();
	public static string title = "الرجاء الضغط على مفتاح الإدخال لبدأ الإختبار أو مفتاح الهروب للخروج من الإختبار";

	public windowsTest()
	{
        InitializeComponent();
	}

	private void windowsTest_Load(object sender, EventArgs e)
	{
StreamReader reader; string str; string[] file;

	// Lets the form see key events before its controls do.
	KeyPreview = true;
	reader = new System.IO.StreamReader(myAssembly.GetManifestResourceStream("dalriDex.windowsTest.txt"), System.Text.Encoding.GetEncoding("utf-8"));
	str = reader.ReadToEnd();
	reader.Close();
	// Splitting only on '\n' leaves a trailing '\r' on each line of a CRLF file and adds an empty
	// last item after a final newline. The order of the lines fixes the indices checked in
	// comboBox1_PreviewKeyDown.
	file = str.Split('\n');
	comboBox1.Items.AddRange(file);
	// Selects the first entry so that Enter works without first moving through the list.
	if (comboBox1.Items.Count != 0) comboBox1.SelectedIndex = 0;

	}

	private void comboBox1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
	{
StreamReader reader; windows win; system sy; 

		// There is no return here, but the keys tested below are different, so one key press never
		// matches both branches.
		if ((e.KeyCode == Keys.Escape) || (e.KeyCode == Keys.Left))
		{
			this.Close();
			this.Dispose();
		}

		if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Right))
		{
		if (comboBox1.SelectedIndex == 0) { 
		// The title and the resource text are stored before the dialog is created and shown.
		title = "تعرف على إختصارات النظام ذات المفتاح الواحد ";
		reader = new System.IO.StreamReader(myAssembly.GetManifestResourceStream("dalriDex.win-one.txt"), System.Text.Encoding.GetEncoding("utf-8"));
		honbun = reader.ReadToEnd();
		reader.Close();
		// ShowDialog blocks until the dialog closes, and the dialog is then disposed.
		win = new windows(); win.ShowDialog(); win.Dispose(); }

		if (comboBox1.SelectedIndex == 1) {
		title = "تعرف على إختصارات مفتاح التحكم ";
		reader = new System.IO.StreamReader(myAssembly.GetManifestResourceStream("dalriDex.win-con.txt"), System.Text.Encoding.GetEncoding("utf-8"));
		honbun = reader.ReadToEnd();
		reader.Close();
		win = new windows(); win.ShowDialog(); win.Dispose(); }

		if (comboBox1.SelectedIndex == 2) {
		title = "تعرف على إختصارات مفتاح القائمة ";
		reader = new System.IO.StreamReader(myAssembly.GetManifestResourceStream("dalriDex.win-alt.txt"), System.Text.Encoding.GetEncoding("utf-8"));
		honbun = reader.ReadToEnd();
		reader.Close();
		win = new windows(); win.ShowDialog(); win.Dispose(); }	

		if (comboBox1.SelectedIndex == 3) {
		title = "تعرف على إختصارات مفتاح العالي ";
		reader = new System.IO.StreamReader(myAssembly.GetManifestResourceStream("dalriDex.win-shift.txt"), System.Text.Encoding.GetEncoding("utf-8"));
		honbun = reader.ReadToEnd();
		reader.Close();
		win = new windows(); win.ShowDialog(); win.Dispose(); }

		if (comboBox1.SelectedIndex == 4) {
		title = "تعرف على إختصارات مفتاح القوائم ";
		reader = new System.IO.StreamReader(myAssembly.GetManifestResourceStream("dalriDex.win-win.txt"), System.Text.Encoding.GetEncoding("utf-8"));
		honbun = reader.ReadToEnd();
		reader.Close();
		win = new windows(); win.ShowDialog(); win.Dispose(); }

		if (comboBox1.SelectedIndex == 5) {
		title = "تعرف على إختصارات مشغل الموسيقى ";
		reader = new System.IO.StreamReader(myAssembly.GetManifestResourceStream("dalriDex.win-media.txt"), System.Text.Encoding.GetEncoding("utf-8"));
		honbun = reader.ReadToEnd();
		reader.Close();
		win = new windows(); win.ShowDialog(); win.Dispose(); }	

		// Entry 6 reads no resource and opens a system form.
		if (comboBox1.SelectedIndex == 6) {
		sy = new system(); sy.ShowDialog(); sy.Dispose(); }
		// Entry 7 works as an exit item, the same as Escape.
		if (comboBox1.SelectedIndex == 7) {
		this.Close();
		this.Dispose(); }

		}
	}

	private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
	{
	}

	private void windowsTest_KeyDown(object sender, KeyEventArgs e)
	{
	}

	private void windowsTest_FormClosing(object sender, FormClosingEventArgs e)

	{
	}

	 protected override void Dispose(bool disposing)
	{
	    if (disposing && (components != null)) {
	        components.Dispose();
	    }
	    base.Dispose(disposing);
	}

	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.ComboBox comboBox1;
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// The combo box fills the 640x480 client area and is anchored on all four sides, so it resizes
	/// with the form. DropDownList allows choosing an entry but not typing one.
	/// </summary>
	private void InitializeComponent()
	{
        this.components = new System.ComponentModel.Container();
        this.label1 = new System.Windows.Forms.Label();
        this.comboBox1 = new System.Windows.Forms.ComboBox();
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(18, 23);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(66, 12);
        this.label1.TabIndex = 0;
        this.label1.Text = "select a menu";
        this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
        this.comboBox1.FormattingEnabled = true;
        this.comboBox1.Location = new System.Drawing.Point(0, 0);
        this.comboBox1.Name = "comboBox1";
        this.comboBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.comboBox1.Size = new System.Drawing.Size(640, 480);
        this.comboBox1.TabIndex = 0;
        this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
        this.comboBox1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.comboBox1_PreviewKeyDown);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(640, 480);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.comboBox1);
        this.Text = "الإختبارات الأساسية";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.windowsTest_FormClosing);
        this.Load += new System.EventHandler(this.windowsTest_Load);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.ResumeLayout(false);
	}
}
}
