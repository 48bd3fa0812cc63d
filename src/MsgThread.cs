using System;
using System.Drawing;
using System.Media;			// For SoundPlayer
using System.Threading;
using System.IO;
using System.Windows.Forms;

namespace StudyTimer
{
  /// <summary>
  /// メッセージｽﾚｯﾄﾞ
  /// </summary>
  public class MsgThread
  {
    public static bool AllClose;

    Form2 form;
    SoundPlayer player;
    Thread t;
    int waitSec;
    bool isBeep;
    bool isAutoClose;
    bool isDispMes;
    bool isLoop;
    bool disposed;

    public MsgThread(String msg, Color color, String caption, bool isDispMes, bool isBeep, bool isWav, bool isLoop, bool isAutoClose, int closeSec, String wavFileName)
    {
      player = null;
      this.disposed = false;
      // Every alert creates its form on the calling thread, which must be the UI thread for the
      // background thread's Invoke to work.
      form = new Form2();
      form.TopMost = true;
      form.Text = caption;
      form.SetMsg(msg, color);
      form.Disposed += new EventHandler(form_Disposed);
      if (isDispMes){
        form.Show();
        form.Activate();
      }

      try{
        if (isWav){
          player = new SoundPlayer(wavFileName);
          // Loading here, not in the background, lets a sound that cannot load reach the catch below.
          player.Load();
          if (isLoop){
            player.PlayLooping();
          }
          else{
            player.Play();
          }
        }
      }catch{
        // A sound that cannot load raises a second alert with message and beep and no sound, so
        // the fallback cannot repeat itself.
        new MsgThread("ファイルが見つかりません:", System.Drawing.Color.Black,
          Path.GetFileName(wavFileName),
          true, true, false, false, false, 0, "");
        player = null;
      }

      this.waitSec = closeSec;
      this.isBeep = isBeep;
      this.isAutoClose = isAutoClose;
      this.isDispMes = isDispMes;
      this.isLoop = isLoop;

      t = new Thread(new ThreadStart(WaitAndCloseForm));
      t.IsBackground = true;
      t.Priority = ThreadPriority.Lowest;
      t.Start();
    }

    void WaitAndCloseForm()
    {
      // ビープ設定
      bool isFirstLoop;
      DateTime nowTime;
      isFirstLoop = false;
      nowTime = DateTime.Now;

      // Beeps once, or once per pass when looping, until auto close time, close of the form, or
      // the global AllClose flag.
      while (true)
      {
        if (this.isBeep && isFirstLoop == false)
        {
          Console.Beep(440, 50); // 440Hz、50ms
          if (isLoop == false) isFirstLoop = true;
        }

        // A hidden form that would never close automatically is closed after one second so a
        // looping sound stops.
        if ((this.isAutoClose && DateTime.Now - nowTime >= System.TimeSpan.FromSeconds(this.waitSec))
          || ( !this.isDispMes && !this.isAutoClose && DateTime.Now - nowTime >= System.TimeSpan.FromSeconds(1)) // メッセージ非表示かつ自動クローズOFFの場合は1秒後に閉じる
          || this.disposed
          || AllClose
        )
        {
          break;
        }
        else if (!this.isAutoClose && !this.isLoop)
        {
          // 自動で閉じないかつ、ループもしない場合は、ここでメッセージスレッドは終了
          return;
        }
        // 無駄に負荷をかけない
        Thread.Sleep(950); // 1 カウントが 0.95s くらいになる
      }

      if (!form.IsDisposed)
      {
        // The form belongs to the UI thread, so the close is marshalled there; a user closing it at
        // the same moment disposes it first, which Invoke reports as an InvalidOperationException.
        try{
          form.Invoke((MethodInvoker)delegate()
          {
            form.Close();
          });
        }catch(InvalidOperationException){
        }
      }
    }

    void form_Disposed(object sender, EventArgs e)
    {
      // Stopping the player when the form goes away ends a looping sound.
      if (player != null)
      {
        player.Stop();
      }
      // Tells the wait loop the form is gone so it exits on its next pass.
      this.disposed = true;
    }
  }
}
