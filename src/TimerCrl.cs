/*
 * Manages a set of timers in a single Hashtable and drives them by key. Study timers use
 * "category\tname" as the key, while the other kinds use the bare name. The constructor opens the
 * StudyTimer stamp file and Close stops every timer before closing it, so a TimerCrl must be
 * created before use and closed at the end. Click allows only one study timer to run at a time.
 * The ListView methods fill and refresh rows by fixed column positions. Study timers are saved and
 * loaded as SerialClass arrays, in XML or binary format depending on Opts.useXml.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace StudyTimer
{
	using Hash = System.Collections.Hashtable;
	using Entry = System.Collections.DictionaryEntry;

	/// <summary>
	/// 複数のタイマーを制御するクラス
	/// </summary>
	public class TimerCrl
	{
		/// <summary>
		/// Values are BaseTimer subclasses. Every lookup must pass the same key format the timer
		/// was added with, or it finds nothing.
		/// </summary>
		Hash ht = new Hash();
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="fname">ログファイルの名前</param>
		public TimerCrl( string fname )
		{
			StudyTimer.OpenStampFile( fname );
		}

		/// <summary>
		/// タイマーの追加
		/// </summary>
		/// <param name="timerName">タイマーの名前</param>
		/// <param name="count">カウント時間(分)</param>
		public void Add(string timerName, int count)
		{
			BaseTimer timer = new BaseTimer();

			// Hashtable.Add throws ArgumentException if timerName is already present.
			ht.Add( timerName, timer );
		}

		/// <summary>
		/// StudyTimerの追加
		/// </summary>
		/// <param name="category">タイマーのカテゴリ</param>
		/// <param name="timerName">タイマーの名前</param>
		/// <param name="workTime">勉強時間(分)</param>
		/// <param name="restTime">休憩時間(分)</param>
		/// <param name="loops">勉強する回数</param>
		public void AddStudyTimer(string category, string timerName, int workTime, int restTime, int loops)
		{
			// For example, category "Math" and name "Ch1" give "Math\tCh1", so the same name in
			// two categories yields two distinct entries.
			string key = category + "\t" + timerName;

			// The duplicate check runs before the empty-name check. Both show a message and return
			// without adding anything.
			if( ht.ContainsKey( key ) )
			{
				MessageBox.Show( Str.AlreadyErr, Str.InputErr );
				return;
			}

			if( timerName == "" || category == "" )
			{
				MessageBox.Show( Str.NoNameErr, Str.InputErr );
				return;
			}

			// Minutes become TimeSpans here, so workTime 25 is stored as 00:25:00.
			StudyTimer timer = new StudyTimer( category, timerName, TimeSpan.FromMinutes( workTime ), TimeSpan.FromMinutes( restTime ), loops );

			ht.Add( key, timer );
		}
		
		/// <summary>
		/// AlarmTimerの追加
		/// </summary>
		/// <param name="timerName">タイマーの名前</param>
		/// <param name="hh">アラームの時</param>
		/// <param name="mm">アラームの分</param>
		public void AddAlarmTimer(string timerName, int hh, int mm)
		{
			AlarmTimer timer = new AlarmTimer( timerName, hh, mm );
			// Unlike AddStudyTimer, there is no duplicate check, so a repeated name makes
			// Hashtable.Add throw.
			ht.Add( timerName, timer );
		}

		/// <summary>
		/// CountDownTimerの追加
		/// </summary>
		/// <param name="timerName">タイマーの名前</param>
		/// <param name="hh">指定秒数分(時)</param>
		/// <param name="mm">指定秒数分(分)</param>
		public void AddDownTimer(string timerName, int hh, int mm)
		{
			// hh and mm form the span directly: 1 and 30 give 01:30:00.
			CountDownTimer timer = new CountDownTimer( timerName, new TimeSpan( hh, mm, 0 ) );
			ht.Add( timerName, timer );
		}

		/// <summary>
		/// タイマーが休憩中
		/// </summary>
		/// <param name="timerName">タイマーの名前</param>
		/// <returns>休憩中の場合 true</returns>
		public bool IsRestStudyTimer( string timerName )
		{
			// The key must exist and hold a StudyTimer. A missing key yields null, which the next
			// line dereferences, and any other timer type fails the cast.
			StudyTimer st = (StudyTimer)ht[timerName];

			if( st.onTimer2Flg )
				return true;

			return false;
		}
		
		/// <summary>
		/// StudyTimerの属性を取得(分)
		/// </summary>
		/// <param name="timerName">タイマーの名前</param>
		/// <param name="workTime">勉強時間</param>
		/// <param name="restTime">休憩時間</param>
		/// <param name="loops">勉強する回数</param>
		public void GetAttrStudyTimer( string timerName, out int workTime, out int restTime, out int loops )
		{
			StudyTimer st = (StudyTimer)ht[timerName];
			// The int cast truncates: a 25.5-minute span reads back as 25.
			workTime = (int)st.countSpan1.TotalMinutes;
			restTime = (int)st.countSpan2.TotalMinutes;
			loops = st.loops;
		}

		/// <summary>
		/// StudyTimerの属性を変更(分)
		/// </summary>
		/// <param name="timerName">タイマーの名前</param>
		/// <param name="workTime">勉強時間</param>
		/// <param name="restTime">休憩時間</param>
		/// <param name="loops">勉強する回数</param>
		public void SetAttrStudyTimer( string timerName, int workTime, int restTime, int loops )
		{
			// An unknown key is ignored silently.
			if( ht.Contains( timerName ) )
			{
				StudyTimer st = (StudyTimer)ht[timerName];

				st.countSpan1 = TimeSpan.FromMinutes( workTime );
				st.countSpan2 = TimeSpan.FromMinutes( restTime );
				st.loops = loops;
			}
		}

		/// <summary>
		/// タイマーの開始
		/// </summary>
		/// <param name="timerName">タイマーの名前</param>
		public void Start(string timerName)
		{
			// Works for any timer type, but the key must exist.
			BaseTimer timer = (BaseTimer)ht[timerName];
			timer.Start();
		}

		/// <summary>
		/// タイマーの停止
		/// </summary>
		/// <param name="timerName">タイマーの名前</param>
		public void Stop(string timerName)
		{
			BaseTimer timer = (BaseTimer)ht[timerName];
			timer.Stop();
		}

		/// <summary>
		/// 本日の合計をクリア
		/// </summary>
		public void AllResetDayTotal()
		{
			foreach( Entry f in ht )
			{
				BaseTimer timer = (BaseTimer)f.Value;
				timer.ResetDayTotal();
			}
		}
		/// <summary>
		/// クリック
		/// </summary>
		/// <param name="timerName">タイマーの名前</param>
		/// <returns>1:カウント開始した場合</returns>
		public int Click(string timerName)
		{
			// Only study timers react. The method returns 1 when it started the timer, and 0 when
			// it stopped the timer or the entry is not a StudyTimer.
			BaseTimer studyTimer = (BaseTimer)ht[timerName];
			if( studyTimer is StudyTimer )
			{
				if( studyTimer.IsStart() )
				{
					studyTimer.Stop();
				}
				else
				{
					// Stops every other running study timer first, so at most one runs at a time.
					// Other timer kinds keep running. Stopping does not change the table, so
					// enumerating it here is allowed.
					foreach( Entry f in ht )
					{
						BaseTimer timer = (BaseTimer)f.Value;
						if( timer.IsStart() && timer is StudyTimer )
							timer.Stop();
					}
					studyTimer.Start();
					return 1;
				}
			}

			return 0;
		}

		/// <summary>
		/// 削除
		/// </summary>
		/// <param name="timerName">タイマーの名前</param>
		public void Remove(string timerName)
		{
			BaseTimer timer = (BaseTimer)ht[timerName];
			// A missing key gives null, and nothing happens. Otherwise the timer is stopped before
			// it leaves the table.
			if( timer != null )
			{
				timer.Stop();
				ht.Remove( timerName );
			}
		}

		/// <summary>
		/// タイマーのリセット
		/// </summary>
		/// <param name="timerName">タイマーの名前</param>
		public void Reset(string timerName)
		{
			BaseTimer timer = (BaseTimer)ht[timerName];
			if( timer is StudyTimer )
			{
				StudyTimer studyTimer = (StudyTimer)timer;

				// Unlike AllReset, the timer is neither stopped nor reset, and the day total is
				// set to minus the current progressSpan instead of zero.
				studyTimer.dayTotalProgressSpan = -studyTimer.progressSpan;	// "本日合計"の値が調整される

				studyTimer.credits = 0;
				studyTimer.loops_count = 0;
			}
		}

		/// <summary>
		/// タイマーのリセット
		/// </summary>
		/// <param name="timerName">タイマーの名前</param>
		public void AllReset(string timerName)
		{
			BaseTimer timer = (BaseTimer)ht[timerName];
			if( timer is StudyTimer )
			{
				StudyTimer studyTimer = (StudyTimer)timer;
				// Order: stop, reset the timer's own counters, then zero the day total, credits
				// and loop count.
				timer.Stop();
				timer.Reset();

				studyTimer.dayTotalProgressSpan = TimeSpan.Zero;	// "本日合計"の値

				studyTimer.credits = 0;
				studyTimer.loops_count = 0;
			}
		}

		/// <summary>
		/// 最初からカウントを開始する
		/// </summary>
		/// <param name="timerName">タイマーの名前</param>
		public void ReStart(string timerName)
		{
			BaseTimer timer = (BaseTimer)ht[timerName];
			if( timer is StudyTimer )
			{
				// The stop-reset-start order restarts the count from zero even if the timer was
				// running.
				timer.Stop();
				timer.Reset();
				timer.Start();
			}
		}

		/// <summary>
		/// スタート中
		/// </summary>
		/// <param name="timerName">タイマーの名前</param>
		/// <returns>スタート中の場合 true</returns>
		public bool IsStart(string timerName)
		{
			BaseTimer timer = (BaseTimer)ht[timerName];
			// A missing key returns false instead of throwing.
			if( timer != null )
				return timer.IsStart();
			return false;
		}

		/// <summary>
		/// カウントダウンの残りの経過時間
		/// </summary>
		/// <param name="timerName">タイマーの名前</param>
		/// <returns>残り時間</returns>
		public TimeSpan GetRestSpan(string timerName)
		{
			BaseTimer timer = (BaseTimer)ht[timerName];
			// Returns Zero for a missing key or any timer that is not a CountDownTimer.
			if( timer is CountDownTimer )
			{
				return ((CountDownTimer)timer).GetRestSpan();
			}
			return TimeSpan.Zero;
		}

		/// <summary>
		/// クリア
		/// </summary>
		public void Clear()
		{
			foreach( Entry f in ht )
			{
				BaseTimer timer = (BaseTimer)f.Value;
			}
			// Removes every entry. Unlike Remove, Stop is not called on the timers.
			ht.Clear();
		}

		/// <summary>
		/// チェック
		/// </summary>
		/// <returns>1:タイマーがスタートした場合</returns>
		public int Check()
		{
			int ret = 0;

			foreach( Entry f in ht )
			{
				BaseTimer timer = (BaseTimer)f.Value;
				// The per-timer results are added, so the total can exceed 1 when several timers
				// report in the same check.
				ret += timer.Check();
			}
			return ret;
		}
		
		/// <summary>
		/// Timerの終了
		/// </summary>
		public void Close()
		{
			foreach( Entry f in ht )
			{
				BaseTimer timer = (BaseTimer)f.Value;
				// Every timer is stopped before the shared stamp file is closed.
				timer.Stop();
			}
			StudyTimer.CloseStampFile();
		}

		/// <summary>
		/// StudyTimerを全て停止
		/// </summary>
		public void AllStopStudyTimer()
		{
			foreach( Entry f in ht )
			{
				BaseTimer timer = (BaseTimer)f.Value;
				if( timer is StudyTimer )
				{
					timer.Stop();
				}
			}
		}
		
		/// <summary>
		/// StudyTimerの合計経過時間と経過時間を文字列で取得する
		/// </summary>
		/// <param name="name">タイマーの名前</param>
		/// <returns>合計経過時間と経過時間をつなげた文字列</returns>
		public string GetAll( string name )
		{
			StudyTimer timer = (StudyTimer)ht[name];

			string str = timer.totalProgressSpan.ToString() + timer.progressSpan.ToString();

			return str;
		}

		/// <summary>
		/// 現在動作しているタイマーの情報を取得
		/// </summary>
		/// <param name="isCountDown">カウントダウン表示するかどうか</param>
		/// <param name="category">カテゴリ</param>
		/// <param name="timerName">タイマーの名前</param>
		/// <param name="timeStr">表示する時間</param>
		/// <param name="isRest">休憩中かどうか</param>
		public void GetCurrentStudyTimerName(bool isCountDown, out string category, out string timerName, out string timeStr, out bool isRest )
		{
			// If no study timer is running, the outputs stay null, null, null and false.
			isRest = false;

			category = null;
			timerName = null;
			timeStr = null;

			foreach( Entry f in ht )
			{
				BaseTimer timer = (BaseTimer)f.Value;
				// Takes the first running study timer in Hashtable order. Because Click keeps at
				// most one running, that is normally the only one. timerName gets timer.name, not
				// the table key.
				if( timer is StudyTimer && timer.IsStart() )
				{
					timerName = timer.name;
					// Counts down only when a work span is set. The remaining time is the current
					// phase's span minus progress: 25 minutes of work with 10 elapsed gives
					// "00:15:00". During rest, countSpan2 is used.
					if( isCountDown && ((StudyTimer)timer).countSpan1 > TimeSpan.Zero )
					{
						if( ((StudyTimer)timer).onTimer2Flg )
							timeStr = (((StudyTimer)timer).countSpan2 - timer.GetProgressSpan()).ToString();
						else
							timeStr = (((StudyTimer)timer).countSpan1 - timer.GetProgressSpan()).ToString();
					}
					else
					{
						timeStr = timer.GetProgressSpan().ToString();
					}

					string times = "";

					//終わりの時刻を表示
					if( Opts.isDispEndTime && ((StudyTimer)timer).countSpan1 > TimeSpan.Zero )
					{
						if( ((StudyTimer)timer).onTimer2Flg )
						{
							DateTime dt1 = DateTime.Now + ((StudyTimer)timer).countSpan2 - timer.GetProgressSpan();
							times = dt1.ToString( "HH:mm" );
						}
						else
						{
							DateTime dt1 = DateTime.Now + ((StudyTimer)timer).countSpan1 - timer.GetProgressSpan();
							times = dt1.ToString( "HH:mm" );
						}

						if( Opts.isDispElapsedTime )
							times = string.Format( "[{0}終]", times );
						else
							times = string.Format( "{0}終", times );
					}

					// With elapsed display on, the end time is appended, as in "00:15:00[14:15終]".
					// With it off, only the end-time text remains, which is "" when end time is
					// not shown either.
					if( Opts.isDispElapsedTime )
						timeStr = timeStr + times;
					else
						timeStr = times;

					category = ((StudyTimer)timer).category;
					isRest = ((StudyTimer)timer).onTimer2Flg;
					break;
				}
			}
		}

		/// <summary>
		/// ListViewを初期化する。
		/// </summary>
		/// <param name="listView">表示するListView</param>
		public void InitListViewItem( ListView listView )
		{
			// Rebuilds the list from scratch with study timers only. Column order: 0 category, 1
			// name, 2 status, 3 work minutes, 4 credits, 5 remaining loops, 6 progress, 7 day
			// total. The update methods depend on these indexes.
			listView.Items.Clear();
			listView.View = View.Details;
			listView.Font = Opts.font;
			foreach( Entry f in ht )
			{
				BaseTimer timer = (BaseTimer)f.Value;
				if( timer is StudyTimer )
				{
					StudyTimer studyTimer = (StudyTimer)timer;
					ListViewItem item = new ListViewItem();
					item.Text = studyTimer.category;		// カテゴリ名
					item.SubItems.Add( studyTimer.name );	// タイマーの名前
					item.SubItems.Add( studyTimer.GetStrTimerStatus() );	// ステータス
					item.SubItems.Add( studyTimer.countSpan1.TotalMinutes.ToString() );	// 学習時間
					item.SubItems.Add( studyTimer.GetCredits().ToString() ); // 取得単位
					item.SubItems.Add( studyTimer.GetRestLoops().ToString() ); // 残りのループ回数
					item.SubItems.Add( studyTimer.GetProgressSpan().ToString() ); // 経過経過
					item.SubItems.Add( studyTimer.GetDayProgressSpan().ToString() );	// 本日合計

					listView.Items.Add( item );
				}
			}
		}

		/// <summary>
		/// ListViewのアイテムを更新する。
		/// </summary>
		/// <param name="listView">表示するListView</param>
		public void UpdateListViewItem(ListView listView)
		{
			foreach(ListViewItem item in listView.Items)
			{
				// Rebuilds the table key from columns 0 and 1. Rows whose key is no longer in the
				// table are left untouched.
				string timerName = item.Text + "\t" + item.SubItems[1].Text;
				if( ht.ContainsKey( timerName ) )
				{
					BaseTimer timer = (BaseTimer)ht[timerName];
					if( timer is StudyTimer )
					{
						StudyTimer studyTimer = (StudyTimer)timer;
						// Running timers get a full refresh, and so do rows whose status cell is
						// still non-empty. Other rows update only remaining loops and day total,
						// and their status is blanked.
						if( studyTimer.IsStart() || item.SubItems[2].Text != "" )
						{
							item.SubItems[2].Text = studyTimer.GetStrTimerStatus();	// ステータス
							item.SubItems[4].Text = studyTimer.GetCredits().ToString(); // 取得単位
							item.SubItems[5].Text = studyTimer.GetRestLoops().ToString(); // 残りのループ回数
							item.SubItems[6].Text = studyTimer.GetProgressSpan().ToString(); // 経過経過
							item.SubItems[7].Text = studyTimer.GetDayProgressSpan().ToString();	// 本日合計
						}
						else
						{
							item.SubItems[5].Text = studyTimer.GetRestLoops().ToString(); // 残りのループ回数
							item.SubItems[7].Text = studyTimer.GetDayProgressSpan().ToString();	// 本日合計

							if( item.SubItems[2].Text != "" )
							{
								item.SubItems[2].Text = "";
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// ListViewのアイテムを更新する。
		/// </summary>
		/// <param name="listView">表示するListView</param>
		public void AllUpdateListViewItem(ListView listView)
		{
			// Refreshes columns 2–7 for every matching row whether or not it is running, including
			// the work minutes in column 3, which UpdateListViewItem never touches.
			foreach(ListViewItem item in listView.Items)
			{
				string timerName = item.Text + "\t" + item.SubItems[1].Text;
				if( ht.ContainsKey( timerName ) )
				{
					BaseTimer timer = (BaseTimer)ht[timerName];
					if( timer is StudyTimer )
					{
						StudyTimer studyTimer = (StudyTimer)timer;
						item.SubItems[2].Text = studyTimer.GetStrTimerStatus();	// ステータス
						item.SubItems[3].Text = studyTimer.countSpan1.TotalMinutes.ToString();	// 学習時間
						item.SubItems[4].Text = studyTimer.GetCredits().ToString(); // 取得単位
						item.SubItems[5].Text = studyTimer.GetRestLoops().ToString(); // 残りのループ回数
						item.SubItems[6].Text = studyTimer.GetProgressSpan().ToString(); // 経過経過
						item.SubItems[7].Text = studyTimer.GetDayProgressSpan().ToString();	// 本日合計
					}
				}
			}
		}

		/// <summary>
		/// タイマー情報の読み込み
		/// </summary>
		/// <param name="fname">ファイル名</param>
		public void LoadFileTimer(string fname )
		{
			try 
			{
				// The table is cleared before reading, so a failed load leaves it empty or holding
				// only the entries added before the error. Every exception is swallowed.
				ht.Clear();
				SerialClass[] d;
				// The format is chosen by Opts.useXml, so it must match the setting that was in
				// effect when the file was saved.
				if( Opts.useXml )
				{
					XmlSerializer ser = new XmlSerializer(typeof(SerialClass[]));
					// ファイルを開く

					using( StreamReader sr = new StreamReader( fname ) )
					{
						d = (SerialClass[])ser.Deserialize( sr );
						//逆シリアル化

						sr.Close();
					}
				}
				else
				{
					IFormatter formatter = new BinaryFormatter();
					using( FileStream stream = new FileStream(fname, FileMode.Open) )
					{
						d = (SerialClass[])formatter.Deserialize(stream);
						//バイナリデータの逆シリアル化
					}
				}

				foreach( SerialClass f in d )
				{
					StudyTimer st = f.Load();
					// Keys are rebuilt as "category\tname", so only study timers come back. A
					// duplicate key in the file throws and ends the load at that point.
					ht.Add( st.category + "\t" + st.name, st );
				}
			} 
			catch(Exception ) 
			{ }
		}

		/// <summary>
		/// タイマー情報のセーブ
		/// </summary>
		/// <param name="fname">ファイル名</param>
		public void SaveFileTimer(string fname)
		{
			// Declared outside the try because the backup in the catch writes the same array.
			SerialClass[] d = new SerialClass[ht.Count];

			try{
				int i = 0;
				foreach( Entry f in ht )
				{
					BaseTimer timer = (BaseTimer)f.Value;
					if( timer is StudyTimer )
					{
						StudyTimer t = (StudyTimer)timer;
						d[i++] = new SerialClass( t );
					}
				}

				if( Opts.useXml )
				{
					XmlSerializer ser = new XmlSerializer(typeof(SerialClass[]));
					// ファイルを開く

					using(FileStream stream = new FileStream( Str.TimerXmlFileName, FileMode.Create))
					{
						ser.Serialize( stream, d );
						//シリアル化

						stream.Close();
					}
				}
				else
				{
					IFormatter formatter = new BinaryFormatter();
					using( FileStream stream = new FileStream(fname, FileMode.Create) )
					{
						formatter.Serialize(stream, d);  //シリアル化
					}
				}
			}
			catch
			{
				// On any failure, a message is shown and the array is written in binary to
				// StudyTimer.ini.bak in the Personal folder, whatever Opts.useXml says. Failures
				// during the backup are ignored.
				MessageBox.Show("タイマーファイルの書き込みに失敗しました.\r\nマイドキュメントにバックアップを作成します.",
								Path.GetFileName(fname),MessageBoxButtons.OK);
				try
				{
					IFormatter formatter = new BinaryFormatter();
					string bak = Environment.GetFolderPath( Environment.SpecialFolder.Personal ) + @"\StudyTimer.ini.bak";
					using( FileStream stream = new FileStream( bak, FileMode.Create ) )
					{
						formatter.Serialize(stream, d);  //シリアル化
					}
				}
				catch{}
			}
		}
	}

	/// <summary>
	/// シリアライズ可能なCLASS
	/// </summary>
	[Serializable]
	public class SerialClass : StudyTimer
	{
		/// <summary>
		/// These string fields carry the TimeSpan values, because XmlSerializer does not write
		/// TimeSpan contents. Load parses them back.
		/// </summary>
		public string span1;
		public string span2;
		public string dayspan;
		public string prospan;
		public string resspan;
		public string totalspan;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SerialClass(){}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="timer">保存するタイマー</param>
		public SerialClass( StudyTimer timer )
		{
			// TimeSpan.ToString gives forms such as "00:25:00", which TimeSpan.Parse in Load reads
			// back.
			this.span1 = timer.countSpan1.ToString();
			this.span2 = timer.countSpan2.ToString();
			this.credits = timer.credits;
			this.dayspan = timer.dayTotalProgressSpan.ToString();
			this.enableTimer1 = timer.enableTimer1;
			this.enableTimer2 = timer.enableTimer2;
			this.name = timer.name;
			this.category = timer.category;
			this.onTimer2Flg = timer.onTimer2Flg;
			this.prospan = timer.progressSpan.ToString();
			this.resspan = timer.restSpan.ToString();
			this.startFlg = timer.startFlg;
			this.startTime = timer.startTime;
			this.totalspan = timer.totalProgressSpan.ToString();
			this.today = timer.today;
			this.loops = timer.loops;
			this.loops_count = timer.loops_count;
		}
		/// <summary>
		/// Restores the spans on this same object and returns it as the StudyTimer. A malformed
		/// string makes TimeSpan.Parse throw, and LoadFileTimer catches that.
		/// </summary>
		public StudyTimer Load()
		{
			this.countSpan1 = TimeSpan.Parse(this.span1);
			this.countSpan2 = TimeSpan.Parse(this.span2);
			this.dayTotalProgressSpan = TimeSpan.Parse(this.dayspan);
			this.progressSpan = TimeSpan.Parse(this.prospan);
			this.restSpan = TimeSpan.Parse(this.resspan);
			this.totalProgressSpan = TimeSpan.Parse(this.totalspan);
			// A stored loop count of 0 or less is raised to 1.
			if( this.loops <= 0 )
				this.loops = 1;
			
			return this;
		}
	}
}
