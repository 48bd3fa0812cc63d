/*
 * Collects start and stop time stamps, each with a category and a name, pairs every start with the
 * stop that follows it, and turns the matched pairs into per-period totals laid out as
 * tab-separated rows. Add fills four parallel lists with one entry per stamp. Calc must run next,
 * because it builds the matched-interval arrays, the error listing and the column width that the
 * other readers use. MakeHeader and Make1LineCSV step through the same sequence of time cells via
 * SetCellScale, so a header and a row line up when both get the same start, end and scale. Padding
 * is written as ESC characters, which EscToNull or EscToSpc later remove or turn into spaces.
 */
using System;
using System.Collections;
using System.Text;

namespace StudyTimer
{
	public class WorkStamp
	{
		/// <summary>
		/// These are parallel lists: index i in all four describes the same stamp, so Add appends
		/// to each of them together.
		/// </summary>
		private ArrayList dateTime;
		private ArrayList isStart;
		private ArrayList category;
		private ArrayList name;

		/// <summary>
		/// Calc fills these arrays and sizes them to the stamp count, but only the first fixCount
		/// entries hold matched intervals.
		/// </summary>
		DateTime[] startTime;
		DateTime[] endTime;
		string[] fixCateory;
		string[] fixName;
		StringBuilder errLineStr;
		TimeSpan[] span;

		int fixCount;
		int errLineCount;

		StringBuilder csvText;

		bool IsInsSpc = true;
		bool IsPad = true;

		/// <summary>
		/// Widths are measured in Shift_JIS bytes. After Calc, both equal the longest matched
		/// category or name, and they are never below 10.
		/// </summary>
		int cateMaxStrLen;
		int nameMaxStrLen;

		public void EnablePad(bool set)
		{
			this.IsPad = set;
		}
		public void SetCsvText(StringBuilder str)
		{
			this.csvText = str;
		}
		public string GetCsvText()
		{
			return this.csvText.ToString();
		}
		/// <summary>
		/// Removes the ESC padding written by EscPad, while EscToSpc turns each ESC into one space
		/// instead.
		/// </summary>
		public string EscToNull(string str)
		{
			return str.Replace("\x1b", "");
		}
		public string EscToSpc(string str)
		{
			return str.Replace("\x1b", " ");
		}
		/// <summary>
		/// Only when IsInsSpc is set does each tab become two spaces.
		/// </summary>
		public string TabToSpc(string str)
		{
			if(this.IsInsSpc){
				return str.Replace("\t", "  ");
			}else{
				return str;
			}
		}
		public void SetInsSpc(bool set)
		{
			this.IsInsSpc = set;
		}
		public string GetErrLineStr()
		{
			return errLineStr.ToString();
		}
		public int GetErrLineCount()
		{
			return errLineCount;
		}

		public WorkStamp()
		{
			this.dateTime = new ArrayList();
			this.isStart = new ArrayList();
			this.category = new ArrayList();
			this.name = new ArrayList();
		}
		public void Add(DateTime dateTime, bool isStart, string category, string name)
		{
			this.dateTime.Add(dateTime);
			this.isStart.Add(isStart);
			this.category.Add(category);
			this.name.Add(name);
		}
		public int Count()
		{
			return this.dateTime.Count;
		}

		/// <summary>
		/// Formats one raw stamp for the error listing. The record number is 1-based and
		/// zero-padded, so index 0 prints as 00001, followed by the time, 1 for a start or 0 for a
		/// stop, the category and the name.
		/// </summary>
		private string GetErrLineStr(int line)
		{
			StringBuilder str = new StringBuilder();
			str.Append((line + 1).ToString("D5"));
			str.Append("  " + this.dateTime[line].ToString());
			str.Append(" " + ((bool)this.isStart[line] ? 1 : 0));
			str.Append(" " + (string)this.category[line]);
			str.Append(" " + (string)this.name[line]);
			str.Append(Environment.NewLine);
			return str.ToString();
		}

