/*
 * Drives the main window Form1 and ObjectIO together. The tests reach the window's private fields
 * and handlers by reflection through TestBase. They check that timers, totals, categories and
 * column widths come back after closing and reopening, in both file formats, and that column
 * clicks sort the list. They also check that the default width fits the bottom row, what the
 * floating mini window shows, and that options files round-trip while unaccepted types are
 * refused. Each test sets the static Opts values it depends on before opening a form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace StudyTimer.Tests
{
	public class MainWindowTests : TestBase
	{
		/// <summary>
		/// Category and name joined by a tab, the key TimerCrl uses for this study timer.
		/// </summary>
		const string Key = "英語\t単語";

		static Form1 Open()
		{
			Form1 form = new Form1();
			form.Show();
			return form;
		}

		/// <summary>
		/// Runs the private tick handler once so the floating window's label is refreshed before it
		/// is read.
		/// </summary>
		static string FloatLabel(Form1 form)
		{
			Call(form, "timer1_Tick", null, EventArgs.Empty);
			return ((Control)Field(form, "floatForm")).Controls["label1"].Text;
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void TimersTotalsCategoriesAndWidthsComeBackAfterRestart(bool useXml)
		{
			Opts.useXml = useXml;
			Form1 form = Open();
			TimerCrl crl = (TimerCrl)Field(form, "timerCrl");
			ListView list = Find<ListView>(form, "listView1");
			crl.AddStudyTimer("英語", "単語", 1, 1, 2);
			((System.Collections.ArrayList)Field(form, "categorys")).Add("英語");
			crl.InitListViewItem(list);
			crl.Click(Key);
			// 61 s is past the one-minute work span, so the tick that follows ends the work round
			// and shows its notice.
			Pass(crl, Key, TimeSpan.FromSeconds(61));
			Call(form, "timer1_Tick", null, EventArgs.Empty);
			Assert.Equal(new[] { "作業終了です(残1)" }, Notices());
			list.Columns[1].Width = 120;
			// Closing the window writes a start and a stop line to the stamp file, hence two
			// lines.
			form.Close();
			Assert.Equal(2, Stamps().Length);

			form = Open();
			list = Find<ListView>(form, "listView1");
			ListViewItem item = list.Items.Cast<ListViewItem>().Single();
			// The reopened row still shows the 61 s worked, so the times were saved and loaded,
			// not only the timer's settings.
			Assert.Equal(new[] { "英語", "単語", "", "1", "1", "1", "00:00:00", "00:01:01" },
				item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
			Assert.Equal(120, list.Columns[1].Width);
			Assert.Equal(new object[] { "英語" }, ((System.Collections.ArrayList)Field(form, "categorys")).ToArray());
			form.Close();
		}

		[Fact]
		public void ColumnClickSortsAscendingThenDescending()
		{
			Form1 form = Open();
			TimerCrl crl = (TimerCrl)Field(form, "timerCrl");
			ListView list = Find<ListView>(form, "listView1");
			crl.AddStudyTimer("b", "y", 1, 1, 1);
			crl.AddStudyTimer("a", "z", 1, 1, 1);
			crl.AddStudyTimer("c", "x", 1, 1, 1);
			crl.InitListViewItem(list);
			// Clicking the same column twice sorts it ascending, then descending.
			Call(form, "listView1_ColumnClick", list, new ColumnClickEventArgs(1));
			Assert.Equal(new[] { "x", "y", "z" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
			Call(form, "listView1_ColumnClick", list, new ColumnClickEventArgs(1));
			Assert.Equal(new[] { "z", "y", "x" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
			form.Close();
		}

		[Fact]
		public void CountDownAndAlarmRowFitsTheDefaultWidth()
		{
			// At this width every control in panel1 must end inside the panel's client area.
			Opts.formSize = new Size(407, 130);
			Form1 form = Open();
			Panel panel = Find<Panel>(form, "panel1");
			Assert.All(panel.Controls.Cast<Control>(), c => Assert.InRange(c.Right, 0, panel.ClientSize.Width));
			form.Close();
		}

		[Fact]
		public void MiniWindowShowsTheRunningTimer()
		{
			// Starts with elapsed time only, shown as minutes and seconds without hours, so the 10
			// minutes below read as 00:10.
			Opts.isDispCountDown = Opts.isDispEndTime = Opts.isDispTimeSec = false;
			Opts.isDispElapsedTime = true;
			Form1 form = Open();
			TimerCrl crl = (TimerCrl)Field(form, "timerCrl");
			Assert.Equal(Str.ProgName, FloatLabel(form));

			crl.AddStudyTimer("英語", "単語", 30, 5, 1);
			Opts.name = Key;
			form.StartStop();
			Pass(crl, Key, TimeSpan.FromMinutes(10));
			Assert.Equal("英語 単語 00:10", FloatLabel(form));
			// Switching to countdown shows the 30-minute work span minus the 10 minutes passed,
			// 00:20; turning seconds on then adds the :00.
			form.ToggleIsDispCountDown();
			Assert.Equal("英語 単語 00:20", FloatLabel(form));
			Opts.isDispTimeSec = true;
			Assert.Equal("英語 単語 00:20:00", FloatLabel(form));

			// Stopping the timer puts the program name back on the mini window.
			form.StartStop();
			Assert.Equal(Str.ProgName, FloatLabel(form));
			// These statics are shared by the following tests, so they are put back.
			Opts.isDispCountDown = Opts.isDispTimeSec = false;
			form.Close();
		}

		[Fact]
		public void OptionsRoundTripAndForeignTypesAreRefused()
		{
			Opts.workTime = 25;
			Opts.floatColor = Color.Red;
			Opts.font = new Font(FontFamily.GenericSansSerif, 11F);
			Opts.NoticePos = new Point(5, 6);
			// Saves, then overwrites every value, so the asserts after Load can only pass if Load
			// restored them.
			ObjectIO.Save(Str.OptionsFileName, new Opts().objs);
			Opts.workTime = 48;
			Opts.floatColor = Color.Black;
			Opts.font = new Font(FontFamily.GenericSansSerif, 9F);
			Opts.NoticePos = new Point(int.MinValue, int.MinValue);

			new Opts().objs = ObjectIO.Load(Str.OptionsFileName);
			Assert.Equal(25, Opts.workTime);
			// Colors are compared by ARGB value because Color equality also looks at whether a
			// color is a named one.
			Assert.Equal(Color.Red.ToArgb(), Opts.floatColor.ToArgb());
			Assert.Equal(11F, Opts.font.Size);
			Assert.Equal(new Point(5, 6), Opts.NoticePos);

			// A type Load does not accept, whether at top level or inside a generic list, makes
			// Load return null.
			ObjectIO.Save("bad.ini", new object[] { 1, new StringBuilder("x") });
			Assert.Null(ObjectIO.Load("bad.ini"));
			ObjectIO.Save("bad.ini", new object[] { new System.Collections.Generic.List<StringBuilder>() });
			Assert.Null(ObjectIO.Load("bad.ini"));
		}
	}
}
