/*
 * Exercises TimerCrl's study timers without a window. NewCrl builds a one-minute work, one-minute
 * break timer with a given loop count, beside a second timer. Pass moves start times back and
 * Check advances the work/break cycle. Results are read from notices, stamp lines and ListView
 * rows. The tests also cover switching between timers, the row menu's change, restart, reset and
 * remove, and saving then loading the timer file in both formats.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StudyTimer.Tests
{
	public class WorkTimerTests : TestBase
	{
		const string Key = "英語\t単語";

		TimerCrl NewCrl(int loops)
		{
			TimerCrl crl = new TimerCrl(Str.StampFileName);
			crl.AddStudyTimer("英語", "単語", 1, 1, loops);
			// The second timer lets a test start one timer while another is running.
			crl.AddStudyTimer("数学", "微分", 30, 5, 1);
			return crl;
		}

		/// <summary>
		/// Finds the row by the name column, then returns all its cells as text.
		/// </summary>
		static string[] Row(ListView list, string name)
		{
			ListViewItem item = list.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == name);
			return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
		}

		[Fact]
		public void WorkThenBreakThenNextRoundWhileLoopsRemain()
		{
			TimerCrl crl = NewCrl(2);
			ListView list = new ListView();
			crl.InitListViewItem(list);
			Assert.Equal(new[] { "英語", "単語", "", "1", "0", "2", "00:00:00", "00:00:00" }, Row(list, "単語"));

			Assert.Equal(1, crl.Click(Key));
			Pass(crl, Key, TimeSpan.FromSeconds(61));
			// Check returns -1 when a work span ends and -2 when a break ends.
			Assert.Equal(-1, crl.Check());
			Assert.Equal(new[] { "作業終了です(残1)" }, Notices());
			crl.UpdateListViewItem(list);
			string[] row = Row(list, "単語");
			// Of cells 2 to 5 this drops cell 3, checking the state column shows a break and the
			// two cells after it.
			Assert.Equal(new[] { "休憩", "1", "1" }, row.Skip(2).Take(4).Where((s, i) => i != 1));
			// Cell 7 holds the 61 s of work done.
			Assert.Equal("00:01:01", row[7]);

			Pass(crl, Key, TimeSpan.FromSeconds(61));
			Assert.Equal(-2, crl.Check());
			Assert.Equal(new[] { "休憩終了です(残1)" }, Notices());
			// With a loop remaining, the break's end starts the next work round. That gives three
			// stamps: start, stop at work's end, start again.
			Assert.True(crl.IsStart(Key));
			Assert.False(crl.IsRestStudyTimer(Key));

			string[] stamps = Stamps();
			Assert.Equal(3, stamps.Length);
			Assert.EndsWith("\t1\t英語\t単語", stamps[0]);
			Assert.EndsWith("\t0\t英語\t単語", stamps[1]);
			Assert.EndsWith("\t1\t英語\t単語", stamps[2]);
		}

		[Fact]
		public void LastRoundStopsAfterItsBreak()
		{
			TimerCrl crl = NewCrl(1);
			crl.Click(Key);
			Pass(crl, Key, TimeSpan.FromSeconds(61));
			crl.Check();
			Pass(crl, Key, TimeSpan.FromSeconds(61));
			crl.Check();
			// With one loop, notices carry no remaining count, and the timer stops after its
			// break, leaving just one start and one stop stamp.
			Assert.Equal(new[] { "作業終了です", "休憩終了です" }, Notices());
			Assert.False(crl.IsStart(Key));
			Assert.Equal(2, Stamps().Length);
		}

		[Fact]
		public void StartingOneTimerStopsTheOther()
		{
			TimerCrl crl = NewCrl(1);
			crl.Click(Key);
			// Clicking another timer stops the running one and returns 1. Clicking the running
			// timer stops it and returns 0. The two starts and two stops give four stamps.
			Assert.Equal(1, crl.Click("数学\t微分"));
			Assert.False(crl.IsStart(Key));
			Assert.Equal(0, crl.Click("数学\t微分"));
			Assert.False(crl.IsStart("数学\t微分"));
			Assert.Equal(4, Stamps().Length);
		}

		[Fact]
		public void RowMenuChangesResetsAndRemoves()
		{
			TimerCrl crl = NewCrl(1);
			crl.SetAttrStudyTimer(Key, 25, 5, 3);
			int work, rest, loops;
			crl.GetAttrStudyTimer(Key, out work, out rest, out loops);
			Assert.Equal(new[] { 25, 5, 3 }, new[] { work, rest, loops });

			crl.Click(Key);
			Pass(crl, Key, TimeSpan.FromMinutes(10));
			crl.Check();
			// ReStart zeroes the current progress but keeps the 10 minutes in the day total.
			crl.ReStart(Key);
			BaseTimer timer = Hashtable(crl)[Key];
			Assert.True(timer.IsStart());
			Assert.Equal(TimeSpan.Zero, timer.GetProgressSpan());
			Assert.Equal(TimeSpan.FromMinutes(10), timer.GetDayProgressSpan());

			Pass(crl, Key, TimeSpan.FromMinutes(2));
			crl.Stop(Key);
			// Reset clears the day total but keeps the 2 minutes of progress; AllReset then clears
			// the progress too.
			crl.Reset(Key);
			Assert.Equal(TimeSpan.Zero, timer.GetDayProgressSpan());
			Assert.Equal(TimeSpan.FromMinutes(2), timer.GetProgressSpan());
			crl.AllReset(Key);
			Assert.Equal(TimeSpan.Zero, timer.GetProgressSpan());

			crl.Click(Key);
			Pass(crl, Key, TimeSpan.FromMinutes(2));
			crl.Stop(Key);
			crl.AllResetDayTotal();
			Assert.Equal(TimeSpan.Zero, timer.GetDayProgressSpan());

			crl.Remove(Key);
			ListView list = new ListView();
			crl.InitListViewItem(list);
			Assert.Equal(new[] { "微分" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void TimersAreSavedAndLoadedWithoutCountDownOrAlarm(bool useXml)
		{
			Opts.useXml = useXml;
			string fname = useXml ? Str.TimerXmlFileName : Str.TimerFileName;
			TimerCrl crl = NewCrl(2);
			// A countdown and an alarm are added, yet only the two study timers are expected back
			// after loading.
			crl.AddDownTimer(Str.DownTimerName, 0, 5);
			crl.AddAlarmTimer(Str.AlarmName, 7, 0);
			crl.Click(Key);
			Pass(crl, Key, TimeSpan.FromSeconds(61));
			crl.Check();
			Pass(crl, Key, TimeSpan.FromSeconds(30));
			crl.Close();
			crl.SaveFileTimer(fname);
			Assert.True(File.Exists(fname));

			TimerCrl loaded = new TimerCrl(Str.StampFileName);
			loaded.LoadFileTimer(fname);
			Assert.Equal(new[] { "数学\t微分", Key }, Hashtable(loaded).Keys.OrderBy(k => k));
			StudyTimer timer = (StudyTimer)Hashtable(loaded)[Key];
			// The work span ended and 30 s of break passed before saving. The loaded timer shows
			// one credit, one loop left and 61 s of day progress, so break time is not counted.
			Assert.Equal(new object[] { 1, 1, TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(1), TimeSpan.FromSeconds(61) },
				new object[] { timer.credits, timer.GetRestLoops(), timer.countSpan1, timer.countSpan2, timer.GetDayProgressSpan() });
			// Loaded timers come back stopped even though this one was in its break when saved.
			Assert.False(timer.IsStart());
		}
	}
}
