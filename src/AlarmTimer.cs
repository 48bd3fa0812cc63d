using System;
using System.Windows.Forms;

namespace StudyTimer
{
  /// <summary>
  /// AlarmTimerクラス、アラームタイマー
  /// </summary>
  [Serializable]
  public class AlarmTimer : BaseTimer
  {
    /// <summary>
    /// A fixed date used so daily alarms compare only by time of day.
    /// </summary>
    const int con_y = 1980;
    const int con_m = 1;
    const int con_d = 1;
    DateTime alarmTime;						// アラーム設定時間
    bool fstCheckFlg;						// 初回判別フラグ
    bool everydayFlg;						// 毎日繰り返すかどうか

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="name">タイマー名</param>
    /// <param name="hh">時</param>
    /// <param name="mm">分</param>
    /// <param name="ss">秒</param>
    public AlarmTimer(String name, int y, int m, int d, int hh, int mm, int ss)
    {
      this.name = name;
      alarmTime = new DateTime(y, m, d, hh, mm, ss);
      fstCheckFlg = false;
      everydayFlg = false;
    }

    public AlarmTimer(String name, int hh, int mm, int ss)
    {
      this.name = name;
      alarmTime = new DateTime(con_y, con_m, con_d, hh, mm, ss);
      fstCheckFlg = false;
      everydayFlg = true;
    }

    public AlarmTimer(String name, int hh, int mm)
    {
      this.name = name;
      alarmTime = new DateTime(con_y, con_m, con_d, hh, mm, 0);
      fstCheckFlg = false;
      everydayFlg = true;
    }

    public override int Check()
    {
      if (startFlg == false)
      {
        return 0;
      }

      DateTime now = DateTime.Now;
      // Daily alarms move now onto the fixed date so only hours, minutes and seconds take part in
      // the comparison.
      if (everydayFlg) now = new DateTime(con_y, con_m, con_d, now.Hour, now.Minute, now.Second);

      // Two stages: the alarm is armed only when seen within the minute before its time, then
      // fires within the minute after, so a timer started after the alarm time waits for the next
      // day. Past its time a daily alarm counts to the next day's, so one at midnight can arm in the
      // minute before it.
      if (fstCheckFlg == false)
      {
        DateTime next = (everydayFlg && now >= alarmTime) ? alarmTime.AddDays(1) : alarmTime;
        if (now < next && next - now < System.TimeSpan.FromMinutes(1))
        {
          fstCheckFlg = true;
        }
      }
      else if (now >= alarmTime && now - alarmTime < System.TimeSpan.FromMinutes(1))
      {
        // Disarming keeps the alarm from firing again on later checks within the same minute.
        fstCheckFlg = false;
        new MsgThread(Str.AlarmMes,
          System.Drawing.Color.Black,
          alarmTime.ToString("t"),
          Opts.IsDispMes4, Opts.IsBeep4, Opts.IsWav4, Opts.IsLoop4, Opts.IsAutoClose4, Opts.CloseSec4, Opts.WavFileName4);
      }

      return 0;
    }
  }
}