		/// <summary>
		/// Counting Shift_JIS bytes makes a full-width character count as 2 and an ASCII character
		/// as 1, so widths follow how wide the text looks in a fixed-width font.
		/// </summary>
		private int Bytes(string str)
		{
			return (Encoding.GetEncoding("Shift_JIS")).GetByteCount(str);
		}
		/// <summary>
		/// Pairs stamps in their stored order, without sorting them. A start followed by a stop
		/// with the same category and name, where the stop is not earlier than the start, becomes a
		/// matched interval. Example: start(A,x,9:00), start(A,x,9:10), stop(A,x,10:00) logs the
		/// 9:00 stamp as an error and keeps 9:10–10:00 with a span of 50 minutes.
		/// </summary>
		public void Calc()
		{
			startTime = new DateTime[this.Count()];
			endTime = new DateTime[this.Count()];
			span = new TimeSpan[this.Count()];
			fixCateory = new string[this.Count()];
			fixName = new string[this.Count()];

			cateMaxStrLen = 10;
			nameMaxStrLen = 10;
			errLineStr = new StringBuilder();

			// スタート記録で、(DateTime, カテゴリ, 名称)が正しく同じストップ記録があった場合の、開始時間と終了時間を配列に記録する
			// スタートと、入れ替わったストップ記録に設定の 変わり目で 半端な時間記録 を除外する
			int errLineCount = 0;
			int fixCount = 0;
			DateTime prevStartTime = DateTime.MinValue;
			DateTime prevStopTime = DateTime.MinValue;
			string prevCategory = "";
			string prevName = "";
			for(int i = 0; i < this.Count(); i++){
				if((bool)this.isStart[i]){
					// A start is still pending and got no stop. That pending start is always the
					// previous record, because every stop clears prevStartTime.
					if(prevStartTime != DateTime.MinValue){
						errLineCount++;
						this.errLineStr.Append(this.GetErrLineStr(i - 1));
					}
					prevStartTime = (DateTime)this.dateTime[i];
					prevStopTime = DateTime.MinValue;
					prevCategory = (string)this.category[i];
					prevName = (string)this.name[i];
				}else{
					// A stop with no open start is logged on its own and leaves nothing pending.
					if(prevStartTime == DateTime.MinValue || prevStopTime != DateTime.MinValue){
						prevStartTime = DateTime.MinValue;
						prevStopTime = (DateTime)this.dateTime[i];
						prevCategory = "";
						prevName = "";
						errLineCount++;
						this.errLineStr.Append(this.GetErrLineStr(i));
					}else{
						prevStopTime = (DateTime)this.dateTime[i];
						if(prevCategory == (string)this.category[i] && prevName == (string)this.name[i] && prevStopTime - prevStartTime >= TimeSpan.Zero){
							startTime[fixCount] = prevStartTime;
							endTime[fixCount] = prevStopTime;
							fixCateory[fixCount] = prevCategory;
							fixName[fixCount] = prevName;
							span[fixCount] = prevStopTime - prevStartTime;
							fixCount++;
							if(cateMaxStrLen < Bytes(prevCategory)) cateMaxStrLen = Bytes(prevCategory);
							if(nameMaxStrLen < Bytes(prevName)) nameMaxStrLen = Bytes(prevName);
						}else{
							// When the category, the name or the order does not match, both the
							// start and the stop are counted and logged.
							errLineCount += 2;
							this.errLineStr.Append(this.GetErrLineStr(i - 1));
							this.errLineStr.Append(this.GetErrLineStr(i));
						}
						prevStartTime = DateTime.MinValue;
					}
				}
			}
			// The locals shadow the fields of the same names, so the results reach the fields only
			// here.
			this.fixCount = fixCount;
			this.errLineCount = errLineCount;
			// Both widths are set to the larger one, so every padded column comes out the same
			// width.
			if(cateMaxStrLen > nameMaxStrLen){
				nameMaxStrLen = cateMaxStrLen;
			}else{
				cateMaxStrLen = nameMaxStrLen;
			}
		}

