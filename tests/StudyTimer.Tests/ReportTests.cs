/*
 * Checks ResultForm's time report and WorkStamp's pairing of start and stop records. WriteStamps
 * writes tab-separated lines of time, status (1 start, 0 stop), category and name over three days.
 * Rows turns the report's table, the text above its record section, into rows of
 * whitespace-separated cells. Calc builds a WorkStamp straight from triples of hour offset, start
 * flag and name.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace StudyTimer.Tests
{
	public class ReportTests : TestBase
	{
		/// <summary>
		/// Two days before today, so the three report days run from D up to today.
		/// </summary>
		static readonly DateTime D = DateTime.Today.AddDays(-2);

		static string Line(DateTime time, int stat, string category, string name)
		{
			return time + "\t" + stat + "\t" + category + "\t" + name;
		}

		static void WriteStamps()
		{
			// Pairs: 単語 9–10 on day 1 (1 h) and 文法 10–10:30 (30 min). 微分 runs 9–11 on day 2 (2 h).
			// The start at hour 36 has another start after it and no stop of its own. 単語 runs
			// 13:00–13:15 on day 2 (15 min) and 8:00–8:45 on day 3 (45 min).
			File.WriteAllLines(Str.StampFileName, new[] {
				Line(D.AddHours(9), 1, "英語", "単語"), Line(D.AddHours(10), 0, "英語", "単語"),
				Line(D.AddHours(10), 1, "英語", "文法"), Line(D.AddHours(10.5), 0, "英語", "文法"),
				Line(D.AddHours(33), 1, "数学", "微分"), Line(D.AddHours(35), 0, "数学", "微分"),
				Line(D.AddHours(36), 1, "英語", "単語"),
				Line(D.AddHours(37), 1, "英語", "単語"), Line(D.AddHours(37.25), 0, "英語", "単語"),
				Line(D.AddHours(56), 1, "英語", "単語"), Line(D.AddHours(56.75), 0, "英語", "単語"),
			}, Encoding.UTF8);
		}

		static string[][] Rows(ResultForm form)
		{
			string text = Find<TextBox>(form, "textBoxResult").Text;
			// A null separator splits on any whitespace, and the Where drops blank lines.
			return text.Substring(0, text.IndexOf("作業記録")).Split('\n')
				.Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)).Where(r => r.Length > 0).ToArray();
		}

		[Fact]
		public void ReportByDayWeekAndMonthWithFilterAndSwap()
		{
			Opts.ResultDefaultUnit = 4;
			Opts.ResultSwapRowColumn = false;
			Opts.isResultDaySeparate = false;
			WriteStamps();
			using (ResultForm form = new ResultForm())
			{
				form.Show();
				Find<DateTimePicker>(form, "dateTimePickerFrom").Value = D;
				// Averages divide totals by the three days: 単語 2 h gives 00:40, 英語 2:30 gives
				// 00:50, and the grand total 4:30 gives 01:30.
				Assert.Equal(new[] {
					new[] { "カテゴリ", "項目", D.ToString("yyyy-MM-dd"), D.AddDays(1).ToString("yyyy-MM-dd"), D.AddDays(2).ToString("yyyy-MM-dd"), "合計", "平均" },
					new[] { "数学", "微分", "00:00:00", "02:00:00", "00:00:00", "02:00:00", "00:40:00" },
					new[] { "数学", "合計", "00:00:00", "02:00:00", "00:00:00", "02:00:00", "00:40:00" },
					new[] { "英語", "単語", "01:00:00", "00:15:00", "00:45:00", "02:00:00", "00:40:00" },
					new[] { "英語", "文法", "00:30:00", "00:00:00", "00:00:00", "00:30:00", "00:10:00" },
					new[] { "英語", "合計", "01:30:00", "00:15:00", "00:45:00", "02:30:00", "00:50:00" },
					new[] { "総計", "----", "01:30:00", "02:15:00", "00:45:00", "04:30:00", "01:30:00" },
				}, Rows(form));
				string text = Find<TextBox>(form, "textBoxResult").Text;
				// The unpaired start is listed as the one unmatched record, with its line number 7
				// padded to five digits.
				Assert.Contains("対応しない記録 1件", text);
				Assert.Contains("00007  " + D.AddHours(36) + " 1 英語 単語", text);

				// Other units regroup the days, so only the grand total is checked. It is taken
				// from the last row: skip the two label cells, reverse, skip the average and take
				// the total.
				foreach (int unit in new[] { 2, 3 })
				{
					Find<ComboBox>(form, "comboBoxUnit").SelectedIndex = unit;
					Assert.Equal(new[] { "04:30:00" }, Rows(form).Last().Skip(2).Reverse().Skip(1).Take(1));
				}
				Find<ComboBox>(form, "comboBoxUnit").SelectedIndex = 4;
				Find<ComboBox>(form, "comboBoxCategory").SelectedItem = "英語";
				// The category filter leaves the header and the three 英語 rows.
				Assert.Equal(new[] { "カテゴリ", "英語", "英語", "英語" }, Rows(form).Select(r => r[0]));
				Find<ComboBox>(form, "comboBoxCategory").SelectedIndex = 0;
				Find<ComboBox>(form, "comboBoxName").SelectedItem = "単語";
				// With the category back on its first entry and the name filter set, only 単語 rows
				// remain; the total row puts 合計 in the category column.
				Assert.Equal(new[] {
					new[] { "英語", "単語", "01:00:00", "00:15:00", "00:45:00", "02:00:00", "00:40:00" },
					new[] { "合計", "単語", "01:00:00", "00:15:00", "00:45:00", "02:00:00", "00:40:00" },
				}, Rows(form).Skip(1));

				Find<CheckBox>(form, "checkBoxSwap").Checked = true;
				// Swapping makes the filtered category and its total into columns; row 5 is the
				// total row, holding 2 h in both.
				Assert.Equal(new[] { "カテゴリ", "英語", "合計" }, Rows(form)[0]);
				Assert.Equal(new[] { "合計", "02:00:00", "02:00:00" }, Rows(form)[5]);
				form.Close();
				// Closing the form keeps the swap choice in Opts, which is reset here for other
				// tests.
				Assert.True(Opts.ResultSwapRowColumn);
				Opts.ResultSwapRowColumn = false;
			}
		}

		static WorkStamp Calc(params object[] records)
		{
			WorkStamp stamp = new WorkStamp();
			// Records come in triples of hour offset, start flag and name.
			for (int i = 0; i < records.Length; i += 3)
				stamp.Add(D.AddHours((int)records[i]), (bool)records[i + 1], "英語", (string)records[i + 2]);
			stamp.Calc();
			return stamp;
		}

		[Fact]
		public void OnlyAStopAfterItsOwnStartMakesAPair()
		{
			// The stop names a different item than the start, so neither pairs: two error lines
			// and an empty fix string.
			WorkStamp mismatched = Calc(9, true, "単語", 10, false, "文法");
			Assert.Equal(2, mismatched.GetErrLineCount());
			Assert.Equal("", mismatched.GetFixString().ToString());

			// A stop earlier than its start does not pair either.
			WorkStamp backwards = Calc(10, true, "単語", 9, false, "単語");
			Assert.Equal(2, backwards.GetErrLineCount());
			Assert.Equal("", backwards.GetFixString().ToString());

			WorkStamp lone = Calc(8, false, "単語", 9, true, "単語", 10, false, "単語", 11, false, "単語");
			Assert.Equal(2, lone.GetErrLineCount());
			Assert.StartsWith("00001", lone.GetErrLineStr());
			Assert.Contains("00004", lone.GetErrLineStr());
			Assert.Equal(TimeSpan.FromHours(1), lone.GetTotalSpan(D, D.AddDays(1), "", ""));
		}
	}
}
