/*
 * Holds every application setting as a static field with a default value, so any code can read a
 * setting directly. The instance property objs packs these fields into an object array for saving
 * and unpacks such an array back into the fields. Position in the array is the only link between a
 * value and its field, so the getter and the setter must list the same fields in the same order.
 * Fields with suffixes 1 to 4 are read by StudyTimer at work end and rest end, by CountDownTimer,
 * and by AlarmTimer, in that order.
 */
using System;
using System.Drawing;
using System.IO;

namespace StudyTimer
{
	/// <summary>
	/// システムパラメータを保持するクラス
	/// ※個別に参照できるようstaticにしている
	///   保存・読み込み時はobjsで一括して取得・設定する
	/// </summary>
	public class Opts
	{
		// デフォルト
		public static bool Start_Minimize = false;				// 起動時最小化中かどうか
		public static bool EndWorkTime_Activate = false;		// 作業時間終了時にアクティブ化するかどうか
		public static bool EndRestTime_Activate = true;		// 休憩時間終了時にアクティブ化するかどうか
		/// <summary>
		/// Read by StudyTimer.Check: when true, credits and the loop counter return to zero each
		/// time BaseTimer.Check reports a day boundary.
		/// </summary>
		public static bool CreditsIsToday = false;              // クレジットを当日有効化する
		/// <summary>
		/// Read by BaseTimer.Check at a day boundary: when true, the daily total is rebased so that
		/// only time after the boundary counts.
		/// </summary>
		public static bool TotalTimeIsToday = false;            // 総計を当日有効化する
		public static bool TopMost = false;
		public static bool CollectWorkingSet = false;
		public static int CollectSeconds = 60;