		// 正しい記録のみ (開始、停止 日時, カテゴリ, 名称) で文字列化
		public StringBuilder GetFixString()
		{
			// Returns an empty builder when Calc found no matched pairs.
			StringBuilder result = new StringBuilder();
			for(int i = 0; i < this.fixCount; i++){
				result.Append(this.startTime[i].ToString());
				result.Append("\t");
				result.Append(this.endTime[i].ToString());
				result.Append(" \t");
				result.Append(this.span[i].ToString());
				result.Append("\t");
				result.Append(fixCateory[i].ToString());
				result.Append("\t");
				result.Append(fixName[i].ToString());
				result.Append(Environment.NewLine);
			}
			return result;
		}
		// 正しい記録のみのカテゴリーをユニークに文字列配列化
		public string[] GetCategoryString()
		{
			// Hashtable enumeration order is unspecified, so each category appears once but in no
			// particular order.
			Hashtable t = new Hashtable();
			for(int i = 0; i < this.fixCount; i++){
				if(!t.ContainsKey(fixCateory[i])){
					t.Add(fixCateory[i], null);
				}
			}
			string[] str = new string[t.Count];
			int j = 0;
			foreach(DictionaryEntry e in t){
				str[j] = (string)e.Key;
				j++;
			}
			return str;
		}
		// 正しい記録のみの名称をユニークに文字列配列化
		public string[] GetNameString()
		{
			Hashtable t = new Hashtable();
			for(int i = 0; i < this.fixCount; i++){
				if(!t.ContainsKey(fixName[i])){
					t.Add(fixName[i], null);
				}
			}
			string[] str = new string[t.Count];
			int j = 0;
			foreach(DictionaryEntry e in t){
				str[j] = (string)e.Key;
				j++;
			}
			return str;
		}
		// 正しい記録のみのカテゴリー名称をユニークに文字列配列化
		public string[] GetCateNameString(string category, string name)
		{
			// An empty category or name applies no filter on that field. Keys join category and
			// name with a tab, so each pair appears once.
			Hashtable t = new Hashtable();
			for(int i = 0; i < this.fixCount; i++){
				string str = fixCateory[i] + "\t" + fixName[i];
				if(category != ""){
					if(category != fixCateory[i])continue;
				}
				if(name != ""){
					if(name != fixName[i])continue;
				}
				if(!t.ContainsKey(str)){
					t.Add(str, null);
				}
			}
			string[] s = new string[t.Count];
			int j = 0;
			foreach(DictionaryEntry e in t){
				s[j] = (string)e.Key;
				j++;
			}
			return s;
		}

		// 正しい記録のみで、指定区間の合計時間を求める
		public TimeSpan GetTotalSpan(DateTime startTime, DateTime endTime, string category, string name)
		{
			// Each matched interval is clipped to the window, and only the overlap is added.
			// Example: an interval of 9:00–10:00 with a window of 9:30–12:00 adds 30 minutes, and
			// an interval that only touches the window edge adds zero. An empty category or name
			// matches every record.
			TimeSpan result = TimeSpan.Zero;
			for(int i = 0; i < this.fixCount; i++){
				if(category != ""){
					if(category != fixCateory[i])continue;
				}
				if(name != ""){
					if(name != fixName[i])continue;
				}
				if(endTime < this.startTime[i])continue;
				if(startTime > this.endTime[i])continue;
				DateTime tsp = this.startTime[i];
				DateTime tep = this.endTime[i];
				if(startTime > this.startTime[i])tsp = startTime;
				if(endTime < this.endTime[i])tep = endTime;
				result += tep - tsp;
			}
			return result;
		}
		/// <summary>
		/// Moves endTime forward one cell from its own value and sets nextStartTime to startTime
		/// plus one cell. Callers pass the running cell end and the cell start, which begin equal,
		/// so the two advance in step. All steps 100 years, so most ranges fit in one cell.
		/// </summary>
		private void SetCellScale(CellScale cellScale, DateTime startTime, ref DateTime endTime, ref DateTime nextStartTime)
		{
			switch(cellScale){
			case CellScale.All:
				endTime = endTime.AddYears(100);
				nextStartTime = startTime.AddYears(100);
				break;
			case CellScale.Year:
				endTime = endTime.AddYears(1);
				nextStartTime = startTime.AddYears(1);
				break;
			case CellScale.Month:
				endTime = endTime.AddMonths(1);
				nextStartTime = startTime.AddMonths(1);
				break;
			case CellScale.Week:
				endTime = endTime.AddDays(7);
				nextStartTime = startTime.AddDays(7);
				break;
			case CellScale.Day:
				endTime = endTime.AddDays(1);
				nextStartTime = startTime.AddDays(1);
				break;
			}
		}
		/// <summary>
		/// A cell is counted while its start is not after end. For example, a Day scale from the
		/// 1st to the 3rd gives columns for the 1st, 2nd and 3rd, and rowCount is 3. Each column is
		/// labeled with its start date, followed by the total and average columns.
		/// </summary>
		public string MakeHeader(DateTime start, DateTime end, CellScale cellScale, out int rowCount)
		{
			StringBuilder strbld = new StringBuilder("カテゴリ\t項目");
			if(IsInsSpc){
			    strbld = new StringBuilder(EscPad("カテゴリ")+"\t"+EscPad("項目"));
			}
			DateTime st = start;
			DateTime et = start;
			DateTime startTime = start;
			rowCount = 0;
			while(startTime <= end){
				this.SetCellScale(cellScale, st, ref startTime, ref et);
				string strtime = st.ToString("yyyy-MM-dd");
				strbld.Append("\t" + EscPad(strtime));
				st = et;
				rowCount++;
			}
			strbld.Append("\t" + EscPad("　　合計") + "\t" + EscPad("　　平均"));
			return strbld.ToString();
		}

