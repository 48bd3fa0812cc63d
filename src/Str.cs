/*
 * Central string constants: file paths relative to the working directory, and texts shown in
 * messages. The fields are static but not readonly, so any code can reassign them.
 */
using System;

namespace StudyTimer
{
	/// <summary>
	/// 各定数定義クラス
	/// </summary>
	public static class Str
	{ 
		public static String ProgName="StudyTimer";
		/// <summary>
		/// A relative path resolves against the process's current directory at each file access, so
		/// changing that directory moves where the file is read and written.
		/// </summary>
		public static String TimerFileName = "./StudyTimer.ini"; // ※cwd現在フォルダ
		public static String TimerXmlFileName = "./StudyTimer.xml"; // ※cwd現在フォルダ
		public static String StampFileName = "./stamp.txt";  // ※cwd現在フォルダ
		public static String OptionsFileName = "./options.ini";// ※cwd現在フォルダ
		public static String CategoryFileName = "./categorys.ini";// ※cwd現在フォルダ
		public static String CategoryXmlFileName = "./categorys.xml";// ※cwd現在フォルダ
		public static String FileErr = "ファイルエラーです";
		public static String AlreadyErr = "既に登録されています";
		public static String NoNameErr = "作業名を入力してください";
		public static String ConfirmDel = "削除しますか？";
		public static String ConfirmReset = "総計、カウント、残り反復回数をリセットします";
		public static String ConfirmAllReset = "作業時間、総計、カウント、残り反復回数をリセットします";
		public static String AlarmMes = "アラーム";
		/// <summary>
		/// CountDownTimer and AlarmTimer pass their messages to MsgThread as they stand; StudyTimer
		/// adds a remaining-loop suffix to the work-end and rest-end texts.
		/// </summary>
		public static String CountDownMes = "カウントダウン終了です";
		public static String WorkEndMes = "作業終了です";
		public static String RestEndMes = "休憩終了です";
		public static String DownTimerName = "CountDownTimerCountDownTimer";
		public static String AlarmName = "AlarmTimerAlarmTimer";
		public static String AllItems = "【全項目】";
		public static String InputErr = "入力エラー";
  }
}
