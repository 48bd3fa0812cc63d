/*
 * Counts down a fixed span on top of the base timer's elapsed time. When the span is reached, it
 * resets and raises a notification whose caption shows the span as a clock time.
 */
using System;
using System.Windows.Forms;

namespace StudyTimer
{
  /// <summary>
  /// CountDownTimerクラス、カウントダウンタイマー
  /// </summary>
  [Serializable]
  public class CountDownTimer : BaseTimer
  {
    TimeSpan countSpan;						// 設定時間
    TimeSpan restSpan;						// 残り時間

    public CountDownTimer(String name, TimeSpan span)
    {
      this.name = name;
      this.countSpan = span;
      restSpan = span;
    }

    public override int Check()
    {
      base.Check();

      if (IsStart()){
        restSpan = countSpan - progressSpan;
        // Reset does not touch restSpan, so after expiry it keeps its last value, zero or slightly
        // below.
        if (progressSpan >= countSpan){
          Reset();
          new MsgThread(Str.CountDownMes,
            System.Drawing.Color.Black,
            (DateTime.Today + countSpan).ToString("t"),
            Opts.IsDispMes3, Opts.IsBeep3, Opts.IsWav3, Opts.IsLoop3, Opts.IsAutoClose3, Opts.CloseSec3, Opts.WavFileName3);
        }
      }

      return 0;
    }

    public TimeSpan GetRestSpan()
    {
      return System.TimeSpan.FromSeconds(restSpan.Ticks/System.TimeSpan.TicksPerSecond);
    }
  }
}
