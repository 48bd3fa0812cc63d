/*
 * A work and rest cycle timer built on BaseTimer. Each Check compares the accumulated time with
 * the work span countSpan1 or the rest span countSpan2, switches phase, counts credits and loops,
 * and posts notices through MsgThread. Work phases log start and stop lines to the stamp file;
 * rest phases use the base Start and Reset, so they write no lines. Lines that fail to write are
 * held in a static buffer shared by all instances.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace StudyTimer
{
  /// <summary>
  /// StudyTimerクラス、作業と休憩を繰り返すポモドーロタイマー
  /// </summary>
  [Serializable]
  public class StudyTimer : BaseTimer
  {
    public String category;					// カテゴリ
    public TimeSpan restSpan;				// 残り時間
    public TimeSpan countSpan1;				// タイマー時間
    public TimeSpan countSpan2;				// タイマー休憩時間
    public bool enableTimer1;				// タイマー有効無効フラグ(timer1)
    public bool enableTimer2;				// タイマー有効無効フラグ(timer2)
    public bool onTimer2Flg;				// 休憩中のフラグ
    public int credits;						// 作業時間を終了した回数
    public int loops;						// 反復する回数
    public int loops_count;					// 反復回数のカウント

    public static void OpenStampFile(String fname)
    {
    }

    /// <summary>
    /// Written lines are appended after this buffer, so retried lines keep their order; it is
    /// cleared only after a successful append.
    /// </summary>
    static String failedStrData = "";
    public static void CloseStampFile()
    {
      if (failedStrData != "")
      {
        DialogResult ret ;
        // Repeats until the append succeeds or the user cancels; on cancel the buffered text is
        // placed on the clipboard instead.
        do{
          try{
            File.AppendAllText(Str.StampFileName, failedStrData);
            ret = DialogResult.OK;
          }catch{
            ret = MessageBox.Show(Path.GetFileName(Str.StampFileName) + Environment.NewLine + "リトライしますか?" + Environment.NewLine + "キャンセルするとクリップボードにデータを保存します",
              "書き込みに失敗しました", MessageBoxButtons.RetryCancel);
            if (ret == DialogResult.Cancel){
              Clipboard.SetText(failedStrData);
              MessageBox.Show("お手数ですが手動で[stamp.txt]に追加してください",
                "クリップボードに保存しました", MessageBoxButtons.OK);
            }
          }
        }while(ret == DialogResult.Retry);
      }
    }

    public void WriteFileTimerInfo(String timerName, TIMESTAT timeStat, DateTime now)
    {
      String str = "";
      // Each line has the current-culture date and time, a tab, the numeric status (1 for start, 0
      // for stop), a tab, then the category and name separated by another tab.
      str += now.ToString();
      str += "\t";
      str += (int)timeStat;
      str += "\t";
      str += timerName;
      str += Environment.NewLine;
      try{
        File.AppendAllText(Str.StampFileName, failedStrData + str);
        failedStrData = "";
      }catch{
        failedStrData += str;
        MessageBox.Show(Str.FileErr, Path.GetFileName(Str.StampFileName), MessageBoxButtons.OK);
      }
    }

    public StudyTimer()
    {
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="category">タイマーカテゴリ</param>
    /// <param name="name">タイマーネーム</param>
    /// <param name="timer1">作業時間</param>
    /// <param name="timer2">休憩時間</param>
    /// <param name="loops">反復回数</param>
    public StudyTimer(String category, String name, TimeSpan timer1, TimeSpan timer2, int loops)
    {
      this.category = category;
      this.name = name;
      this.countSpan1 = timer1;
      this.countSpan2 = timer2;
      restSpan = timer1;
      enableTimer1 = true;
      enableTimer2 = true;
      onTimer2Flg = false;
      credits = 0;
      this.loops = loops;
      this.loops_count = 0;
    }

    /// <summary>
    /// 残り時間の取得
    /// </summary>
    /// <returns></returns>
    public TimeSpan GetRestSpan()
    {
      return restSpan;
    }

    /// <summary>
    /// ステータス欄表示用文字列の取得
    /// </summary>
    /// <returns></returns>
    public String GetStrTimerStatus()
    {
      if( IsStart() ){
        if(onTimer2Flg==false){
          return "開始";
        }else{
          return "休憩";
        }
      }else{
        return "";
      }
    }

    public int GetCredits()
    {
      return credits;
    }

    public int GetRestLoops()
    {
      // With loops set to 0 or 1, the first work phase brings this to zero or below, so no suffix
      // appears and the cycle ends after one round.
      return loops - loops_count;
    }

    public void StartW()
    {
      if (startFlg == false)
      {
        startFlg = true;
        startTime = DateTime.Now;
        progressSpan = System.TimeSpan.Zero;
        dayTotalFixSpan = System.TimeSpan.Zero;
        WriteFileTimerInfo(category + "\t" + name, TIMESTAT.Start, startTime);
      }
    }

    public void StopW()
    {
      if (startFlg == true)
      {
        startFlg = false;
        DateTime now = DateTime.Now;
        totalProgressSpan += (now - startTime);
        dayTotalProgressSpan += (now - startTime);
        progressSpan = System.TimeSpan.Zero;
        dayTotalFixSpan = System.TimeSpan.Zero;
        WriteFileTimerInfo(category + "\t" + name, TIMESTAT.Stop, now);
      }
    }

    /// <summary>
    /// 調整したSTOP
    /// </summary>
    public override void Stop()
    {
      // During rest, Stop ends the phase without a log line, keeps the daily total as it was, and
      // clamps it at zero. During work, StopW pauses and keeps totalProgressSpan, so a later Start
      // continues toward countSpan1.
      TimeSpan tmp = dayTotalProgressSpan;
      if (onTimer2Flg)
      {
        onTimer2Flg = false;

        Reset();
        dayTotalProgressSpan = tmp;
        // The daily total can be negative after a day-boundary rebase in BaseTimer.Check, so it is
        // clamped at zero.
        if (dayTotalProgressSpan < System.TimeSpan.Zero)
        {
          dayTotalProgressSpan = System.TimeSpan.Zero;
        }

        if (loops <= loops_count)
        {
          loops_count = 0;
        }
        return;
      }
      else
      {
        StopW();
      }
    }

    /// <summary>
    /// 調整したSTART
    /// </summary>
    public override void Start()
    {
      StartW();
    }

    /// <summary>
    /// 進捗の確認、作業終了時は-1、休憩終了時は-2を返す
    /// </summary>
    public override int Check()
    {
      int isGotToday = base.Check();
      if (isGotToday!=0)
      {
        if (Opts.CreditsIsToday)
        {
          credits = 0;
          loops_count = 0;
        }
      }

      if (IsStart())
      {
        if (onTimer2Flg)
        {
          // totalProgressSpan counts time from earlier pauses in the same phase. For example, with
          // a 25 minute work span, 10 minutes before a pause and 15 after end the phase.
          restSpan = countSpan2 - progressSpan - totalProgressSpan;
          // Cancels live rest time out of GetDayProgressSpan, so only work counts toward the daily
          // total.
          dayTotalFixSpan = -progressSpan;
          if ((progressSpan + totalProgressSpan) >= countSpan2)
          {
            Reset();
            onTimer2Flg = false;
            if (dayTotalProgressSpan<System.TimeSpan.Zero){
              dayTotalProgressSpan = System.TimeSpan.Zero;
            }
            // The suffix is built before the counter wraps, so the last cycle shows no remaining
            // count.
            String tmpMsg = GetRestLoops() > 0 ? "(残" + GetRestLoops() + ")" : "";
            // For example, with loops 2, the second rest end finds 2 <= 2, sets the counter to 0
            // and leaves the timer stopped; otherwise the next work phase starts and is logged.
            if (loops <= loops_count)
            {
              loops_count = 0;
            }
            else
            {
              StartW();
            }
            new MsgThread(Str.RestEndMes + tmpMsg,
              System.Drawing.Color.Red,
              name,
              Opts.IsDispMes2, Opts.IsBeep2, Opts.IsWav2, Opts.IsLoop2, Opts.IsAutoClose2, Opts.CloseSec2, Opts.WavFileName2);
            return -2;
          }
        }
        else
        {
          restSpan = countSpan1 - progressSpan - totalProgressSpan;
          // A zero work span never ends, so such a timer just counts up.
          if ((progressSpan + totalProgressSpan) >= countSpan1 && countSpan1 != TimeSpan.Zero )
          {
            // StopW logs the stop and adds the work time to both totals; Reset then clears the
            // overall total, so the next phase starts from zero.
            StopW();
            Reset();
            loops_count++;
            String tmpMsg = GetRestLoops() > 0 ? "(残" + GetRestLoops() + ")" : "";
            if (countSpan2 != TimeSpan.Zero)
            {
              // The base Start is used so that the rest phase writes no stamp line.
              base.Start();
              onTimer2Flg = true;
            }
            else if (loops <= loops_count)
            {
              loops_count = 0;
            }
            else
            {
              StartW();
            }
            credits++;
            new MsgThread(Str.WorkEndMes + tmpMsg,
              System.Drawing.Color.Black,
              name,
              Opts.IsDispMes1, Opts.IsBeep1, Opts.IsWav1, Opts.IsLoop1, Opts.IsAutoClose1, Opts.CloseSec1, Opts.WavFileName1);
            return -1;
          }
        }
      }
      return 0;
    }
  }
}
