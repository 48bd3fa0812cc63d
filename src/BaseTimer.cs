/*
 * Keeps the elapsed-time bookkeeping that the timer classes share. Start records a start moment,
 * Check refreshes the live span and reports a day boundary, and Stop folds the live span into the
 * overall and daily totals. The getters add the live span to the stored totals and truncate to
 * whole seconds. Fields are public, so subclasses change the same state directly.
 */
using System;
using System.Windows.Forms;

namespace StudyTimer
{
	/// <summary>
	/// BaseTimerクラス、各種タイマーの基底クラス
	/// </summary>
	[Serializable]
	public class BaseTimer
	{
		public enum TIMESTAT
		{
			Stop			= 0,
			Start			= 1,
			Running			= 2
		}

		public String	name;					// 作業内容
		public DateTime startTime;				// タイマー開始時刻
		public DateTime today;					// 今日の日付(毎日進捗をリセットするため)
		public TimeSpan	totalProgressSpan;		// 総計進捗
		/* 合計作業時間、今日の作業時間を分けた理由
		 * 合計とは同名の作業時間の合計なので、昨日作業して休憩していた場合には分かれると思い・・・
		 * */
		public TimeSpan dayTotalProgressSpan;		// 日計進捗
		public TimeSpan	progressSpan;				// 現在進捗
		public TimeSpan dayTotalFixSpan;			// 日計の補正値
		public bool		startFlg;					// 開始フラグ

		public BaseTimer()
		{
			startFlg = false;
			today = DateTime.MinValue;
			totalProgressSpan = System.TimeSpan.Zero;
			progressSpan = System.TimeSpan.Zero;
			dayTotalProgressSpan = System.TimeSpan.Zero;
			dayTotalFixSpan = System.TimeSpan.Zero;
		}

		public BaseTimer(String name)
		{
			startFlg = false;
			this.name = name;
			today = DateTime.MinValue;
			totalProgressSpan = System.TimeSpan.Zero;
			progressSpan = System.TimeSpan.Zero;
			dayTotalProgressSpan = System.TimeSpan.Zero;
			dayTotalFixSpan = System.TimeSpan.Zero;
		}

		/// <summary>
		/// Ignored while already running, so a repeated call does not move startTime or lose the
		/// live span.
		/// </summary>
		public virtual void Start()
		{
			if (startFlg == false)
			{
				startTime = DateTime.Now;
				progressSpan = System.TimeSpan.Zero;
				dayTotalFixSpan = System.TimeSpan.Zero;
				startFlg = true;
			}
		}

		public virtual void Stop()
		{
			if (startFlg == true)
			{
				startFlg = false;
				DateTime now = DateTime.Now;
				// The span since startTime goes into both totals, and the live span is cleared so
				// the getters do not count it twice.
				totalProgressSpan += (now - startTime);
				dayTotalProgressSpan += (now - startTime);
				progressSpan = System.TimeSpan.Zero;
				dayTotalFixSpan = System.TimeSpan.Zero;
			}
		}

		/// <summary>
		/// Clears the running state and overall total but leaves dayTotalProgressSpan alone, so the
		/// daily figure survives; ResetDayTotal clears it separately.
		/// </summary>
		public void Reset()
		{
			startFlg = false;
			totalProgressSpan = System.TimeSpan.Zero;
			progressSpan = System.TimeSpan.Zero;
			dayTotalFixSpan = System.TimeSpan.Zero;
		}

		public void ResetDayTotal()
		{
			dayTotalProgressSpan = System.TimeSpan.Zero;
		}

		public bool IsStart()
		{
			return startFlg;
		}

		public virtual int Check()
		{
			DateTime now = DateTime.Now;
			if (IsStart())
			{
				progressSpan = now - startTime;
			}
			// With day separation off the boundary hour is 0, so the day rolls over at midnight.
			int separatedHour = 0;
			if (Opts.isDaySeparatedTime)
			{
				separatedHour = Opts.separatedHour;
			}
			// Fires once per boundary. For example, with separatedHour 4, the first call at 04:00
			// on a new date returns 1 and stores now in today; later calls in that same hour match
			// today's date and hour and return 0.
			if (today.Date != now.Date || today.Hour != now.Hour)
			{
				if (separatedHour == now.Hour)
				{
					today = now;
					if (Opts.TotalTimeIsToday)
					{
						// Sets the daily total to minus the live span, so GetDayProgressSpan,
						// which adds that span back, counts only time after the boundary.
						dayTotalProgressSpan = - progressSpan;
					}
					return 1;
				}
			}
			return 0;
		}

		public TimeSpan GetProgressSpan()
		{
			// Integer division drops the sub-second part, so 90.7 seconds reads as 90 seconds.
			return System.TimeSpan.FromSeconds((totalProgressSpan.Ticks + progressSpan.Ticks) / System.TimeSpan.TicksPerSecond);
		}

		public TimeSpan GetDayProgressSpan()
		{
			if (IsStart())
			{
				// dayTotalFixSpan is added as well, so a subclass can keep live time out of the
				// daily figure by setting it to minus the live span.
				return System.TimeSpan.FromSeconds((dayTotalProgressSpan.Ticks + progressSpan.Ticks + dayTotalFixSpan.Ticks) / System.TimeSpan.TicksPerSecond);
			}
			else
			{
				return System.TimeSpan.FromSeconds(dayTotalProgressSpan.Ticks / System.TimeSpan.TicksPerSecond);
			}
		}
	}
}
