/*
 * Checks a countdown timer run through TimerCrl and a clock alarm run as bare AlarmTimer objects.
 * Pass moves a start time back instead of waiting, and Notices collects and closes the notice
 * windows.
 */
using System;
using System.Threading;
using Xunit;

namespace StudyTimer.Tests
{
	public class CountDownAlarmTests : TestBase
	{
		[Fact]
		public void CountDownShowsRemainingTimeThenItsNotice()
		{
			TimerCrl crl = new TimerCrl(Str.StampFileName);
			crl.AddDownTimer(Str.DownTimerName, 0, 1);
			crl.Start(Str.DownTimerName);
			Pass(crl, Str.DownTimerName, TimeSpan.FromSeconds(19.5));
			crl.Check();
			// The 60 s span minus 19.5 s passed is expected to read as 40 s, so the remainder
			// drops its fraction.
			Assert.Equal(TimeSpan.FromSeconds(40), crl.GetRestSpan(Str.DownTimerName));
			Assert.Empty(Notices());

			// With 60.5 s passed in all, the span is over: one notice, the timer stopped, and no
			// stamp lines written.
			Pass(crl, Str.DownTimerName, TimeSpan.FromSeconds(41));
			crl.Check();
			Assert.Equal(new[] { Str.CountDownMes }, Notices());
			Assert.False(crl.IsStart(Str.DownTimerName));
			Assert.Empty(Stamps());
		}

		[Fact]
		public void AlarmArmsBeforeItsTimeAndFiresWhenItComes()
		{
			DateTime at = DateTime.Now.AddSeconds(2);
			AlarmTimer alarm = new AlarmTimer(Str.AlarmName, at.Hour, at.Minute, at.Second);
			// The alarm named off is never started, so its Checks must never add a notice.
			AlarmTimer off = new AlarmTimer(Str.AlarmName, at.Hour, at.Minute, at.Second);
			alarm.Start();
			alarm.Check();
			off.Check();
			Assert.Empty(Notices());

			// Sleeps until 100 ms past the alarm time, so the first Check after it fires.
			Thread.Sleep(at - DateTime.Now + TimeSpan.FromMilliseconds(100));
			alarm.Check();
			off.Check();
			Assert.Equal(new[] { Str.AlarmMes }, Notices());
			// A fired alarm does not notify again on a later Check.
			alarm.Check();
			Assert.Empty(Notices());
		}
	}
}
