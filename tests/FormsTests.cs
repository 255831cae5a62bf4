/*
 * Exercises the menus and typing forms end to end with xUnit. Each test shows a menu form, picks
 * an entry, and lets Open catch the modal dialog that Enter brings up, where characters and keys
 * are fed in by reflection and the labels are read back. The timer is never waited on: TimeUp
 * raises its tick directly. Changes saved through the general form carry over to later reads of
 * the settings, which the settings and read possion tests rely on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dalriDex;
using Xunit;

// The forms are driven as the program joins them: menus open their forms with ShowDialog, keys are
// raised through the controls' own events, and a form is read by the names of its controls.
public class FormsTests
{
	public FormsTests()
	{
		// xUnit builds a new instance for each test, so every test starts with a length of "5",
		// which basic turns into a timer interval of 5 * 60000 = 300000 ms.
		Form1.testNo = "5";
	}

	/// <summary>
	/// Calls a non-public instance method by name with one argument, which is how the protected
	/// On... raisers and ProcessDialogKey are reached; a wrong name makes GetMethod return null and
	/// the call fail.
	/// </summary>
	static void Raise(object target, string method, object e)
	{
		target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { e });
	}

	/// <summary>
	/// Shows the form first so its Load handler has run before the entry is chosen.
	/// </summary>
	static ComboBox Menu(Form form, int index)
	{
		form.Show();
		ComboBox combo = (ComboBox)form.Controls["comboBox1"];
		combo.SelectedIndex = index;
		return combo;
	}

	// Presses Enter on a menu entry and runs act on the dialog it opens, then closes that dialog.
	static void Open(ComboBox combo, Action<Form> act)
	{
		Form owner = combo.FindForm();
		EventHandler idle = null;
		idle = (s, e) =>
		{
			// The dialog is the latest open modal form other than the menu; until ShowDialog has
			// shown it there is none, and the handler waits for a later idle.
			Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != owner && f.Modal);
			if (dialog == null) return;
			// Unhooked before act runs, so a later idle cannot run act a second time.
			Application.Idle -= idle;
			try { act(dialog); }
			finally { if (!dialog.IsDisposed) dialog.Close(); }
		};
		Application.Idle += idle;
		// Enter makes the menu call ShowDialog, which blocks; the idle handler runs inside that
		// modal loop, so Open returns only after act has finished and the dialog is closed.
		Raise(combo, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Return));
	}

	static void Key(Form form, Keys key)
	{
		Raise(form, "OnKeyDown", new KeyEventArgs(key));
	}

	static void Type(Form form, string text)
	{
		// Each character goes through the KeyPress handler alone, so the two-character key "لا"
		// needs two presses before basic judges it.
		foreach (char c in text) Raise(form, "OnKeyPress", new KeyPressEventArgs(c));
	}

	static string Shown(Form form)
	{
		// label2 is where say writes, so this reads the last prompt, verdict or result.
		return form.Controls["label2"].Text;
	}

	static void TimeUp(Form form)
	{
		// The timer field is private to basic, so it is looked up on basic rather than on the
		// form's subclass; the tick stops the timer and puts the counts on label2.
		object timer = typeof(basic).GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		Raise(timer, "OnTick", EventArgs.Empty);
	}

	static void ReadPossion(bool on)
	{
		// checkBox3 is taken as the setting that basic's read checks.
		general settings = new general();
		settings.Show();
		((CheckBox)settings.Controls["checkBox3"]).Checked = on;
		((Button)settings.Controls["OKButton"]).PerformClick();
	}

	[Fact]
	public void MainMenuLoadsItsEntriesAndExitClosesIt()
	{
		// Cleared so the check after Menu shows that loading the main menu sets it to "5" again.
		Form1.testNo = null;
		Form1 main = new Form1();
		ComboBox combo = Menu(main, 0);
		Assert.Equal(7, combo.Items.Count);
		Assert.Equal("5", Form1.testNo);
		// Entry 6, the last of the seven, ends the program: Enter on it disposes the main form.
		combo.SelectedIndex = 6;
		Raise(combo, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Return));
		Assert.True(main.IsDisposed);
	}

	[Fact]
	public void WindowsLessonOpensWithItsTextAndEscapeReturnsToTheMenu()
	{
		windowsTest menu = new windowsTest();
		ComboBox combo = Menu(menu, 1);
		string title = null, text = null;
		bool closed = false;
		Open(combo, lesson =>
		{
			title = lesson.Controls["label1"].Text;
			text = lesson.Controls["maintext"].Text;
			Raise(lesson, "ProcessDialogKey", Keys.Escape);
			closed = lesson.IsDisposed;
		});
		Assert.Equal(8, combo.Items.Count);
		Assert.Equal(windowsTest.title, title);
		Assert.StartsWith("Control+C", text);
		Assert.True(closed);
		Assert.True(menu.Enabled);
		menu.Dispose();
	}

	[Fact]
	public void SystemInformationHoldsMachineAndSystemName()
	{
		windowsTest menu = new windowsTest();
		string text = null;
		Open(Menu(menu, 6), info => text = info.Controls["maintext"].Text);
		menu.Dispose();
		// The expected system name is PRETTY_NAME with its 12-character prefix cut and its quotes
		// trimmed.
		string os = File.ReadAllLines("/etc/os-release").First(l => l.StartsWith("PRETTY_NAME=")).Substring(12).Trim('"');
		Assert.Contains(Environment.MachineName, text);
		Assert.Contains(os, text);
	}

	[Fact]
	public void SettingsSaveAChangeThatIsReadBackAtOnce()
	{
		Form1 main = new Form1();
		ComboBox combo = Menu(main, 5);
		bool exitByKey = false, shown = false;
		string time = null;
		Open(combo, settings =>
		{
			CheckBox box = (CheckBox)settings.Controls["checkBox1"];
			// Flipping the box makes the check hold whatever was saved before; time index 1 is
			// expected to save a length of "2".
			exitByKey = box.Checked = !box.Checked;
			((ComboBox)settings.Controls["comboBox1"]).SelectedIndex = 1;
			((Button)settings.Controls["OKButton"]).PerformClick();
		});
		Assert.Equal("2", Form1.testNo);
		Open(combo, settings =>
		{
			CheckBox box = (CheckBox)settings.Controls["checkBox1"];
			shown = box.Checked;
			time = settings.Controls["comboBox1"].Text;
			box.Checked = true;
			((ComboBox)settings.Controls["comboBox1"]).SelectedIndex = 4;
			((Button)settings.Controls["OKButton"]).PerformClick();
		});
		main.Dispose();
		Assert.Equal(exitByKey, shown);
		Assert.Equal("2", time);
	}

	[Fact]
	public void RowTestJudgesKeysAndTellsTheCountsWhenTheTimeIsUp()
	{
		basicTest menu = new basicTest();
		string heading = null, asked = null, result = null;
		Open(Menu(menu, 0), test =>
		{
			heading = test.Controls["label1"].Text;
			Key(test, Keys.Return);
			// Splitting on the space keeps only the key when its position follows it.
			asked = Shown(test).Split(' ')[0];
			Type(test, asked);
			// As many x's as the next asked key has characters; no key contains x, so exactly one
			// wrong answer is counted.
			Type(test, new string('x', Shown(test).Split(' ')[0].Length));
			TimeUp(test);
			result = Shown(test);
		});
		menu.Dispose();
		Assert.Equal("إختبار صف الإرتكاز", heading);
		Assert.Contains(asked, basic.rows[2].Split(' '));
		Assert.Equal("انتهى الوقت. الإجابات الصحيحة: 1، الإجابات الخاطئة: 1", result);
	}

	[Fact]
	public void ComprehensiveTestAsksKeysOfEveryRow()
	{
		basicTest menu = new basicTest();
		string heading = null;
		var rows = new HashSet<string>();
		Open(Menu(menu, 3), test =>
		{
			heading = test.Controls["label1"].Text;
			Key(test, Keys.Return);
			// Every answer is right, so each draws a new key; row 4 holds 10 of the 46 keys, so
			// missing it in 300 draws has a chance of (36/46)^300, far below any concern.
			for (int i = 0; i < 300; i++)
			{
				string asked = Shown(test).Split(' ')[0];
				rows.Add(basic.position(asked).Split(' ')[1]);
				Type(test, asked);
			}
		});
		menu.Dispose();
		Assert.Equal(basicTest.title, heading);
		Assert.Equal(new[] { "1", "2", "3", "4" }, rows.OrderBy(r => r));
	}

	[Fact]
	public void WordTestJudgesAWholeWordTypedLetterByLetter()
	{
		Form1 main = new Form1();
		string word = null, half = null, result = null;
		Open(Menu(main, 2), test =>
		{
			Key(test, Keys.Return);
			word = Shown(test);
			// All but the last letter leaves the prompt unchanged, since basic judges only once
			// the typed text is as long as the word; the check that the word is longer than 1
			// makes this case real.
			Type(test, word.Substring(0, word.Length - 1));
			half = Shown(test);
			Type(test, word.Substring(word.Length - 1));
			TimeUp(test);
			result = Shown(test);
		});
		main.Dispose();
		Assert.True(word.Length > 1);
		Assert.Equal(word, half);
		Assert.Equal("انتهى الوقت. الإجابات الصحيحة: 1، الإجابات الخاطئة: 0", result);
	}

	[Fact]
	public void NumberTestAsksDigits()
	{
		Form1 main = new Form1();
		var asked = new HashSet<string>();
		Open(Menu(main, 3), test =>
		{
			Key(test, Keys.Return);
			// With ten digits, the chance that one digit is never drawn in 100 right answers is
			// about 10 * 0.9^100, roughly 0.0003.
			for (int i = 0; i < 100; i++)
			{
				asked.Add(Shown(test).Split(' ')[0]);
				Type(test, Shown(test).Split(' ')[0]);
			}
		});
		main.Dispose();
		Assert.Equal("0 1 2 3 4 5 6 7 8 9".Split(' '), asked.OrderBy(a => a));
	}

	[Fact]
	public void GuideSaysAKeyAndItsPosition()
	{
		Form1 main = new Form1();
		string said = null;
		bool closed = false;
		Open(Menu(main, 0), guide =>
		{
			Type(guide, "ش");
			said = Shown(guide);
			Key(guide, Keys.Escape);
			closed = guide.IsDisposed;
		});
		main.Dispose();
		Assert.Equal("ش الصف 3 المفتاح 1", said);
		Assert.True(closed);
	}

	[Fact]
	public void PositionOfAKeyIsItsRowAndPlace()
	{
		// Places count from 1 in the space-split row: = is the 13th key of row 1, and "لا" is one
		// key, the 5th of row 4.
		Assert.Equal("الصف 1 المفتاح 13", basic.position("="));
		Assert.Equal("الصف 2 المفتاح 1", basic.position("ض"));
		Assert.Equal("الصف 3 المفتاح 11", basic.position("ط"));
		Assert.Equal("الصف 4 المفتاح 5", basic.position("لا"));
		Assert.Equal("", basic.position("x"));
	}

	[Fact]
	public void ReadPossionAddsThePositionOnlyWhenOn()
	{
		string on = null, off = null;
		ReadPossion(false);
		basic3Test test = new basic3Test();
		test.Show();
		Key(test, Keys.Return);
		off = Shown(test);
		test.Dispose();
		ReadPossion(true);
		test = new basic3Test();
		test.Show();
		Key(test, Keys.Return);
		on = Shown(test);
		test.Dispose();
		// With the setting off the prompt is a bare key of row 3; with it on, the key, a space and
		// its position.
		Assert.Contains(off, basic.rows[2].Split(' '));
		Assert.Equal(on.Split(' ')[0] + " " + basic.position(on.Split(' ')[0]), on);
	}
}