		public static String name = "";							// 最終トグル選択の作業名
		public static int workTime = 48;						// 最終入力の作業名時間
		public static int restTime = 12;						// 最終入力の作業名休憩時間
		public static int CountDownMinutes = 0;					// 最終入力のカウントダウン設定時間
		public static DateTime Alarm =  DateTime.MinValue;		// 最終入力のアラーム設定時間
		public static bool EnableAlarm = false;					// アラーム設定の有効・無効
		public static bool DispFloatForm = true;				// 小窓を表示するか
		public static bool HideExceptionMes = false;			// 保存できない例外メッセージを隠すかどうか
		public static Point FloatFormPos = new Point(400,0);	// 小窓の表示座標
		public static int FloatOpacity = 50;					// 小窓の透過度
		/// <summary>
		/// When a message is off and auto close is off as well, MsgThread closes its hidden form
		/// after about one second.
		/// </summary>
		public static bool IsDispMes1 = true, IsDispMes2 = true, IsDispMes3 = true, IsDispMes4 = true;		// 【作業、休憩、ｶｳﾝﾄﾀﾞｳﾝ、ｱﾗｰﾑ】メッセージ表示
		/// <summary>
		/// MsgThread sounds a short 440 Hz beep once, or on every pass of its wait loop when the
		/// matching IsLoop flag is set.
		/// </summary>
		public static bool IsBeep1 = false, IsBeep2 = false, IsBeep3 = false, IsBeep4 = false;				// 【作業、休憩、ｶｳﾝﾄﾀﾞｳﾝ、ｱﾗｰﾑ】アラームビープ
		/// <summary>
		/// When set, MsgThread loads the matching WavFileName. If loading or playing fails, it
		/// raises a second notice that shows the file name.
		/// </summary>
		public static bool IsWav1 = true, IsWav2 = true, IsWav3 = true, IsWav4 = true;						// 【作業、休憩、ｶｳﾝﾄﾀﾞｳﾝ、ｱﾗｰﾑ】アラーム
		/// <summary>
		/// Chooses between PlayLooping and a single Play. It also keeps the beep repeating and the
		/// wait thread running until the form closes.
		/// </summary>
		public static bool IsLoop1 = true, IsLoop2 = true, IsLoop3 = true, IsLoop4 = true;			// 【作業、休憩、ｶｳﾝﾄﾀﾞｳﾝ、ｱﾗｰﾑ】ループにするかどうか
		/// <summary>
		/// When both this flag and the matching IsLoop are off, MsgThread's wait thread ends after
		/// its first pass, and the form stays until the user closes it.
		/// </summary>
		public static bool IsAutoClose1 = false, IsAutoClose2 = false, IsAutoClose3 = false, IsAutoClose4 = false;	// 【作業、休憩、ｶｳﾝﾄﾀﾞｳﾝ、ｱﾗｰﾑ】メッセージを一定時間後に消す
		/// <summary>
		/// Compared with elapsed time in a loop that sleeps 950 ms, so the form closes at most
		/// about a second after this many seconds.
		/// </summary>
		public static int CloseSec1 = 5, CloseSec2 = 5, CloseSec3 = 5, CloseSec4 = 5;						// 【作業、休憩、ｶｳﾝﾄﾀﾞｳﾝ、ｱﾗｰﾑ】何秒で消すか
		/// <summary>
		/// Derived from the system folder's parent, for example C:\Windows\System32 gives
		/// C:\Windows\Media\chimes.wav; where there is no system folder, it is \Media\chimes.wav.
		/// </summary>
		public static String WavFileName1 = (Environment.GetFolderPath(Environment.SpecialFolder.System) == "" ? "" : Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.System))) + @"\Media\chimes.wav";		// 作業側ﾀｲﾏｰ音声ﾌｧｲﾙ名
		/// <summary>
		/// Static initializers run in textual order, so WavFileName1 is already set when copied
		/// here. Assigning a new path to WavFileName1 later does not change the copies.
		/// </summary>
		public static String WavFileName2 = WavFileName1;																// 休憩側ﾀｲﾏｰ音声ﾌｧｲﾙ名
		public static String WavFileName3 = WavFileName1;																// ｶｳﾝﾄﾀﾞｳﾝﾀｲﾏｰ音声ﾌｧｲﾙ名
		public static String WavFileName4 = WavFileName1;																// ｱﾗｰﾑﾀｲﾏｰ音声ﾌｧｲﾙ名
		public static bool IsDispTime = false;							// 終了時間を現在から表示するかどうか
		public static bool IsListViewDoubleClick = false;				// 作業名リストをダブルクリックで開始するかどうか
		public static Font font = new Font("MS UI Gothic",9.75F);		// フォント
		public static Size formSize = new Size(407,130);				// サイズ
		public static Point formPos = new Point(0,0);					// 位置
		public static int categoryWidth = 54;							// カテゴリ欄の幅
		public static int nameWidth = 74;   							// 作業名欄の幅
		public static int statusWidth = 44; 							// ステータス欄の幅
		public static int spanWidth = 35;   							// 作業時間欄の幅
		public static int setsWidth = 25;   							// 区切り欄の幅
		public static int timeWidth = 67;   							// ｸﾞﾛｰﾊﾞﾙ総計欄の幅
		public static int daytimeWidth = 67;							// 　日計欄の幅
		public static int MainOpacity = 100;							// ﾒｲﾝﾌｫｰﾑの透過度
		public static bool TotalTimeIsExec = false;						// 総計の進行状況
		public static bool useXml = false;								// ﾃﾞｰﾀ読み込みを、xmlにするかどうか（falseの場合、iniをみる）
		/// <summary>
		/// A separate Font instance from floatRunningFont, so replacing one on load leaves the
		/// other as it is.
		/// </summary>
		public static Font floatFont = new Font("MS UI Gothic",12.0F,FontStyle.Bold);	// 小窓にデフォルトで描くフォント
		public static Color floatColor = Color.Black;					// 小窓にデフォルトで描く色
		public static bool isDispCountDown = false;						// カウントダウンをデフォルトで小窓に表示するかどうか
		public static Color floatBackColor = Color.White;				// 小窓にデフォルトで塗りつぶす背景色
		public static bool isDispTimeWithStart = false;					// 小窓の表示位置を作業開始時のみにする
		public static bool isReloadTimerFile = false;					// ﾀｲﾏｰﾌｧｲﾙの再読み込みを常に行う
		public static bool isDispEndTime = false;						// 小窓のカウントダウン表示を終了時刻にする
		public static bool isDispElapsedTime = true;					// 小窓のカウントダウン表示を経過時間にする
		public static int loops = 1;									// 反復回数
		public static int loopsWidth = 25;   							// 反復回数欄の幅
		public static bool isDispTimeSec = false;						// 小窓のカウントダウン表示に秒を表示する
		public static bool isRunningAsChangeFloat = false;				// 作業中の経過時間を小窓に全て表示する
		public static int floatRunningOpacity = 50;						// 作業中の小窓の透過度
		public static Font floatRunningFont = new Font("MS UI Gothic",12.0F,FontStyle.Bold);	// 作業中の小窓にデフォルトで描くフォント
		public static Color floatRunningColor = Color.Black;			// 作業中の小窓にデフォルトで描く色
		public static Color floatRunningBackColor = Color.White;		// 作業中の小窓にデフォルトで塗りつぶす背景色
		public static bool isNotForceFloatFormDispPos = false;			// 小窓の表示位置を強制しないかどうか
		/// <summary>
		/// BaseTimer.Check uses separatedHour only while this is true; otherwise the day boundary
		/// is hour 0.
		/// </summary>
		public static bool isDaySeparatedTime = false;					// 日付を区切り時間で日を区切るかどうか
		/// <summary>
		/// Compared with DateTime.Hour, so only 0 to 23 can ever match. With any other value,
		/// BaseTimer.Check never reports a new day.
		/// </summary>
		public static int separatedHour = 0;							// 区切り時間
		public static bool isResultDaySeparate = false;					// 集計を日毎にわけるかどうか
		public static int ResultDaySearateHour = 0;						// 集計を日毎にわける際の区切り時間
		public static int ResultDefaultFontSize = 9;					// 集計表示のデフォルトフォントサイズ
		public static int ResultDefaultSpan = 3;						// 集計表示のデフォルト表示期間(月)
		public static int ResultDefaultUnit = 4;						// 集計表示のデフォルト表示単位(日)
		public static bool isSaveNoticePos = false;						// 通知フォームの位置を保存するかどうか
		public static Point NoticePos = new Point(int.MinValue, int.MinValue);	// 通知フォームの位置
		public static bool ResultSwapRowColumn = false;					// クロス集計の行と列を入れ替えるかどうか
		public static bool ResultInsSpace = true;						// クロス集計の時、１個ずつスペースを入れるかどうか
		
		/// <summary>
		/// パラメータの一括取得・設定
		/// </summary>
		public object[] objs
		{
			// A new array is built on every read. Value-type settings are boxed into it, so
			// changing a field afterwards does not alter an array already returned.
			get
			{
				// This order is the saved file format. Inserting or reordering an entry shifts
				// every later value in files saved earlier, while appending after the last entry
				// lets an older, shorter array still fill all earlier fields.
				object[] objs = {
									Start_Minimize,				// 起動時最小化中かどうか
									EndWorkTime_Activate,		// 作業時間終了時にアクティブ化するかどうか
									EndRestTime_Activate,		// 休憩時間終了時にアクティブ化するかどうか
									CreditsIsToday,             // クレジットを当日有効化する
									TotalTimeIsToday,           // 総計を当日有効化する
									TopMost,					// 常に手前に表示する
									CollectWorkingSet,          // デスクトップを最小化した時ﾒﾓﾘ解放を行う
									CollectSeconds,				// WorkingSetを実行した時、何秒後に行うか
									name,						// 最終トグル選択の作業名
									workTime,					// 最終入力の作業名時間
									restTime,					// 最終入力の作業名休憩時間
									CountDownMinutes,			// 最終入力のカウントダウン設定時間
									Alarm,						// 最終入力のアラーム設定時間
									EnableAlarm,				// アラーム設定の有効・無効
									DispFloatForm,				// 小窓を表示するか
									HideExceptionMes,			// 保存できない例外メッセージを隠すかどうか
									FloatFormPos,				// 小窓の表示座標
									FloatOpacity,				// 小窓の透過度
									IsDispMes1,					// 作業終了メッセージを表示する
									IsDispMes2,					// 休憩終了メッセージを表示する
									IsDispMes3,					// カウントダウン終了メッセージを表示する
									IsDispMes4,					// アラーム終了メッセージを表示する
									IsBeep1,					// 作業終了ビープ音の有効・無効
									IsBeep2,					// 休憩終了ビープ音の有効・無効
									IsBeep3,					// カウントダウン終了ビープ音の有効・無効
									IsBeep4,					// アラーム終了ビープ音の有効・無効
									IsWav1,						// 作業終了音の有効・無効
									IsWav2,						// 休憩終了音の有効・無効
									IsWav3,						// カウントダウン終了音の有効・無効
									IsWav4,						// アラーム終了音の有効・無効
									IsLoop1,					// 作業終了音ループ
									IsLoop2,					// 休憩終了音ループ
									IsLoop3,					// カウントダウン終了音ループ
									IsLoop4,					// アラーム終了音ループ
									IsAutoClose1,				// メッセージを一定時間後に消す
									IsAutoClose2,				// メッセージを一定時間後に消す
									IsAutoClose3,				// メッセージを一定時間後に消す
									IsAutoClose4,				// メッセージを一定時間後に消す
									CloseSec1,					// 何秒後に消すか
									CloseSec2,					// 何秒後に消すか
									CloseSec3,					// 何秒後に消すか
									CloseSec4,					// 何秒後に消すか
									WavFileName1,				// 作業側ﾀｲﾏｰ音声ﾌｧｲﾙ名
									WavFileName2,				// 休憩側ﾀｲﾏｰ音声ﾌｧｲﾙ名
									WavFileName3,				// ｶｳﾝﾄﾀﾞｳﾝﾀｲﾏｰ音声ﾌｧｲﾙ名
									WavFileName4,				// ｱﾗｰﾑﾀｲﾏｰ音声ﾌｧｲﾙ名
									IsDispTime,					// 終了時間を現在から表示するかどうか
									IsListViewDoubleClick,		// 作業名リストをダブルクリックで開始するかどうか
									font,						// フォント
									formSize,					// サイズ
									formPos,					// 位置
									categoryWidth,              // カテゴリ欄の幅
									nameWidth,					// 作業名欄の幅
									statusWidth,				// ステータス欄の幅
									spanWidth,					// 作業時間欄の幅
									setsWidth,					// 区切り欄の幅
									timeWidth,					// ｸﾞﾛｰﾊﾞﾙ総計欄の幅
									daytimeWidth,				// 　日計欄の幅
									MainOpacity,				// ﾒｲﾝﾌｫｰﾑの透過度
									TotalTimeIsExec,			// 総計の進行状況
									useXml,						// ﾃﾞｰﾀ読み込みを、xmlにするかどうか
									floatFont,					// 小窓にデフォルトで描くフォント
									floatColor,					// 小窓にデフォルトで描く色
									isDispCountDown,			// カウントダウンを小窓にデフォルトで表示するかどうか
									floatBackColor,				// 小窓にデフォルトで塗りつぶす背景色
									isDispTimeWithStart,		// 小窓の表示位置を作業開始時のみにする
									isReloadTimerFile,			// ﾀｲﾏｰﾌｧｲﾙの再読み込みを常に行う
									isDispEndTime,				// 小窓のカウントダウン表示を終了時刻にする
									isDispElapsedTime,			// 小窓のカウントダウン表示を経過時間にする
									loops,						// 反復回数
									loopsWidth,					// 反復回数欄の幅
									isDispTimeSec,				// 小窓のカウントダウン表示に秒を表示する
									isRunningAsChangeFloat,		// 作業中の経過時間を小窓に表示する
									floatRunningOpacity,		// 小窓の作業中の透過度
									floatRunningFont,			// 小窓の作業中に描くフォント
									floatRunningColor,			// 小窓の作業中に描く色
									floatRunningBackColor,		// 小窓の作業中に描く背景色
									isNotForceFloatFormDispPos,	// 小窓の表示位置を強制しないかどうか
									isDaySeparatedTime,			// 日付を区切り時間で日を区切るかどうか
									separatedHour,				// 区切り時間
									isResultDaySeparate,		// 集計を日毎にわけるかどうか
									ResultDaySearateHour,		// 集計を日毎にわける際の区切り時間
									ResultDefaultFontSize,		// 集計表示のデフォルトフォントサイズ
									ResultDefaultSpan,			// 集計表示のデフォルト表示期間(月)
									ResultDefaultUnit,			// 集計表示のデフォルト表示単位(日)
									isSaveNoticePos,			// 通知ﾌｫｰﾑの表示位置を保存するかどうかﾌﾗｸﾞ
									NoticePos,					// 通知ﾌｫｰﾑの表示座標
									ResultSwapRowColumn,		// クロス集計の行と列を入れ替える
									ResultInsSpace				// クロス集計の時、１個ずつスペースを入れる
								};
				return objs;
			}
			set
			{
				// A null array, such as ObjectIO.Load returns on failure, leaves every setting
				// unchanged.
				if (value != null)
				{
					// Assignments run in array order. The first missing entry or wrong type
					// throws, and the empty catch swallows it, so earlier fields keep the loaded
					// values and later ones keep their current values. For example, an array one
					// entry short fills everything but the last field.
					try
					{
						int opt = 0;
						Start_Minimize = (bool)value[opt++];
						EndWorkTime_Activate = (bool)value[opt++];
						EndRestTime_Activate = (bool)value[opt++];
						CreditsIsToday = (bool)value[opt++];
						TotalTimeIsToday = (bool)value[opt++];
						TopMost = (bool)value[opt++];
						CollectWorkingSet = (bool)value[opt++];
						// Unboxing needs the exact stored type: an int stored as a long throws
						// here and stops the load at this position.
						CollectSeconds = (int)value[opt++];
						// A null entry passes the string cast, so name can become null.
						name = (string)value[opt++];
						workTime = (int)value[opt++];
						restTime = (int)value[opt++];
						CountDownMinutes = (int)value[opt++];
						Alarm = (DateTime)value[opt++];
						EnableAlarm = (bool)value[opt++];
						DispFloatForm = (bool)value[opt++];
						HideExceptionMes = (bool)value[opt++];
						FloatFormPos = (Point)value[opt++];
						FloatOpacity = (int)value[opt++];
						IsDispMes1 = (bool)value[opt++];
						IsDispMes2 = (bool)value[opt++];
						IsDispMes3 = (bool)value[opt++];
						IsDispMes4 = (bool)value[opt++];
						IsBeep1 = (bool)value[opt++];
						IsBeep2 = (bool)value[opt++];
						IsBeep3 = (bool)value[opt++];
						IsBeep4 = (bool)value[opt++];
						IsWav1 = (bool)value[opt++];
						IsWav2 = (bool)value[opt++];
						IsWav3 = (bool)value[opt++];
						IsWav4 = (bool)value[opt++];
						IsLoop1 = (bool)value[opt++];
						IsLoop2 = (bool)value[opt++];
						IsLoop3 = (bool)value[opt++];
						IsLoop4 = (bool)value[opt++];
						IsAutoClose1 = (bool)value[opt++];
						IsAutoClose2 = (bool)value[opt++];
						IsAutoClose3 = (bool)value[opt++];
						IsAutoClose4 = (bool)value[opt++];
						CloseSec1 = (int)value[opt++];
						CloseSec2 = (int)value[opt++];
						CloseSec3 = (int)value[opt++];
						CloseSec4 = (int)value[opt++];
						WavFileName1 = (String)value[opt++];
						WavFileName2 = (String)value[opt++];
						WavFileName3 = (String)value[opt++];
						WavFileName4 = (String)value[opt++];
						IsDispTime = (bool)value[opt++];
						IsListViewDoubleClick = (bool)value[opt++];
						font = (Font)value[opt++];
						formSize = (Size)value[opt++];
						formPos = (Point)value[opt++];
						categoryWidth = (int)value[opt++];
						nameWidth = (int)value[opt++];
						statusWidth = (int)value[opt++];
						spanWidth = (int)value[opt++];
						setsWidth = (int)value[opt++];
						timeWidth = (int)value[opt++];
						daytimeWidth = (int)value[opt++];
						MainOpacity = (int)value[opt++];
						TotalTimeIsExec = (bool)value[opt++];
						useXml = (bool)value[opt++];
						floatFont =  (Font)value[opt++];
						floatColor =  (Color)value[opt++];
						isDispCountDown =  (bool)value[opt++];
						floatBackColor =  (Color)value[opt++];
						isDispTimeWithStart = (bool)value[opt++];
						isReloadTimerFile = (bool)value[opt++];
						isDispEndTime = (bool)value[opt++];
						isDispElapsedTime = (bool)value[opt++];
						loops = (int)value[opt++];
						loopsWidth = (int)value[opt++];
						isDispTimeSec = (bool)value[opt++];
						isRunningAsChangeFloat = (bool)value[opt++];
						floatRunningOpacity = (int)value[opt++];
						floatRunningFont =  (Font)value[opt++];
						floatRunningColor =  (Color)value[opt++];
						floatRunningBackColor =  (Color)value[opt++];
						isNotForceFloatFormDispPos = (bool)value[opt++];
						isDaySeparatedTime = (bool)value[opt++];
						// No range check is made here; the value is used as it stands by
						// BaseTimer.Check.
						separatedHour = (int)value[opt++];
						isResultDaySeparate = (bool)value[opt++];
						ResultDaySearateHour = (int)value[opt++];
						ResultDefaultFontSize = (int)value[opt++];
						ResultDefaultSpan = (int)value[opt++];
						ResultDefaultUnit = (int)value[opt++];
						isSaveNoticePos = (bool)value[opt++];
						NoticePos = (Point)value[opt++];
						ResultSwapRowColumn = (bool)value[opt++];
						// With a new setting appended after this line, an older file ends before
						// it and throws only there, keeping all earlier loaded values.
						ResultInsSpace = (bool)value[opt++];
					}catch{}
				}
			}
		}
	}
}
