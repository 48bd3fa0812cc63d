/*
 * Edits the public static fields of Opts by reflection. Each field is matched to the control whose
 * name is its type name followed by the field name, so buttonfont maps to Opts.font and
 * checkBoxuseXml to Opts.useXml. The constructor fills every matching control from Opts. OK copies
 * the values back and saves the options through ObjectIO; Cancel copies nothing. Font and color
 * buttons keep their value in Tag and edit it with the shared dialogs, and each numbered "..."
 * button fills the WAV text box with the same number.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace StudyTimer
{
	/// <summary>
	/// OptionFormはオプションを設定するフォームです。
	/// 各入力欄の名前は、種類名の後にOptsのフィールド名をつないだものです。
	/// </summary>
	public class OptionForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.TabPage tabPageDay;
		private System.Windows.Forms.TabPage tabPageNotice;
		private System.Windows.Forms.TabPage tabPageFloat;
		private System.Windows.Forms.TabPage tabPageResult;
		private System.Windows.Forms.CheckBox checkBoxStart_Minimize;
		private System.Windows.Forms.CheckBox checkBoxEndWorkTime_Activate;
		private System.Windows.Forms.CheckBox checkBoxEndRestTime_Activate;
		private System.Windows.Forms.CheckBox checkBoxTopMost;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownMainOpacity;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button buttonfont;
		private System.Windows.Forms.CheckBox checkBoxIsListViewDoubleClick;
		private System.Windows.Forms.CheckBox checkBoxCollectWorkingSet;
		private System.Windows.Forms.NumericUpDown numericUpDownCollectSeconds;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox checkBoxuseXml;
		private System.Windows.Forms.CheckBox checkBoxCreditsIsToday;
		private System.Windows.Forms.CheckBox checkBoxTotalTimeIsToday;
		private System.Windows.Forms.CheckBox checkBoxisDaySeparatedTime;
		private System.Windows.Forms.NumericUpDown numericUpDownseparatedHour;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.CheckBox checkBoxIsDispMes1;
		private System.Windows.Forms.CheckBox checkBoxIsBeep1;
		private System.Windows.Forms.CheckBox checkBoxIsWav1;
		private System.Windows.Forms.CheckBox checkBoxIsLoop1;
		private System.Windows.Forms.CheckBox checkBoxIsAutoClose1;
		private System.Windows.Forms.NumericUpDown numericUpDownCloseSec1;
		private System.Windows.Forms.TextBox textBoxWavFileName1;
		private System.Windows.Forms.Button buttonWav1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.CheckBox checkBoxIsDispMes2;
		private System.Windows.Forms.CheckBox checkBoxIsBeep2;
		private System.Windows.Forms.CheckBox checkBoxIsWav2;
		private System.Windows.Forms.CheckBox checkBoxIsLoop2;
		private System.Windows.Forms.CheckBox checkBoxIsAutoClose2;
		private System.Windows.Forms.NumericUpDown numericUpDownCloseSec2;
		private System.Windows.Forms.TextBox textBoxWavFileName2;
		private System.Windows.Forms.Button buttonWav2;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.CheckBox checkBoxIsDispMes3;
		private System.Windows.Forms.CheckBox checkBoxIsBeep3;
		private System.Windows.Forms.CheckBox checkBoxIsWav3;
		private System.Windows.Forms.CheckBox checkBoxIsLoop3;
		private System.Windows.Forms.CheckBox checkBoxIsAutoClose3;
		private System.Windows.Forms.NumericUpDown numericUpDownCloseSec3;
		private System.Windows.Forms.TextBox textBoxWavFileName3;
		private System.Windows.Forms.Button buttonWav3;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.CheckBox checkBoxIsDispMes4;
		private System.Windows.Forms.CheckBox checkBoxIsBeep4;
		private System.Windows.Forms.CheckBox checkBoxIsWav4;
		private System.Windows.Forms.CheckBox checkBoxIsLoop4;
		private System.Windows.Forms.CheckBox checkBoxIsAutoClose4;
		private System.Windows.Forms.NumericUpDown numericUpDownCloseSec4;
		private System.Windows.Forms.TextBox textBoxWavFileName4;
		private System.Windows.Forms.Button buttonWav4;
		private System.Windows.Forms.CheckBox checkBoxisSaveNoticePos;
		private System.Windows.Forms.CheckBox checkBoxDispFloatForm;
		private System.Windows.Forms.CheckBox checkBoxisNotForceFloatFormDispPos;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.NumericUpDown numericUpDownFloatOpacity;
		private System.Windows.Forms.Button buttonfloatFont;
		private System.Windows.Forms.Button buttonfloatColor;
		private System.Windows.Forms.Button buttonfloatBackColor;
		private System.Windows.Forms.CheckBox checkBoxisDispCountDown;
		private System.Windows.Forms.CheckBox checkBoxisDispEndTime;
		private System.Windows.Forms.CheckBox checkBoxisDispElapsedTime;
		private System.Windows.Forms.CheckBox checkBoxisDispTimeSec;
		private System.Windows.Forms.CheckBox checkBoxisRunningAsChangeFloat;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.NumericUpDown numericUpDownfloatRunningOpacity;
		private System.Windows.Forms.Button buttonfloatRunningFont;
		private System.Windows.Forms.Button buttonfloatRunningColor;
		private System.Windows.Forms.Button buttonfloatRunningBackColor;
		private System.Windows.Forms.CheckBox checkBoxisResultDaySeparate;
		private System.Windows.Forms.NumericUpDown numericUpDownResultDaySearateHour;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.NumericUpDown numericUpDownResultDefaultFontSize;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.NumericUpDown numericUpDownResultDefaultSpan;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.ComboBox comboBoxResultDefaultUnit;
		private System.Windows.Forms.CheckBox checkBoxResultSwapRowColumn;
		private System.Windows.Forms.CheckBox checkBoxResultInsSpace;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.tabPageDay = new System.Windows.Forms.TabPage();
			this.tabPageNotice = new System.Windows.Forms.TabPage();
			this.tabPageFloat = new System.Windows.Forms.TabPage();
			this.tabPageResult = new System.Windows.Forms.TabPage();
			this.checkBoxStart_Minimize = new System.Windows.Forms.CheckBox();
			this.checkBoxEndWorkTime_Activate = new System.Windows.Forms.CheckBox();
			this.checkBoxEndRestTime_Activate = new System.Windows.Forms.CheckBox();
			this.checkBoxTopMost = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownMainOpacity = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonfont = new System.Windows.Forms.Button();
			this.checkBoxIsListViewDoubleClick = new System.Windows.Forms.CheckBox();
			this.checkBoxCollectWorkingSet = new System.Windows.Forms.CheckBox();
			this.numericUpDownCollectSeconds = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.checkBoxuseXml = new System.Windows.Forms.CheckBox();
			this.checkBoxCreditsIsToday = new System.Windows.Forms.CheckBox();
			this.checkBoxTotalTimeIsToday = new System.Windows.Forms.CheckBox();
			this.checkBoxisDaySeparatedTime = new System.Windows.Forms.CheckBox();
			this.numericUpDownseparatedHour = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.checkBoxIsDispMes1 = new System.Windows.Forms.CheckBox();
			this.checkBoxIsBeep1 = new System.Windows.Forms.CheckBox();
			this.checkBoxIsWav1 = new System.Windows.Forms.CheckBox();
			this.checkBoxIsLoop1 = new System.Windows.Forms.CheckBox();
			this.checkBoxIsAutoClose1 = new System.Windows.Forms.CheckBox();
			this.numericUpDownCloseSec1 = new System.Windows.Forms.NumericUpDown();
			this.textBoxWavFileName1 = new System.Windows.Forms.TextBox();
			this.buttonWav1 = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.checkBoxIsDispMes2 = new System.Windows.Forms.CheckBox();
			this.checkBoxIsBeep2 = new System.Windows.Forms.CheckBox();
			this.checkBoxIsWav2 = new System.Windows.Forms.CheckBox();
			this.checkBoxIsLoop2 = new System.Windows.Forms.CheckBox();
			this.checkBoxIsAutoClose2 = new System.Windows.Forms.CheckBox();
			this.numericUpDownCloseSec2 = new System.Windows.Forms.NumericUpDown();
			this.textBoxWavFileName2 = new System.Windows.Forms.TextBox();
			this.buttonWav2 = new System.Windows.Forms.Button();
			this.label14 = new System.Windows.Forms.Label();
			this.checkBoxIsDispMes3 = new System.Windows.Forms.CheckBox();
			this.checkBoxIsBeep3 = new System.Windows.Forms.CheckBox();
			this.checkBoxIsWav3 = new System.Windows.Forms.CheckBox();
			this.checkBoxIsLoop3 = new System.Windows.Forms.CheckBox();
			this.checkBoxIsAutoClose3 = new System.Windows.Forms.CheckBox();
			this.numericUpDownCloseSec3 = new System.Windows.Forms.NumericUpDown();
			this.textBoxWavFileName3 = new System.Windows.Forms.TextBox();
			this.buttonWav3 = new System.Windows.Forms.Button();
			this.label15 = new System.Windows.Forms.Label();
			this.checkBoxIsDispMes4 = new System.Windows.Forms.CheckBox();
			this.checkBoxIsBeep4 = new System.Windows.Forms.CheckBox();
			this.checkBoxIsWav4 = new System.Windows.Forms.CheckBox();
			this.checkBoxIsLoop4 = new System.Windows.Forms.CheckBox();
			this.checkBoxIsAutoClose4 = new System.Windows.Forms.CheckBox();
			this.numericUpDownCloseSec4 = new System.Windows.Forms.NumericUpDown();
			this.textBoxWavFileName4 = new System.Windows.Forms.TextBox();
			this.buttonWav4 = new System.Windows.Forms.Button();
			this.checkBoxisSaveNoticePos = new System.Windows.Forms.CheckBox();
			this.checkBoxDispFloatForm = new System.Windows.Forms.CheckBox();
			this.checkBoxisNotForceFloatFormDispPos = new System.Windows.Forms.CheckBox();
			this.label16 = new System.Windows.Forms.Label();
			this.numericUpDownFloatOpacity = new System.Windows.Forms.NumericUpDown();
			this.buttonfloatFont = new System.Windows.Forms.Button();
			this.buttonfloatColor = new System.Windows.Forms.Button();
			this.buttonfloatBackColor = new System.Windows.Forms.Button();
			this.checkBoxisDispCountDown = new System.Windows.Forms.CheckBox();
			this.checkBoxisDispEndTime = new System.Windows.Forms.CheckBox();
			this.checkBoxisDispElapsedTime = new System.Windows.Forms.CheckBox();
			this.checkBoxisDispTimeSec = new System.Windows.Forms.CheckBox();
			this.checkBoxisRunningAsChangeFloat = new System.Windows.Forms.CheckBox();
			this.label17 = new System.Windows.Forms.Label();
			this.numericUpDownfloatRunningOpacity = new System.Windows.Forms.NumericUpDown();
			this.buttonfloatRunningFont = new System.Windows.Forms.Button();
			this.buttonfloatRunningColor = new System.Windows.Forms.Button();
			this.buttonfloatRunningBackColor = new System.Windows.Forms.Button();
			this.checkBoxisResultDaySeparate = new System.Windows.Forms.CheckBox();
			this.numericUpDownResultDaySearateHour = new System.Windows.Forms.NumericUpDown();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.numericUpDownResultDefaultFontSize = new System.Windows.Forms.NumericUpDown();
			this.label20 = new System.Windows.Forms.Label();
			this.numericUpDownResultDefaultSpan = new System.Windows.Forms.NumericUpDown();
			this.label21 = new System.Windows.Forms.Label();
			this.comboBoxResultDefaultUnit = new System.Windows.Forms.ComboBox();
			this.checkBoxResultSwapRowColumn = new System.Windows.Forms.CheckBox();
			this.checkBoxResultInsSpace = new System.Windows.Forms.CheckBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.tabControl1.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.tabPageDay.SuspendLayout();
			this.tabPageNotice.SuspendLayout();
			this.tabPageFloat.SuspendLayout();
			this.tabPageResult.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMainOpacity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCollectSeconds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownseparatedHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCloseSec1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCloseSec2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCloseSec3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCloseSec4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFloatOpacity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownfloatRunningOpacity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownResultDaySearateHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownResultDefaultFontSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownResultDefaultSpan)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageGeneral);
			this.tabControl1.Controls.Add(this.tabPageDay);
			this.tabControl1.Controls.Add(this.tabPageNotice);
			this.tabControl1.Controls.Add(this.tabPageFloat);
			this.tabControl1.Controls.Add(this.tabPageResult);
			this.tabControl1.Location = new System.Drawing.Point(8, 8);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(496, 262);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.checkBoxStart_Minimize);
			this.tabPageGeneral.Controls.Add(this.checkBoxEndWorkTime_Activate);
			this.tabPageGeneral.Controls.Add(this.checkBoxEndRestTime_Activate);
			this.tabPageGeneral.Controls.Add(this.checkBoxTopMost);
			this.tabPageGeneral.Controls.Add(this.label1);
			this.tabPageGeneral.Controls.Add(this.numericUpDownMainOpacity);
			this.tabPageGeneral.Controls.Add(this.label2);
			this.tabPageGeneral.Controls.Add(this.buttonfont);
			this.tabPageGeneral.Controls.Add(this.checkBoxIsListViewDoubleClick);
			this.tabPageGeneral.Controls.Add(this.checkBoxCollectWorkingSet);
			this.tabPageGeneral.Controls.Add(this.numericUpDownCollectSeconds);
			this.tabPageGeneral.Controls.Add(this.label3);
			this.tabPageGeneral.Controls.Add(this.checkBoxuseXml);
			this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Size = new System.Drawing.Size(488, 236);
			this.tabPageGeneral.Text = "一般";
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// tabPageDay
			// 
			this.tabPageDay.Controls.Add(this.checkBoxCreditsIsToday);
			this.tabPageDay.Controls.Add(this.checkBoxTotalTimeIsToday);
			this.tabPageDay.Controls.Add(this.checkBoxisDaySeparatedTime);
			this.tabPageDay.Controls.Add(this.numericUpDownseparatedHour);
			this.tabPageDay.Controls.Add(this.label4);
			this.tabPageDay.Location = new System.Drawing.Point(4, 22);
			this.tabPageDay.Name = "tabPageDay";
			this.tabPageDay.Size = new System.Drawing.Size(488, 236);
			this.tabPageDay.Text = "日付";
			this.tabPageDay.UseVisualStyleBackColor = true;
			// 
			// tabPageNotice
			// 
			this.tabPageNotice.Controls.Add(this.label5);
			this.tabPageNotice.Controls.Add(this.label6);
			this.tabPageNotice.Controls.Add(this.label7);
			this.tabPageNotice.Controls.Add(this.label8);
			this.tabPageNotice.Controls.Add(this.label9);
			this.tabPageNotice.Controls.Add(this.label10);
			this.tabPageNotice.Controls.Add(this.label11);
			this.tabPageNotice.Controls.Add(this.label12);
			this.tabPageNotice.Controls.Add(this.checkBoxIsDispMes1);
			this.tabPageNotice.Controls.Add(this.checkBoxIsBeep1);
			this.tabPageNotice.Controls.Add(this.checkBoxIsWav1);
			this.tabPageNotice.Controls.Add(this.checkBoxIsLoop1);
			this.tabPageNotice.Controls.Add(this.checkBoxIsAutoClose1);
			this.tabPageNotice.Controls.Add(this.numericUpDownCloseSec1);
			this.tabPageNotice.Controls.Add(this.textBoxWavFileName1);
			this.tabPageNotice.Controls.Add(this.buttonWav1);
			this.tabPageNotice.Controls.Add(this.label13);
			this.tabPageNotice.Controls.Add(this.checkBoxIsDispMes2);
			this.tabPageNotice.Controls.Add(this.checkBoxIsBeep2);
			this.tabPageNotice.Controls.Add(this.checkBoxIsWav2);
			this.tabPageNotice.Controls.Add(this.checkBoxIsLoop2);
			this.tabPageNotice.Controls.Add(this.checkBoxIsAutoClose2);
			this.tabPageNotice.Controls.Add(this.numericUpDownCloseSec2);
			this.tabPageNotice.Controls.Add(this.textBoxWavFileName2);
			this.tabPageNotice.Controls.Add(this.buttonWav2);
			this.tabPageNotice.Controls.Add(this.label14);
			this.tabPageNotice.Controls.Add(this.checkBoxIsDispMes3);
			this.tabPageNotice.Controls.Add(this.checkBoxIsBeep3);
			this.tabPageNotice.Controls.Add(this.checkBoxIsWav3);
			this.tabPageNotice.Controls.Add(this.checkBoxIsLoop3);
			this.tabPageNotice.Controls.Add(this.checkBoxIsAutoClose3);
			this.tabPageNotice.Controls.Add(this.numericUpDownCloseSec3);
			this.tabPageNotice.Controls.Add(this.textBoxWavFileName3);
			this.tabPageNotice.Controls.Add(this.buttonWav3);
			this.tabPageNotice.Controls.Add(this.label15);
			this.tabPageNotice.Controls.Add(this.checkBoxIsDispMes4);
			this.tabPageNotice.Controls.Add(this.checkBoxIsBeep4);
			this.tabPageNotice.Controls.Add(this.checkBoxIsWav4);
			this.tabPageNotice.Controls.Add(this.checkBoxIsLoop4);
			this.tabPageNotice.Controls.Add(this.checkBoxIsAutoClose4);
			this.tabPageNotice.Controls.Add(this.numericUpDownCloseSec4);
			this.tabPageNotice.Controls.Add(this.textBoxWavFileName4);
			this.tabPageNotice.Controls.Add(this.buttonWav4);
			this.tabPageNotice.Controls.Add(this.checkBoxisSaveNoticePos);
			this.tabPageNotice.Location = new System.Drawing.Point(4, 22);
			this.tabPageNotice.Name = "tabPageNotice";
			this.tabPageNotice.Size = new System.Drawing.Size(488, 236);
			this.tabPageNotice.Text = "通知";
			this.tabPageNotice.UseVisualStyleBackColor = true;
			// 
			// tabPageFloat
			// 
			this.tabPageFloat.Controls.Add(this.checkBoxDispFloatForm);
			this.tabPageFloat.Controls.Add(this.checkBoxisNotForceFloatFormDispPos);
			this.tabPageFloat.Controls.Add(this.label16);
			this.tabPageFloat.Controls.Add(this.numericUpDownFloatOpacity);
			this.tabPageFloat.Controls.Add(this.buttonfloatFont);
			this.tabPageFloat.Controls.Add(this.buttonfloatColor);
			this.tabPageFloat.Controls.Add(this.buttonfloatBackColor);
			this.tabPageFloat.Controls.Add(this.checkBoxisDispCountDown);
			this.tabPageFloat.Controls.Add(this.checkBoxisDispEndTime);
			this.tabPageFloat.Controls.Add(this.checkBoxisDispElapsedTime);
			this.tabPageFloat.Controls.Add(this.checkBoxisDispTimeSec);
			this.tabPageFloat.Controls.Add(this.checkBoxisRunningAsChangeFloat);
			this.tabPageFloat.Controls.Add(this.label17);
			this.tabPageFloat.Controls.Add(this.numericUpDownfloatRunningOpacity);
			this.tabPageFloat.Controls.Add(this.buttonfloatRunningFont);
			this.tabPageFloat.Controls.Add(this.buttonfloatRunningColor);
			this.tabPageFloat.Controls.Add(this.buttonfloatRunningBackColor);
			this.tabPageFloat.Location = new System.Drawing.Point(4, 22);
			this.tabPageFloat.Name = "tabPageFloat";
			this.tabPageFloat.Size = new System.Drawing.Size(488, 236);
			this.tabPageFloat.Text = "ミニウィンドウ";
			this.tabPageFloat.UseVisualStyleBackColor = true;
			// 
			// tabPageResult
			// 
			this.tabPageResult.Controls.Add(this.checkBoxisResultDaySeparate);
			this.tabPageResult.Controls.Add(this.numericUpDownResultDaySearateHour);
			this.tabPageResult.Controls.Add(this.label18);
			this.tabPageResult.Controls.Add(this.label19);
			this.tabPageResult.Controls.Add(this.numericUpDownResultDefaultFontSize);
			this.tabPageResult.Controls.Add(this.label20);
			this.tabPageResult.Controls.Add(this.numericUpDownResultDefaultSpan);
			this.tabPageResult.Controls.Add(this.label21);
			this.tabPageResult.Controls.Add(this.comboBoxResultDefaultUnit);
			this.tabPageResult.Controls.Add(this.checkBoxResultSwapRowColumn);
			this.tabPageResult.Controls.Add(this.checkBoxResultInsSpace);
			this.tabPageResult.Location = new System.Drawing.Point(4, 22);
			this.tabPageResult.Name = "tabPageResult";
			this.tabPageResult.Size = new System.Drawing.Size(488, 236);
			this.tabPageResult.Text = "集計";
			this.tabPageResult.UseVisualStyleBackColor = true;
			// 
			// checkBoxStart_Minimize
			// 
			this.checkBoxStart_Minimize.AutoSize = true;
			this.checkBoxStart_Minimize.Location = new System.Drawing.Point(8, 10);
			this.checkBoxStart_Minimize.Name = "checkBoxStart_Minimize";
			this.checkBoxStart_Minimize.Text = "起動時に最小化する";
			// 
			// checkBoxEndWorkTime_Activate
			// 
			this.checkBoxEndWorkTime_Activate.AutoSize = true;
			this.checkBoxEndWorkTime_Activate.Location = new System.Drawing.Point(8, 36);
			this.checkBoxEndWorkTime_Activate.Name = "checkBoxEndWorkTime_Activate";
			this.checkBoxEndWorkTime_Activate.Text = "作業時間終了時にアクティブにする";
			// 
			// checkBoxEndRestTime_Activate
			// 
			this.checkBoxEndRestTime_Activate.AutoSize = true;
			this.checkBoxEndRestTime_Activate.Location = new System.Drawing.Point(8, 62);
			this.checkBoxEndRestTime_Activate.Name = "checkBoxEndRestTime_Activate";
			this.checkBoxEndRestTime_Activate.Text = "休憩時間終了時にアクティブにする";
			// 
			// checkBoxTopMost
			// 
			this.checkBoxTopMost.AutoSize = true;
			this.checkBoxTopMost.Location = new System.Drawing.Point(8, 88);
			this.checkBoxTopMost.Name = "checkBoxTopMost";
			this.checkBoxTopMost.Text = "常に手前に表示する";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 117);
			this.label1.Name = "label1";
			this.label1.Text = "メインウィンドウの不透明度(%)";
			// 
			// numericUpDownMainOpacity
			// 
			this.numericUpDownMainOpacity.Location = new System.Drawing.Point(208, 114);
			this.numericUpDownMainOpacity.Maximum = new decimal(new int[] {100, 0, 0, 0});
			this.numericUpDownMainOpacity.Minimum = new decimal(new int[] {10, 0, 0, 0});
			this.numericUpDownMainOpacity.Name = "numericUpDownMainOpacity";
			this.numericUpDownMainOpacity.Size = new System.Drawing.Size(50, 19);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 143);
			this.label2.Name = "label2";
			this.label2.Text = "作業名リストのフォント";
			// 
			// buttonfont
			// 
			this.buttonfont.Click += new System.EventHandler(this.buttonFontColor_Click);
			this.buttonfont.Location = new System.Drawing.Point(148, 139);
			this.buttonfont.Name = "buttonfont";
			this.buttonfont.Size = new System.Drawing.Size(80, 21);
			this.buttonfont.Text = "フォント...";
			// 
			// checkBoxIsListViewDoubleClick
			// 
			this.checkBoxIsListViewDoubleClick.AutoSize = true;
			this.checkBoxIsListViewDoubleClick.Location = new System.Drawing.Point(8, 166);
			this.checkBoxIsListViewDoubleClick.Name = "checkBoxIsListViewDoubleClick";
			this.checkBoxIsListViewDoubleClick.Text = "作業名リストをダブルクリックで開始する";
			// 
			// checkBoxCollectWorkingSet
			// 
			this.checkBoxCollectWorkingSet.AutoSize = true;
			this.checkBoxCollectWorkingSet.Location = new System.Drawing.Point(8, 192);
			this.checkBoxCollectWorkingSet.Name = "checkBoxCollectWorkingSet";
			this.checkBoxCollectWorkingSet.Text = "最小化した時メモリ解放を行う";
			// 
			// numericUpDownCollectSeconds
			// 
			this.numericUpDownCollectSeconds.Location = new System.Drawing.Point(238, 192);
			this.numericUpDownCollectSeconds.Maximum = new decimal(new int[] {86400, 0, 0, 0});
			this.numericUpDownCollectSeconds.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownCollectSeconds.Name = "numericUpDownCollectSeconds";
			this.numericUpDownCollectSeconds.Size = new System.Drawing.Size(50, 19);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(292, 195);
			this.label3.Name = "label3";
			this.label3.Text = "秒後";
			// 
			// checkBoxuseXml
			// 
			this.checkBoxuseXml.AutoSize = true;
			this.checkBoxuseXml.Location = new System.Drawing.Point(8, 218);
			this.checkBoxuseXml.Name = "checkBoxuseXml";
			this.checkBoxuseXml.Text = "データをXMLで保存する";
			// 
			// checkBoxCreditsIsToday
			// 
			this.checkBoxCreditsIsToday.AutoSize = true;
			this.checkBoxCreditsIsToday.Location = new System.Drawing.Point(8, 10);
			this.checkBoxCreditsIsToday.Name = "checkBoxCreditsIsToday";
			this.checkBoxCreditsIsToday.Text = "クレジットを当日有効にする";
			// 
			// checkBoxTotalTimeIsToday
			// 
			this.checkBoxTotalTimeIsToday.AutoSize = true;
			this.checkBoxTotalTimeIsToday.Location = new System.Drawing.Point(8, 36);
			this.checkBoxTotalTimeIsToday.Name = "checkBoxTotalTimeIsToday";
			this.checkBoxTotalTimeIsToday.Text = "総計を当日有効にする";
			// 
			// checkBoxisDaySeparatedTime
			// 
			this.checkBoxisDaySeparatedTime.AutoSize = true;
			this.checkBoxisDaySeparatedTime.Location = new System.Drawing.Point(8, 62);
			this.checkBoxisDaySeparatedTime.Name = "checkBoxisDaySeparatedTime";
			this.checkBoxisDaySeparatedTime.Text = "区切り時間で日を区切る";
			// 
			// numericUpDownseparatedHour
			// 
			this.numericUpDownseparatedHour.Location = new System.Drawing.Point(196, 62);
			this.numericUpDownseparatedHour.Maximum = new decimal(new int[] {23, 0, 0, 0});
			this.numericUpDownseparatedHour.Name = "numericUpDownseparatedHour";
			this.numericUpDownseparatedHour.Size = new System.Drawing.Size(50, 19);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(250, 65);
			this.label4.Name = "label4";
			this.label4.Text = "時";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 13);
			this.label5.Name = "label5";
			this.label5.Text = "";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(92, 13);
			this.label6.Name = "label6";
			this.label6.Text = "表示";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(132, 13);
			this.label7.Name = "label7";
			this.label7.Text = "ビープ";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(172, 13);
			this.label8.Name = "label8";
			this.label8.Text = "音";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(212, 13);
			this.label9.Name = "label9";
			this.label9.Text = "ループ";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(252, 13);
			this.label10.Name = "label10";
			this.label10.Text = "自動で消す(秒)";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(330, 13);
			this.label11.Name = "label11";
			this.label11.Text = "音声ファイル";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(8, 39);
			this.label12.Name = "label12";
			this.label12.Text = "作業終了";
			// 
			// checkBoxIsDispMes1
			// 
			this.checkBoxIsDispMes1.AutoSize = true;
			this.checkBoxIsDispMes1.Location = new System.Drawing.Point(92, 36);
			this.checkBoxIsDispMes1.Name = "checkBoxIsDispMes1";
			this.checkBoxIsDispMes1.Text = "";
			// 
			// checkBoxIsBeep1
			// 
			this.checkBoxIsBeep1.AutoSize = true;
			this.checkBoxIsBeep1.Location = new System.Drawing.Point(132, 36);
			this.checkBoxIsBeep1.Name = "checkBoxIsBeep1";
			this.checkBoxIsBeep1.Text = "";
			// 
			// checkBoxIsWav1
			// 
			this.checkBoxIsWav1.AutoSize = true;
			this.checkBoxIsWav1.Location = new System.Drawing.Point(172, 36);
			this.checkBoxIsWav1.Name = "checkBoxIsWav1";
			this.checkBoxIsWav1.Text = "";
			// 
			// checkBoxIsLoop1
			// 
			this.checkBoxIsLoop1.AutoSize = true;
			this.checkBoxIsLoop1.Location = new System.Drawing.Point(212, 36);
			this.checkBoxIsLoop1.Name = "checkBoxIsLoop1";
			this.checkBoxIsLoop1.Text = "";
			// 
			// checkBoxIsAutoClose1
			// 
			this.checkBoxIsAutoClose1.AutoSize = true;
			this.checkBoxIsAutoClose1.Location = new System.Drawing.Point(252, 36);
			this.checkBoxIsAutoClose1.Name = "checkBoxIsAutoClose1";
			this.checkBoxIsAutoClose1.Text = "";
			// 
			// numericUpDownCloseSec1
			// 
			this.numericUpDownCloseSec1.Location = new System.Drawing.Point(276, 36);
			this.numericUpDownCloseSec1.Maximum = new decimal(new int[] {3600, 0, 0, 0});
			this.numericUpDownCloseSec1.Name = "numericUpDownCloseSec1";
			this.numericUpDownCloseSec1.Size = new System.Drawing.Size(50, 19);
			// 
			// textBoxWavFileName1
			// 
			this.textBoxWavFileName1.Location = new System.Drawing.Point(330, 36);
			this.textBoxWavFileName1.Name = "textBoxWavFileName1";
			this.textBoxWavFileName1.Size = new System.Drawing.Size(110, 19);
			// 
			// buttonWav1
			// 
			this.buttonWav1.Click += new System.EventHandler(this.buttonWav_Click);
			this.buttonWav1.Location = new System.Drawing.Point(444, 35);
			this.buttonWav1.Name = "buttonWav1";
			this.buttonWav1.Size = new System.Drawing.Size(24, 21);
			this.buttonWav1.Text = "...";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(8, 65);
			this.label13.Name = "label13";
			this.label13.Text = "休憩終了";
			// 
			// checkBoxIsDispMes2
			// 
			this.checkBoxIsDispMes2.AutoSize = true;
			this.checkBoxIsDispMes2.Location = new System.Drawing.Point(92, 62);
			this.checkBoxIsDispMes2.Name = "checkBoxIsDispMes2";
			this.checkBoxIsDispMes2.Text = "";
			// 
			// checkBoxIsBeep2
			// 
			this.checkBoxIsBeep2.AutoSize = true;
			this.checkBoxIsBeep2.Location = new System.Drawing.Point(132, 62);
			this.checkBoxIsBeep2.Name = "checkBoxIsBeep2";
			this.checkBoxIsBeep2.Text = "";
			// 
			// checkBoxIsWav2
			// 
			this.checkBoxIsWav2.AutoSize = true;
			this.checkBoxIsWav2.Location = new System.Drawing.Point(172, 62);
			this.checkBoxIsWav2.Name = "checkBoxIsWav2";
			this.checkBoxIsWav2.Text = "";
			// 
			// checkBoxIsLoop2
			// 
			this.checkBoxIsLoop2.AutoSize = true;
			this.checkBoxIsLoop2.Location = new System.Drawing.Point(212, 62);
			this.checkBoxIsLoop2.Name = "checkBoxIsLoop2";
			this.checkBoxIsLoop2.Text = "";
			// 
			// checkBoxIsAutoClose2
			// 
			this.checkBoxIsAutoClose2.AutoSize = true;
			this.checkBoxIsAutoClose2.Location = new System.Drawing.Point(252, 62);
			this.checkBoxIsAutoClose2.Name = "checkBoxIsAutoClose2";
			this.checkBoxIsAutoClose2.Text = "";
			// 
			// numericUpDownCloseSec2
			// 
			this.numericUpDownCloseSec2.Location = new System.Drawing.Point(276, 62);
			this.numericUpDownCloseSec2.Maximum = new decimal(new int[] {3600, 0, 0, 0});
			this.numericUpDownCloseSec2.Name = "numericUpDownCloseSec2";
			this.numericUpDownCloseSec2.Size = new System.Drawing.Size(50, 19);
			// 
			// textBoxWavFileName2
			// 
			this.textBoxWavFileName2.Location = new System.Drawing.Point(330, 62);
			this.textBoxWavFileName2.Name = "textBoxWavFileName2";
			this.textBoxWavFileName2.Size = new System.Drawing.Size(110, 19);
			// 
			// buttonWav2
			// 
			this.buttonWav2.Click += new System.EventHandler(this.buttonWav_Click);
			this.buttonWav2.Location = new System.Drawing.Point(444, 61);
			this.buttonWav2.Name = "buttonWav2";
			this.buttonWav2.Size = new System.Drawing.Size(24, 21);
			this.buttonWav2.Text = "...";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(8, 91);
			this.label14.Name = "label14";
			this.label14.Text = "カウントダウン";
			// 
			// checkBoxIsDispMes3
			// 
			this.checkBoxIsDispMes3.AutoSize = true;
			this.checkBoxIsDispMes3.Location = new System.Drawing.Point(92, 88);
			this.checkBoxIsDispMes3.Name = "checkBoxIsDispMes3";
			this.checkBoxIsDispMes3.Text = "";
			// 
			// checkBoxIsBeep3
			// 
			this.checkBoxIsBeep3.AutoSize = true;
			this.checkBoxIsBeep3.Location = new System.Drawing.Point(132, 88);
			this.checkBoxIsBeep3.Name = "checkBoxIsBeep3";
			this.checkBoxIsBeep3.Text = "";
			// 
			// checkBoxIsWav3
			// 
			this.checkBoxIsWav3.AutoSize = true;
			this.checkBoxIsWav3.Location = new System.Drawing.Point(172, 88);
			this.checkBoxIsWav3.Name = "checkBoxIsWav3";
			this.checkBoxIsWav3.Text = "";
			// 
			// checkBoxIsLoop3
			// 
			this.checkBoxIsLoop3.AutoSize = true;
			this.checkBoxIsLoop3.Location = new System.Drawing.Point(212, 88);
			this.checkBoxIsLoop3.Name = "checkBoxIsLoop3";
			this.checkBoxIsLoop3.Text = "";
			// 
			// checkBoxIsAutoClose3
			// 
			this.checkBoxIsAutoClose3.AutoSize = true;
			this.checkBoxIsAutoClose3.Location = new System.Drawing.Point(252, 88);
			this.checkBoxIsAutoClose3.Name = "checkBoxIsAutoClose3";
			this.checkBoxIsAutoClose3.Text = "";
			// 
			// numericUpDownCloseSec3
			// 
			this.numericUpDownCloseSec3.Location = new System.Drawing.Point(276, 88);
			this.numericUpDownCloseSec3.Maximum = new decimal(new int[] {3600, 0, 0, 0});
			this.numericUpDownCloseSec3.Name = "numericUpDownCloseSec3";
			this.numericUpDownCloseSec3.Size = new System.Drawing.Size(50, 19);
			// 
			// textBoxWavFileName3
			// 
			this.textBoxWavFileName3.Location = new System.Drawing.Point(330, 88);
			this.textBoxWavFileName3.Name = "textBoxWavFileName3";
			this.textBoxWavFileName3.Size = new System.Drawing.Size(110, 19);
			// 
			// buttonWav3
			// 
			this.buttonWav3.Click += new System.EventHandler(this.buttonWav_Click);
			this.buttonWav3.Location = new System.Drawing.Point(444, 87);
			this.buttonWav3.Name = "buttonWav3";
			this.buttonWav3.Size = new System.Drawing.Size(24, 21);
			this.buttonWav3.Text = "...";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(8, 117);
			this.label15.Name = "label15";
			this.label15.Text = "アラーム";
			// 
			// checkBoxIsDispMes4
			// 
			this.checkBoxIsDispMes4.AutoSize = true;
			this.checkBoxIsDispMes4.Location = new System.Drawing.Point(92, 114);
			this.checkBoxIsDispMes4.Name = "checkBoxIsDispMes4";
			this.checkBoxIsDispMes4.Text = "";
			// 
			// checkBoxIsBeep4
			// 
			this.checkBoxIsBeep4.AutoSize = true;
			this.checkBoxIsBeep4.Location = new System.Drawing.Point(132, 114);
			this.checkBoxIsBeep4.Name = "checkBoxIsBeep4";
			this.checkBoxIsBeep4.Text = "";
			// 
			// checkBoxIsWav4
			// 
			this.checkBoxIsWav4.AutoSize = true;
			this.checkBoxIsWav4.Location = new System.Drawing.Point(172, 114);
			this.checkBoxIsWav4.Name = "checkBoxIsWav4";
			this.checkBoxIsWav4.Text = "";
			// 
			// checkBoxIsLoop4
			// 
			this.checkBoxIsLoop4.AutoSize = true;
			this.checkBoxIsLoop4.Location = new System.Drawing.Point(212, 114);
			this.checkBoxIsLoop4.Name = "checkBoxIsLoop4";
			this.checkBoxIsLoop4.Text = "";
			// 
			// checkBoxIsAutoClose4
			// 
			this.checkBoxIsAutoClose4.AutoSize = true;
			this.checkBoxIsAutoClose4.Location = new System.Drawing.Point(252, 114);
			this.checkBoxIsAutoClose4.Name = "checkBoxIsAutoClose4";
			this.checkBoxIsAutoClose4.Text = "";
			// 
			// numericUpDownCloseSec4
			// 
			this.numericUpDownCloseSec4.Location = new System.Drawing.Point(276, 114);
			this.numericUpDownCloseSec4.Maximum = new decimal(new int[] {3600, 0, 0, 0});
			this.numericUpDownCloseSec4.Name = "numericUpDownCloseSec4";
			this.numericUpDownCloseSec4.Size = new System.Drawing.Size(50, 19);
			// 
			// textBoxWavFileName4
			// 
			this.textBoxWavFileName4.Location = new System.Drawing.Point(330, 114);
			this.textBoxWavFileName4.Name = "textBoxWavFileName4";
			this.textBoxWavFileName4.Size = new System.Drawing.Size(110, 19);
			// 
			// buttonWav4
			// 
			this.buttonWav4.Click += new System.EventHandler(this.buttonWav_Click);
			this.buttonWav4.Location = new System.Drawing.Point(444, 113);
			this.buttonWav4.Name = "buttonWav4";
			this.buttonWav4.Size = new System.Drawing.Size(24, 21);
			this.buttonWav4.Text = "...";
			// 
			// checkBoxisSaveNoticePos
			// 
			this.checkBoxisSaveNoticePos.AutoSize = true;
			this.checkBoxisSaveNoticePos.Location = new System.Drawing.Point(8, 140);
			this.checkBoxisSaveNoticePos.Name = "checkBoxisSaveNoticePos";
			this.checkBoxisSaveNoticePos.Text = "通知フォームの位置を保存する";
			// 
			// checkBoxDispFloatForm
			// 
			this.checkBoxDispFloatForm.AutoSize = true;
			this.checkBoxDispFloatForm.Location = new System.Drawing.Point(8, 10);
			this.checkBoxDispFloatForm.Name = "checkBoxDispFloatForm";
			this.checkBoxDispFloatForm.Text = "ミニウィンドウを表示する";
			// 
			// checkBoxisNotForceFloatFormDispPos
			// 
			this.checkBoxisNotForceFloatFormDispPos.AutoSize = true;
			this.checkBoxisNotForceFloatFormDispPos.Location = new System.Drawing.Point(210, 10);
			this.checkBoxisNotForceFloatFormDispPos.Name = "checkBoxisNotForceFloatFormDispPos";
			this.checkBoxisNotForceFloatFormDispPos.Text = "表示位置を強制しない";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(8, 39);
			this.label16.Name = "label16";
			this.label16.Text = "不透明度(%)";
			// 
			// numericUpDownFloatOpacity
			// 
			this.numericUpDownFloatOpacity.Location = new System.Drawing.Point(118, 36);
			this.numericUpDownFloatOpacity.Maximum = new decimal(new int[] {100, 0, 0, 0});
			this.numericUpDownFloatOpacity.Minimum = new decimal(new int[] {10, 0, 0, 0});
			this.numericUpDownFloatOpacity.Name = "numericUpDownFloatOpacity";
			this.numericUpDownFloatOpacity.Size = new System.Drawing.Size(50, 19);
			// 
			// buttonfloatFont
			// 
			this.buttonfloatFont.Click += new System.EventHandler(this.buttonFontColor_Click);
			this.buttonfloatFont.Location = new System.Drawing.Point(172, 35);
			this.buttonfloatFont.Name = "buttonfloatFont";
			this.buttonfloatFont.Size = new System.Drawing.Size(80, 21);
			this.buttonfloatFont.Text = "フォント...";
			// 
			// buttonfloatColor
			// 
			this.buttonfloatColor.Click += new System.EventHandler(this.buttonFontColor_Click);
			this.buttonfloatColor.Location = new System.Drawing.Point(256, 35);
			this.buttonfloatColor.Name = "buttonfloatColor";
			this.buttonfloatColor.Size = new System.Drawing.Size(80, 21);
			this.buttonfloatColor.Text = "文字色...";
			// 
			// buttonfloatBackColor
			// 
			this.buttonfloatBackColor.Click += new System.EventHandler(this.buttonFontColor_Click);
			this.buttonfloatBackColor.Location = new System.Drawing.Point(340, 35);
			this.buttonfloatBackColor.Name = "buttonfloatBackColor";
			this.buttonfloatBackColor.Size = new System.Drawing.Size(80, 21);
			this.buttonfloatBackColor.Text = "背景色...";
			// 
			// checkBoxisDispCountDown
			// 
			this.checkBoxisDispCountDown.AutoSize = true;
			this.checkBoxisDispCountDown.Location = new System.Drawing.Point(8, 62);
			this.checkBoxisDispCountDown.Name = "checkBoxisDispCountDown";
			this.checkBoxisDispCountDown.Text = "カウントダウン表示";
			// 
			// checkBoxisDispEndTime
			// 
			this.checkBoxisDispEndTime.AutoSize = true;
			this.checkBoxisDispEndTime.Location = new System.Drawing.Point(168, 62);
			this.checkBoxisDispEndTime.Name = "checkBoxisDispEndTime";
			this.checkBoxisDispEndTime.Text = "終了時刻を表示";
			// 
			// checkBoxisDispElapsedTime
			// 
			this.checkBoxisDispElapsedTime.AutoSize = true;
			this.checkBoxisDispElapsedTime.Location = new System.Drawing.Point(8, 88);
			this.checkBoxisDispElapsedTime.Name = "checkBoxisDispElapsedTime";
			this.checkBoxisDispElapsedTime.Text = "経過時間を表示";
			// 
			// checkBoxisDispTimeSec
			// 
			this.checkBoxisDispTimeSec.AutoSize = true;
			this.checkBoxisDispTimeSec.Location = new System.Drawing.Point(140, 88);
			this.checkBoxisDispTimeSec.Name = "checkBoxisDispTimeSec";
			this.checkBoxisDispTimeSec.Text = "秒を表示";
			// 
			// checkBoxisRunningAsChangeFloat
			// 
			this.checkBoxisRunningAsChangeFloat.AutoSize = true;
			this.checkBoxisRunningAsChangeFloat.Location = new System.Drawing.Point(8, 114);
			this.checkBoxisRunningAsChangeFloat.Name = "checkBoxisRunningAsChangeFloat";
			this.checkBoxisRunningAsChangeFloat.Text = "作業中は次の表示にする";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(8, 143);
			this.label17.Name = "label17";
			this.label17.Text = "不透明度(%)";
			// 
			// numericUpDownfloatRunningOpacity
			// 
			this.numericUpDownfloatRunningOpacity.Location = new System.Drawing.Point(118, 140);
			this.numericUpDownfloatRunningOpacity.Maximum = new decimal(new int[] {100, 0, 0, 0});
			this.numericUpDownfloatRunningOpacity.Minimum = new decimal(new int[] {10, 0, 0, 0});
			this.numericUpDownfloatRunningOpacity.Name = "numericUpDownfloatRunningOpacity";
			this.numericUpDownfloatRunningOpacity.Size = new System.Drawing.Size(50, 19);
			// 
			// buttonfloatRunningFont
			// 
			this.buttonfloatRunningFont.Click += new System.EventHandler(this.buttonFontColor_Click);
			this.buttonfloatRunningFont.Location = new System.Drawing.Point(172, 139);
			this.buttonfloatRunningFont.Name = "buttonfloatRunningFont";
			this.buttonfloatRunningFont.Size = new System.Drawing.Size(80, 21);
			this.buttonfloatRunningFont.Text = "フォント...";
			// 
			// buttonfloatRunningColor
			// 
			this.buttonfloatRunningColor.Click += new System.EventHandler(this.buttonFontColor_Click);
			this.buttonfloatRunningColor.Location = new System.Drawing.Point(256, 139);
			this.buttonfloatRunningColor.Name = "buttonfloatRunningColor";
			this.buttonfloatRunningColor.Size = new System.Drawing.Size(80, 21);
			this.buttonfloatRunningColor.Text = "文字色...";
			// 
			// buttonfloatRunningBackColor
			// 
			this.buttonfloatRunningBackColor.Click += new System.EventHandler(this.buttonFontColor_Click);
			this.buttonfloatRunningBackColor.Location = new System.Drawing.Point(340, 139);
			this.buttonfloatRunningBackColor.Name = "buttonfloatRunningBackColor";
			this.buttonfloatRunningBackColor.Size = new System.Drawing.Size(80, 21);
			this.buttonfloatRunningBackColor.Text = "背景色...";
			// 
			// checkBoxisResultDaySeparate
			// 
			this.checkBoxisResultDaySeparate.AutoSize = true;
			this.checkBoxisResultDaySeparate.Location = new System.Drawing.Point(8, 10);
			this.checkBoxisResultDaySeparate.Name = "checkBoxisResultDaySeparate";
			this.checkBoxisResultDaySeparate.Text = "集計を区切り時間で日毎にわける";
			// 
			// numericUpDownResultDaySearateHour
			// 
			this.numericUpDownResultDaySearateHour.Location = new System.Drawing.Point(252, 10);
			this.numericUpDownResultDaySearateHour.Maximum = new decimal(new int[] {23, 0, 0, 0});
			this.numericUpDownResultDaySearateHour.Name = "numericUpDownResultDaySearateHour";
			this.numericUpDownResultDaySearateHour.Size = new System.Drawing.Size(50, 19);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(306, 13);
			this.label18.Name = "label18";
			this.label18.Text = "時";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(8, 39);
			this.label19.Name = "label19";
			this.label19.Text = "フォントサイズ";
			// 
			// numericUpDownResultDefaultFontSize
			// 
			this.numericUpDownResultDefaultFontSize.Location = new System.Drawing.Point(138, 36);
			this.numericUpDownResultDefaultFontSize.Maximum = new decimal(new int[] {72, 0, 0, 0});
			this.numericUpDownResultDefaultFontSize.Minimum = new decimal(new int[] {6, 0, 0, 0});
			this.numericUpDownResultDefaultFontSize.Name = "numericUpDownResultDefaultFontSize";
			this.numericUpDownResultDefaultFontSize.Size = new System.Drawing.Size(50, 19);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(8, 65);
			this.label20.Name = "label20";
			this.label20.Text = "表示期間(月)";
			// 
			// numericUpDownResultDefaultSpan
			// 
			this.numericUpDownResultDefaultSpan.Location = new System.Drawing.Point(138, 62);
			this.numericUpDownResultDefaultSpan.Maximum = new decimal(new int[] {120, 0, 0, 0});
			this.numericUpDownResultDefaultSpan.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownResultDefaultSpan.Name = "numericUpDownResultDefaultSpan";
			this.numericUpDownResultDefaultSpan.Size = new System.Drawing.Size(50, 19);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(8, 91);
			this.label21.Name = "label21";
			this.label21.Text = "表示単位";
			// 
			// comboBoxResultDefaultUnit
			// 
			this.comboBoxResultDefaultUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxResultDefaultUnit.Items.AddRange(new object[] {
            "全期間",
            "年",
            "月",
            "週",
            "日"});
			this.comboBoxResultDefaultUnit.Location = new System.Drawing.Point(138, 88);
			this.comboBoxResultDefaultUnit.Name = "comboBoxResultDefaultUnit";
			this.comboBoxResultDefaultUnit.Size = new System.Drawing.Size(80, 20);
			// 
			// checkBoxResultSwapRowColumn
			// 
			this.checkBoxResultSwapRowColumn.AutoSize = true;
			this.checkBoxResultSwapRowColumn.Location = new System.Drawing.Point(8, 114);
			this.checkBoxResultSwapRowColumn.Name = "checkBoxResultSwapRowColumn";
			this.checkBoxResultSwapRowColumn.Text = "行と列を入れ替える";
			// 
			// checkBoxResultInsSpace
			// 
			this.checkBoxResultInsSpace.AutoSize = true;
			this.checkBoxResultInsSpace.Location = new System.Drawing.Point(8, 140);
			this.checkBoxResultInsSpace.Name = "checkBoxResultInsSpace";
			this.checkBoxResultInsSpace.Text = "列の間にスペースを入れる";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(348, 276);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(429, 276);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "WAVファイル (*.wav)|*.wav";
			// 
			// OptionForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(512, 308);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "オプション";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMainOpacity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCollectSeconds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownseparatedHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCloseSec1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCloseSec2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCloseSec3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCloseSec4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFloatOpacity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownfloatRunningOpacity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownResultDaySearateHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownResultDefaultFontSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownResultDefaultSpan)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.tabPageDay.ResumeLayout(false);
			this.tabPageNotice.ResumeLayout(false);
			this.tabPageFloat.ResumeLayout(false);
			this.tabPageResult.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public OptionForm()
		{
			InitializeComponent();
			// Runs after InitializeComponent so the controls exist, loading current Opts values
			// before the form is shown.
			CopyOpts( this.Controls, false );
		}

		/// <summary>
		/// 入力欄とOptsのフィールドの値をコピーする
		/// </summary>
		/// <param name="controls">入力欄</param>
		/// <param name="toOpts">trueの場合は入力欄からOptsへ、falseの場合はOptsから入力欄へ</param>
		private void CopyOpts( Control.ControlCollection controls, bool toOpts )
		{
			foreach( Control c in controls )
			{
				// Recursing first reaches controls inside the tab pages; the form itself directly
				// holds only tabControl1 and the two buttons.
				CopyOpts( c.Controls, toOpts );
				// Name matching is case-sensitive and relies on the type name's length:
				// NumericUpDown has 13 characters, so numericUpDownCloseSec1 looks up the field
				// CloseSec1.
				int prefix = c.GetType().Name.Length;
				FieldInfo field = c.Name.Length > prefix ? typeof(Opts).GetField( c.Name.Substring( prefix ) ) : null;
				// Labels are skipped even if their suffix matches a field, and names no longer
				// than their type name have no suffix to look up.
				if( field == null || c is Label )
					continue;
				if( c is CheckBox )
				{
					// The field must be exactly bool, since unboxing the value to another type
					// throws.
					if( toOpts ) field.SetValue( null, ((CheckBox)c).Checked );
					else ((CheckBox)c).Checked = (bool)field.GetValue( null );
				}
				else if( c is NumericUpDown )
				{
					// The decimal is truncated to int when saving. When loading, the int must lie
					// within the control's Minimum and Maximum, e.g. 10 to 100 for opacities, or
					// setting Value throws.
					if( toOpts ) field.SetValue( null, (int)((NumericUpDown)c).Value );
					else ((NumericUpDown)c).Value = (int)field.GetValue( null );
				}
				else if( c is ComboBox )
				{
					// The stored index follows the order of the combo box items. The index is -1
					// when nothing is selected, and setting -1 clears the selection.
					if( toOpts ) field.SetValue( null, ((ComboBox)c).SelectedIndex );
					else ((ComboBox)c).SelectedIndex = (int)field.GetValue( null );
				}
				else if( c is TextBox )
				{
					if( toOpts ) field.SetValue( null, c.Text );
					else c.Text = (string)field.GetValue( null );
				}
				else
				{
					// フォント・色のボタンはTagに値を持つ
					if( toOpts ) field.SetValue( null, c.Tag );
					else c.Tag = field.GetValue( null );
				}
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Runs before the dialog closes with DialogResult.OK, so Opts already holds the edits
			// when the save below writes them.
			CopyOpts( this.Controls, true );
			ObjectIO.Save( Str.OptionsFileName, new Opts().objs );
		}

		private void buttonFontColor_Click(object sender, System.EventArgs e)
		{
			Button button = (Button)sender;
			// The Tag type, loaded from Opts, decides which dialog opens: a Font opens the font
			// dialog, and anything else must be a Color, or the unboxing below throws.
			if( button.Tag is Font )
			{
				fontDialog1.Font = (Font)button.Tag;
				// Tag changes only when the dialog returns OK; Opts itself is updated only when
				// the whole form is confirmed.
				if( fontDialog1.ShowDialog( this ) == DialogResult.OK )
					button.Tag = fontDialog1.Font;
			}
			else
			{
				colorDialog1.Color = (Color)button.Tag;
				if( colorDialog1.ShowDialog( this ) == DialogResult.OK )
					button.Tag = colorDialog1.Color;
			}
		}

		private void buttonWav_Click(object sender, System.EventArgs e)
		{
			// The button's numeric suffix picks its text box, e.g. buttonWav3 gives
			// textBoxWavFileName3. The search is recursive because the boxes sit inside a tab
			// page, and [0] throws if the names stop pairing.
			Control textBox = Controls.Find( "textBoxWavFileName" + ((Control)sender).Name.Substring( "buttonWav".Length ), true )[0];
			// Starts the file dialog at the path already entered.
			openFileDialog1.FileName = textBox.Text;
			if( openFileDialog1.ShowDialog( this ) == DialogResult.OK )
				textBox.Text = openFileDialog1.FileName;
		}
	}
}