		/// <summary>
		/// An empty category and name give the grand-total label. An empty name gives a category
		/// subtotal, and an empty category gives a per-name total across categories.
		/// </summary>
		private string MakeLeftRows(string category, string name)
		{
			string cName;
			if(!IsInsSpc){
				if(category == "" && name == ""){
					cName = "総計\t";
				}else if(name == ""){
					cName = category + "\t" + "合計";
				}else if(category == ""){
					cName = "合計" + "\t" + name;
				}else{
					cName = category + "\t" + name;
				}
				return cName;
			}

			if(category == "" && name == ""){
				cName = EscPad("総計")+"\t"+EscPad("----");
			}else if(name == ""){
				cName = EscPad(category)+"\t"+EscPad("合計");
			}else if(category == ""){
				cName = EscPad("合計")+"\t"+EscPad(name);
			}else{
				cName = EscPad(category)+"\t"+EscPad(name);
			}
			return cName;
		}
		/// <summary>
		/// Prefixes ESC characters so the result is cateMaxStrLen + 1 Shift_JIS bytes wide. With
		/// width 10, "abc" gets 8 ESCs, and text of 11 bytes or more gets none.
		/// </summary>
		private string EscPad(string str)
		{
			if(this.IsPad){
				int sLen = Bytes(str);
				int aLen = cateMaxStrLen - sLen + 1;
				if(aLen < 1)aLen = 0;
				var s = new string('\x1b', aLen);
				return s+str;
			}else{
				return str;
			}
		}
		
		/// <summary>
		/// Builds one row for a category and name filter, using the same cell stepping as
		/// MakeHeader. Each cell holds GetTotalSpan over that cell's start and end, so a span
		/// crossing a cell boundary is split between the cells. In Days format, 12 hours shows as
		/// 0.5.
		/// </summary>
		public string Make1LineCSV(DateTime start, DateTime end, CellScale cellScale, string category, string name, CellFormat cellFormat, int rows, bool isRowSwap)
		{
			DateTime st = start;
			DateTime et = start;
			
			DateTime startTime = start;
			TimeSpan total = TimeSpan.Zero; // 合計秒数
			StringBuilder strbld = new StringBuilder(this.MakeLeftRows(category, name));
			while(startTime <= end){
				this.SetCellScale(cellScale, st, ref startTime, ref et);
				TimeSpan span = this.GetTotalSpan(st, startTime, category, name);
				switch(cellFormat){
				case CellFormat.None:
					strbld.Append("\t" + EscPad(span.ToString()));
					break;
				case CellFormat.Seconds:
					strbld.Append("\t" + EscPad(span.TotalSeconds.ToString()));
					break;
				case CellFormat.Days:
					strbld.Append("\t" + EscPad((span.TotalSeconds / 86400).ToString()));
					break;
				}
				total += span;
				st = et;
			}
			// The average divides the total by rows, which matches MakeHeader's rowCount for the
			// same start, end and scale. For None and Seconds, integer division truncates to whole
			// seconds, so 10 seconds over 3 rows gives 00:00:03, and rows of zero throws. Days
			// uses floating-point division.
			switch(cellFormat){
			case CellFormat.None:
				strbld.Append("\t" + EscPad(total.ToString()));
				strbld.Append("\t" + EscPad(TimeSpan.FromSeconds(total.Ticks / rows / TimeSpan.TicksPerSecond).ToString()));
				break;
			case CellFormat.Seconds:
				strbld.Append("\t" + EscPad(total.TotalSeconds.ToString()));
				strbld.Append("\t" + EscPad(TimeSpan.FromSeconds(total.Ticks / rows / TimeSpan.TicksPerSecond).TotalSeconds.ToString()));
				break;
			case CellFormat.Days:
				strbld.Append("\t" + EscPad((total.Ticks / 86400d / TimeSpan.TicksPerSecond).ToString()));
				strbld.Append("\t" + EscPad((total.Ticks / (86400d * rows) / TimeSpan.TicksPerSecond).ToString()));
				break;
			}
			return strbld.ToString();
		}
	}
	/// <summary>
	/// Sets the length of each time column. All steps 100 years.
	/// </summary>
	public enum CellScale
	{
		All,
		Year,
		Month,
		Week,
		Day
	}
	/// <summary>
	/// Chooses how a cell's TimeSpan is printed: as TimeSpan text, as total seconds, or as
	/// fractional days.
	/// </summary>
	public enum CellFormat
	{
		None,
		Seconds,
		Days
	}
}
