/*
 * Builds a summary window from the stamp log: the constructor loads every parseable start/stop
 * record into a WorkStamp and calls Calc, then fills the filter controls. Every control change
 * routes through Report_Changed to MakeReport, which asks WorkStamp for a header, one line per
 * category/name key, category subtotals and a grand total. It optionally transposes the table,
 * shows a space-aligned copy and keeps a tab-separated copy for the copy button. Closing the form
 * stores the unit, swap, spacing and font-size choices back into Opts.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace StudyTimer
{
	/// <summary>
	/// ResultFormはstamp.txtの記録を集計して表示するフォームです。
	/// </summary>
	public class ResultForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker dateTimePickerTo;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBoxUnit;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboBoxFormat;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox comboBoxCategory;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox comboBoxName;
		private System.Windows.Forms.CheckBox checkBoxSwap;
		private System.Windows.Forms.CheckBox checkBoxInsSpace;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown numericUpDownFontSize;
		private System.Windows.Forms.Button buttonCopy;
		private System.Windows.Forms.TextBox textBoxResult;
		private WorkStamp workStamp = new WorkStamp();

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBoxUnit = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBoxFormat = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.comboBoxCategory = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBoxName = new System.Windows.Forms.ComboBox();
			this.checkBoxSwap = new System.Windows.Forms.CheckBox();
			this.checkBoxInsSpace = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.numericUpDownFontSize = new System.Windows.Forms.NumericUpDown();
			this.buttonCopy = new System.Windows.Forms.Button();
			this.textBoxResult = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 11);
			this.label1.Name = "label1";
			this.label1.Text = "期間";
			// 
			// dateTimePickerFrom
			// 
			this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerFrom.Location = new System.Drawing.Point(40, 8);
			this.dateTimePickerFrom.Name = "dateTimePickerFrom";
			this.dateTimePickerFrom.Size = new System.Drawing.Size(100, 19);
			this.dateTimePickerFrom.TabIndex = 1;
			this.dateTimePickerFrom.ValueChanged += new System.EventHandler(this.Report_Changed);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(144, 11);
			this.label2.Name = "label2";
			this.label2.Text = "～";
			// 
			// dateTimePickerTo
			// 
			this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerTo.Location = new System.Drawing.Point(164, 8);
			this.dateTimePickerTo.Name = "dateTimePickerTo";
			this.dateTimePickerTo.Size = new System.Drawing.Size(100, 19);
			this.dateTimePickerTo.TabIndex = 3;
			this.dateTimePickerTo.ValueChanged += new System.EventHandler(this.Report_Changed);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(272, 11);
			this.label3.Name = "label3";
			this.label3.Text = "単位";
			// 
			// comboBoxUnit
			// 
			this.comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUnit.Items.AddRange(new object[] {
            "全期間",
            "年",
            "月",
            "週",
            "日"});
			this.comboBoxUnit.Location = new System.Drawing.Point(304, 8);
			this.comboBoxUnit.Name = "comboBoxUnit";
			this.comboBoxUnit.SelectedIndexChanged += new System.EventHandler(this.Report_Changed);
			this.comboBoxUnit.Size = new System.Drawing.Size(64, 20);
			this.comboBoxUnit.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(376, 11);
			this.label4.Name = "label4";
			this.label4.Text = "表示";
			// 
			// comboBoxFormat
			// 
			this.comboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFormat.Items.AddRange(new object[] {
            "時間",
            "秒",
            "日"});
			this.comboBoxFormat.Location = new System.Drawing.Point(408, 8);
			this.comboBoxFormat.Name = "comboBoxFormat";
			this.comboBoxFormat.SelectedIndexChanged += new System.EventHandler(this.Report_Changed);
			this.comboBoxFormat.Size = new System.Drawing.Size(64, 20);
			this.comboBoxFormat.TabIndex = 7;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 37);
			this.label5.Name = "label5";
			this.label5.Text = "カテゴリ";
			// 
			// comboBoxCategory
			// 
			this.comboBoxCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCategory.Location = new System.Drawing.Point(60, 34);
			this.comboBoxCategory.Name = "comboBoxCategory";
			this.comboBoxCategory.SelectedIndexChanged += new System.EventHandler(this.Report_Changed);
			this.comboBoxCategory.Size = new System.Drawing.Size(120, 20);
			this.comboBoxCategory.TabIndex = 9;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(188, 37);
			this.label6.Name = "label6";
			this.label6.Text = "項目";
			// 
			// comboBoxName
			// 
			this.comboBoxName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxName.Location = new System.Drawing.Point(220, 34);
			this.comboBoxName.Name = "comboBoxName";
			this.comboBoxName.SelectedIndexChanged += new System.EventHandler(this.Report_Changed);
			this.comboBoxName.Size = new System.Drawing.Size(120, 20);
			this.comboBoxName.TabIndex = 11;
			// 
			// checkBoxSwap
			// 
			this.checkBoxSwap.AutoSize = true;
			this.checkBoxSwap.CheckedChanged += new System.EventHandler(this.Report_Changed);
			this.checkBoxSwap.Location = new System.Drawing.Point(348, 36);
			this.checkBoxSwap.Name = "checkBoxSwap";
			this.checkBoxSwap.TabIndex = 12;
			this.checkBoxSwap.Text = "行列入替";
			// 
			// checkBoxInsSpace
			// 
			this.checkBoxInsSpace.AutoSize = true;
			this.checkBoxInsSpace.CheckedChanged += new System.EventHandler(this.Report_Changed);
			this.checkBoxInsSpace.Location = new System.Drawing.Point(428, 36);
			this.checkBoxInsSpace.Name = "checkBoxInsSpace";
			this.checkBoxInsSpace.TabIndex = 13;
			this.checkBoxInsSpace.Text = "列間スペース";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 63);
			this.label7.Name = "label7";
			this.label7.Text = "文字サイズ";
			// 
			// numericUpDownFontSize
			// 
			this.numericUpDownFontSize.Location = new System.Drawing.Point(72, 60);
			this.numericUpDownFontSize.Maximum = new decimal(new int[] {72, 0, 0, 0});
			this.numericUpDownFontSize.Minimum = new decimal(new int[] {6, 0, 0, 0});
			this.numericUpDownFontSize.Name = "numericUpDownFontSize";
			this.numericUpDownFontSize.Size = new System.Drawing.Size(48, 19);
			this.numericUpDownFontSize.TabIndex = 15;
			this.numericUpDownFontSize.Value = new decimal(new int[] {9, 0, 0, 0});
			this.numericUpDownFontSize.ValueChanged += new System.EventHandler(this.Report_Changed);
			// 
			// buttonCopy
			// 
			this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
			this.buttonCopy.Location = new System.Drawing.Point(128, 58);
			this.buttonCopy.Name = "buttonCopy";
			this.buttonCopy.Size = new System.Drawing.Size(75, 23);
			this.buttonCopy.TabIndex = 16;
			this.buttonCopy.Text = "コピー";
			this.buttonCopy.UseVisualStyleBackColor = true;
			// 
			// textBoxResult
			// 
			this.textBoxResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxResult.Location = new System.Drawing.Point(8, 88);
			this.textBoxResult.Multiline = true;
			this.textBoxResult.Name = "textBoxResult";
			this.textBoxResult.ReadOnly = true;
			this.textBoxResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxResult.Size = new System.Drawing.Size(608, 340);
			this.textBoxResult.TabIndex = 17;
			this.textBoxResult.WordWrap = false;
			// 
			// ResultForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(624, 436);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dateTimePickerFrom);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.dateTimePickerTo);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.comboBoxUnit);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.comboBoxFormat);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.comboBoxCategory);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.comboBoxName);
			this.Controls.Add(this.checkBoxSwap);
			this.Controls.Add(this.checkBoxInsSpace);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.numericUpDownFontSize);
			this.Controls.Add(this.buttonCopy);
			this.Controls.Add(this.textBoxResult);
			this.Name = "ResultForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "集計";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ResultForm_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFontSize)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public ResultForm()
		{
			InitializeComponent();
			if( File.Exists( Str.StampFileName ) )
			{
				foreach( string line in File.ReadAllLines( Str.StampFileName ) )
				{
					// 時刻、開始(1)・停止(0)、カテゴリ、作業名のタブ区切り
					string[] s = line.Split( '\t' );
					DateTime time;
					// Lines with fewer than four tab fields or an unparseable time are skipped
					// silently.
					if( s.Length < 4 || !DateTime.TryParse( s[0], out time ) )
						continue;
					// Shifting back moves early-morning stamps onto the previous day; with an hour
					// of 4, 02:00 on the 2nd counts as 22:00 on the 1st.
					if( Opts.isResultDaySeparate )
						time = time.AddHours( -Opts.ResultDaySearateHour );
					workStamp.Add( time, s[1] == "1", s[2], s[3] );
				}
			}
			// Calc runs once after all records are added, before any category, name or report
			// query.
			workStamp.Calc();

			// 集計単位を最初に設定し、以降の変更で集計し直す
			comboBoxUnit.SelectedIndex = Opts.ResultDefaultUnit;
			comboBoxFormat.SelectedIndex = 0;
			comboBoxCategory.Items.Add( Str.AllItems );
			comboBoxCategory.Items.AddRange( workStamp.GetCategoryString() );
			comboBoxCategory.SelectedIndex = 0;
			comboBoxName.Items.Add( Str.AllItems );
			comboBoxName.Items.AddRange( workStamp.GetNameString() );
			comboBoxName.SelectedIndex = 0;
			dateTimePickerFrom.Value = DateTime.Today.AddMonths( -Opts.ResultDefaultSpan );
			dateTimePickerTo.Value = DateTime.Today;
			checkBoxSwap.Checked = Opts.ResultSwapRowColumn;
			checkBoxInsSpace.Checked = Opts.ResultInsSpace;
			numericUpDownFontSize.Value = Opts.ResultDefaultFontSize;
			MakeReport();
		}

		private void Report_Changed(object sender, System.EventArgs e)
		{
			MakeReport();
		}

		/// <summary>
		/// 入力に従って集計表を作成して表示する
		/// </summary>
		private void MakeReport()
		{
			textBoxResult.Font = new Font( FontFamily.GenericMonospace, (float)numericUpDownFontSize.Value );
			workStamp.SetInsSpc( checkBoxInsSpace.Checked );

			// Index 0 is the all-items entry, and -1 means nothing is selected; both give an empty
			// string, meaning no filter.
			string category = comboBoxCategory.SelectedIndex > 0 ? comboBoxCategory.Text : "";
			string name = comboBoxName.SelectedIndex > 0 ? comboBoxName.Text : "";
			DateTime start = dateTimePickerFrom.Value.Date;
			// An end date before the start is clamped to the start, so the range is never
			// reversed.
			DateTime end = dateTimePickerTo.Value.Date < start ? start : dateTimePickerTo.Value.Date;
			// The unit list order is cast straight to CellScale, so the items must stay in the
			// same order as its values.
			CellScale cellScale = (CellScale)comboBoxUnit.SelectedIndex;
			// Math.Max turns a missing selection (-1) into the first format.
			CellFormat cellFormat = (CellFormat)Math.Max( comboBoxFormat.SelectedIndex, 0 );
			int rows;
			ArrayList lines = new ArrayList();
			lines.Add( workStamp.MakeHeader( start, end, cellScale, out rows ) );
			string[] keys = workStamp.GetCateNameString( category, name );
			// Keys are "category\tname", so an ordinal sort groups each category's names together;
			// with A\tx, A\ty, B\tz, subtotals follow A\ty and B\tz.
			Array.Sort( keys, StringComparer.Ordinal );
			for( int i = 0; i < keys.Length; i++ )
			{
				string[] key = keys[i].Split( '\t' );
				lines.Add( workStamp.Make1LineCSV( start, end, cellScale, key[0], key[1], cellFormat, rows, checkBoxSwap.Checked ) );
				// カテゴリの最後の行の後に、カテゴリの合計(項目を選んだときは項目の行と同じなので出さない)
				if( name == "" && ( i == keys.Length - 1 || keys[i + 1].Split( '\t' )[0] != key[0] ) )
					lines.Add( workStamp.Make1LineCSV( start, end, cellScale, key[0], "", cellFormat, rows, checkBoxSwap.Checked ) );
			}
			// 総計、項目を選んだときはその項目の合計(カテゴリを選んだときはカテゴリの合計と同じなので出さない)
			if( category == "" )
				lines.Add( workStamp.Make1LineCSV( start, end, cellScale, "", name, cellFormat, rows, checkBoxSwap.Checked ) );

			string[] table = (string[])lines.ToArray( typeof(string) );
			if( checkBoxSwap.Checked )
			{
				// 行と列を入れ替える
				string[][] rowCells = new string[table.Length][];
				for( int row = 0; row < table.Length; row++ )
					rowCells[row] = table[row].Split( '\t' );
				// The header fixes the column count, so every line must split into at least as
				// many cells as the header.
				string[] swap = new string[rowCells[0].Length];
				for( int col = 0; col < swap.Length; col++ )
				{
					string[] cells = new string[table.Length];
					for( int row = 0; row < table.Length; row++ )
						cells[row] = rowCells[row][col];
					swap[col] = string.Join( "\t", cells );
				}
				table = swap;
			}
			string csv = string.Join( Environment.NewLine, table );
			// The clipboard text is built separately from the displayed text, which turns tabs
			// into spaces for the monospace box.
			workStamp.SetCsvText( new StringBuilder( workStamp.EscToNull( csv ) ) );

			StringBuilder text = new StringBuilder( workStamp.TabToSpc( workStamp.EscToSpc( csv ) ) );
			text.AppendLine();
			text.AppendLine();
			text.AppendLine( "作業記録" );
			text.Append( workStamp.GetFixString() );
			if( workStamp.GetErrLineCount() > 0 )
			{
				text.AppendLine();
				text.AppendLine( "対応しない記録 " + workStamp.GetErrLineCount() + "件" );
				text.Append( workStamp.GetErrLineStr() );
			}
			textBoxResult.Text = text.ToString();
		}

		private void ResultForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Only these four settings persist; the date range and filters reset on each open.
			Opts.ResultDefaultUnit = comboBoxUnit.SelectedIndex;
			Opts.ResultSwapRowColumn = checkBoxSwap.Checked;
			Opts.ResultInsSpace = checkBoxInsSpace.Checked;
			Opts.ResultDefaultFontSize = (int)numericUpDownFontSize.Value;
		}

		private void buttonCopy_Click(object sender, System.EventArgs e)
		{
			// Copies the text kept by the most recent MakeReport, so it always matches the current
			// filters.
			Clipboard.SetText( workStamp.GetCsvText() );
		}
	}
}
