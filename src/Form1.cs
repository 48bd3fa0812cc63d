/*
 * Main window of a work/rest timer program: the constructor loads options, timers and category
 * names, Form1_Load applies the options and starts a one-second tick, and Form1_FormClosing saves
 * everything back. All timer state lives in TimerCrl. The list view rows are built and refreshed
 * from it, and each row is addressed by a key of category and work name joined by a tab. Each tick
 * polls TimerCrl.Check, redraws the rows, updates the countdown label and relabels the floating
 * mini window. The countdown and alarm are ordinary timers under the fixed names Str.DownTimerName
 * and Str.AlarmName, and they are removed and re-added whenever their controls change.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace StudyTimer
{
	/// <summary>
	/// Form1はメインウィンドウ(作業名リスト)のフォームです。
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem resultToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem floatToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem alwaysOnTopToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem documentToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem startStopToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reStartToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem changeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem allResetToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dayTotalResetToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeaderCategory;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ColumnHeader columnHeaderStatus;
		private System.Windows.Forms.ColumnHeader columnHeaderSpan;
		private System.Windows.Forms.ColumnHeader columnHeaderSets;
		private System.Windows.Forms.ColumnHeader columnHeaderLoops;
		private System.Windows.Forms.ColumnHeader columnHeaderTime;
		private System.Windows.Forms.ColumnHeader columnHeaderDaytime;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label labelCountDown;
		private System.Windows.Forms.NumericUpDown numericUpDownCountDown;
		private System.Windows.Forms.Button buttonCountDownStart;
		private System.Windows.Forms.Button buttonCountDownStop;
		private System.Windows.Forms.Label labelRestSpan;
		private System.Windows.Forms.DateTimePicker dateTimePickerAlarm;
		private System.Windows.Forms.CheckBox checkBoxAlarm;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds every timer. Row keys built by TimerName are passed to it, so its names and the
		/// list view text must stay in step.
		/// </summary>
		private TimerCrl timerCrl;
		/// <summary>
		/// Created in the constructor and kept for the form's lifetime; ApplyOpts shows or hides it
		/// instead of recreating it.
		/// </summary>
		private FloatForm floatForm;
		/// <summary>
		/// Category names offered in the add dialog; loaded in the constructor, written back on
		/// close, and never has duplicates added.
		/// </summary>
		private ArrayList categorys = new ArrayList();
		/// <summary>
		/// Style the mini window currently uses; compared each tick so SetFormData runs only when
		/// the running state flips.
		/// </summary>
		private bool floatRunning;
		/// <summary>
		/// Ticks spent minimized; it is reset to 0 whenever the window is not minimized.
		/// </summary>
		private int minimizedSeconds;

		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.resultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.floatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.documentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.startStopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.changeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.allResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dayTotalResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeaderCategory = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSpan = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSets = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderLoops = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTime = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDaytime = new System.Windows.Forms.ColumnHeader();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelCountDown = new System.Windows.Forms.Label();
			this.numericUpDownCountDown = new System.Windows.Forms.NumericUpDown();
			this.buttonCountDownStart = new System.Windows.Forms.Button();
			this.buttonCountDownStop = new System.Windows.Forms.Button();
			this.labelRestSpan = new System.Windows.Forms.Label();
			this.dateTimePickerAlarm = new System.Windows.Forms.DateTimePicker();
			this.checkBoxAlarm = new System.Windows.Forms.CheckBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.menuStrip1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCountDown)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(399, 24);
			this.menuStrip1.TabIndex = 0;
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.resultToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Text = "ファイル(&F)";
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.floatToolStripMenuItem,
            this.alwaysOnTopToolStripMenuItem,
            this.optionToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Text = "表示(&V)";
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.documentToolStripMenuItem,
            this.versionToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Text = "ヘルプ(&H)";
			// 
			// addToolStripMenuItem
			// 
			this.addToolStripMenuItem.Name = "addToolStripMenuItem";
			this.addToolStripMenuItem.Text = "追加...";
			this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
			// 
			// resultToolStripMenuItem
			// 
			this.resultToolStripMenuItem.Name = "resultToolStripMenuItem";
			this.resultToolStripMenuItem.Text = "集計...";
			this.resultToolStripMenuItem.Click += new System.EventHandler(this.resultToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Text = "終了";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// floatToolStripMenuItem
			// 
			this.floatToolStripMenuItem.Name = "floatToolStripMenuItem";
			this.floatToolStripMenuItem.Text = "ミニウィンドウ表示";
			this.floatToolStripMenuItem.Click += new System.EventHandler(this.floatToolStripMenuItem_Click);
			// 
			// alwaysOnTopToolStripMenuItem
			// 
			this.alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
			this.alwaysOnTopToolStripMenuItem.Text = "常に手前に表示";
			this.alwaysOnTopToolStripMenuItem.Click += new System.EventHandler(this.alwaysOnTopToolStripMenuItem_Click);
			// 
			// optionToolStripMenuItem
			// 
			this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
			this.optionToolStripMenuItem.Text = "オプション...";
			this.optionToolStripMenuItem.Click += new System.EventHandler(this.optionToolStripMenuItem_Click);
			// 
			// documentToolStripMenuItem
			// 
			this.documentToolStripMenuItem.Name = "documentToolStripMenuItem";
			this.documentToolStripMenuItem.Text = "取扱説明書";
			this.documentToolStripMenuItem.Click += new System.EventHandler(this.documentToolStripMenuItem_Click);
			// 
			// versionToolStripMenuItem
			// 
			this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
			this.versionToolStripMenuItem.Text = "バージョン情報";
			this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
			// 
			// startStopToolStripMenuItem
			// 
			this.startStopToolStripMenuItem.Name = "startStopToolStripMenuItem";
			this.startStopToolStripMenuItem.Text = "開始/停止";
			this.startStopToolStripMenuItem.Click += new System.EventHandler(this.startStopToolStripMenuItem_Click);
			// 
			// reStartToolStripMenuItem
			// 
			this.reStartToolStripMenuItem.Name = "reStartToolStripMenuItem";
			this.reStartToolStripMenuItem.Text = "最初から開始";
			this.reStartToolStripMenuItem.Click += new System.EventHandler(this.reStartToolStripMenuItem_Click);
			// 
			// changeToolStripMenuItem
			// 
			this.changeToolStripMenuItem.Name = "changeToolStripMenuItem";
			this.changeToolStripMenuItem.Text = "変更...";
			this.changeToolStripMenuItem.Click += new System.EventHandler(this.changeToolStripMenuItem_Click);
			// 
			// resetToolStripMenuItem
			// 
			this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
			this.resetToolStripMenuItem.Text = "リセット";
			this.resetToolStripMenuItem.Click += new System.EventHandler(this.resetToolStripMenuItem_Click);
			// 
			// allResetToolStripMenuItem
			// 
			this.allResetToolStripMenuItem.Name = "allResetToolStripMenuItem";
			this.allResetToolStripMenuItem.Text = "全リセット";
			this.allResetToolStripMenuItem.Click += new System.EventHandler(this.allResetToolStripMenuItem_Click);
			// 
			// dayTotalResetToolStripMenuItem
			// 
			this.dayTotalResetToolStripMenuItem.Name = "dayTotalResetToolStripMenuItem";
			this.dayTotalResetToolStripMenuItem.Text = "本日合計を全てクリア";
			this.dayTotalResetToolStripMenuItem.Click += new System.EventHandler(this.dayTotalResetToolStripMenuItem_Click);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Text = "削除";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCategory,
            this.columnHeaderName,
            this.columnHeaderStatus,
            this.columnHeaderSpan,
            this.columnHeaderSets,
            this.columnHeaderLoops,
            this.columnHeaderTime,
            this.columnHeaderDaytime});
			this.listView1.ContextMenuStrip = this.contextMenuStrip1;
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.Location = new System.Drawing.Point(0, 24);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(399, 52);
			this.listView1.TabIndex = 1;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
			this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
			this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
			// 
			// columnHeaderCategory
			// 
			this.columnHeaderCategory.Text = "カテゴリ";
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "作業名";
			// 
			// columnHeaderStatus
			// 
			this.columnHeaderStatus.Text = "状態";
			// 
			// columnHeaderSpan
			// 
			this.columnHeaderSpan.Text = "作業";
			// 
			// columnHeaderSets
			// 
			this.columnHeaderSets.Text = "単位";
			// 
			// columnHeaderLoops
			// 
			this.columnHeaderLoops.Text = "残り";
			// 
			// columnHeaderTime
			// 
			this.columnHeaderTime.Text = "総計";
			// 
			// columnHeaderDaytime
			// 
			this.columnHeaderDaytime.Text = "本日";
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startStopToolStripMenuItem,
            this.reStartToolStripMenuItem,
            this.changeToolStripMenuItem,
            this.toolStripSeparator2,
            this.resetToolStripMenuItem,
            this.allResetToolStripMenuItem,
            this.dayTotalResetToolStripMenuItem,
            this.toolStripSeparator3,
            this.deleteToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.labelCountDown);
			this.panel1.Controls.Add(this.numericUpDownCountDown);
			this.panel1.Controls.Add(this.buttonCountDownStart);
			this.panel1.Controls.Add(this.buttonCountDownStop);
			this.panel1.Controls.Add(this.labelRestSpan);
			this.panel1.Controls.Add(this.dateTimePickerAlarm);
			this.panel1.Controls.Add(this.checkBoxAlarm);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 76);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(399, 24);
			this.panel1.TabIndex = 2;
			// 
			// labelCountDown
			// 
			this.labelCountDown.Location = new System.Drawing.Point(2, 2);
			this.labelCountDown.Name = "labelCountDown";
			this.labelCountDown.Size = new System.Drawing.Size(34, 20);
			this.labelCountDown.Text = "ｶｳﾝﾄ";
			this.labelCountDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDownCountDown
			// 
			this.numericUpDownCountDown.Location = new System.Drawing.Point(36, 2);
			this.numericUpDownCountDown.Name = "numericUpDownCountDown";
			this.numericUpDownCountDown.Size = new System.Drawing.Size(44, 20);
			this.numericUpDownCountDown.Maximum = new decimal(new int[] {1440, 0, 0, 0});
			this.numericUpDownCountDown.TabIndex = 3;
			// 
			// buttonCountDownStart
			// 
			this.buttonCountDownStart.Location = new System.Drawing.Point(82, 2);
			this.buttonCountDownStart.Name = "buttonCountDownStart";
			this.buttonCountDownStart.Size = new System.Drawing.Size(38, 20);
			this.buttonCountDownStart.TabIndex = 4;
			this.buttonCountDownStart.Text = "開始";
			this.buttonCountDownStart.UseVisualStyleBackColor = true;
			this.buttonCountDownStart.Click += new System.EventHandler(this.buttonCountDownStart_Click);
			// 
			// buttonCountDownStop
			// 
			this.buttonCountDownStop.Location = new System.Drawing.Point(122, 2);
			this.buttonCountDownStop.Name = "buttonCountDownStop";
			this.buttonCountDownStop.Size = new System.Drawing.Size(38, 20);
			this.buttonCountDownStop.TabIndex = 5;
			this.buttonCountDownStop.Text = "停止";
			this.buttonCountDownStop.UseVisualStyleBackColor = true;
			this.buttonCountDownStop.Click += new System.EventHandler(this.buttonCountDownStop_Click);
			// 
			// labelRestSpan
			// 
			this.labelRestSpan.Location = new System.Drawing.Point(162, 2);
			this.labelRestSpan.Name = "labelRestSpan";
			this.labelRestSpan.Size = new System.Drawing.Size(52, 20);
			this.labelRestSpan.Text = "00:00:00";
			this.labelRestSpan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dateTimePickerAlarm
			// 
			this.dateTimePickerAlarm.Location = new System.Drawing.Point(216, 2);
			this.dateTimePickerAlarm.Name = "dateTimePickerAlarm";
			this.dateTimePickerAlarm.Size = new System.Drawing.Size(56, 20);
			this.dateTimePickerAlarm.CustomFormat = "HH:mm";
			this.dateTimePickerAlarm.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerAlarm.ShowUpDown = true;
			this.dateTimePickerAlarm.TabIndex = 6;
			this.dateTimePickerAlarm.ValueChanged += new System.EventHandler(this.Alarm_Changed);
			// 
			// checkBoxAlarm
			// 
			this.checkBoxAlarm.Location = new System.Drawing.Point(274, 2);
			this.checkBoxAlarm.Name = "checkBoxAlarm";
			this.checkBoxAlarm.Size = new System.Drawing.Size(68, 20);
			this.checkBoxAlarm.TabIndex = 7;
			this.checkBoxAlarm.Text = "アラーム";
			this.checkBoxAlarm.UseVisualStyleBackColor = true;
			this.checkBoxAlarm.CheckedChanged += new System.EventHandler(this.Alarm_Changed);
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(399, 100);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "StudyTimer";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCountDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public Form1()
		{
			InitializeComponent();
			this.Icon = Properties.Resources.eurocoinsmall;

			// Options must load first because Opts.useXml, read on the next lines, picks the file
			// format for timers and categories.
			new Opts().objs = ObjectIO.Load( Str.OptionsFileName );
			timerCrl = new TimerCrl( Str.StampFileName );
			// The same useXml choice picks the file in Form1_FormClosing, so both sides read and
			// write the same format.
			timerCrl.LoadFileTimer( Opts.useXml ? Str.TimerXmlFileName : Str.TimerFileName );
			object[] objs = Opts.useXml ? ObjectIO.XmlLoad( Str.CategoryXmlFileName ) : ObjectIO.Load( Str.CategoryFileName );
			if( objs != null )
				categorys.AddRange( objs );

			this.Size = Opts.formSize;
			this.Location = Opts.formPos;
			if( Opts.Start_Minimize )
				this.WindowState = FormWindowState.Minimized;
			// Order matches the column order category, name, status, span, sets, loops, time,
			// daytime; Form1_FormClosing reads columns 0 to 7 back in this order.
			int[] widths = { Opts.categoryWidth, Opts.nameWidth, Opts.statusWidth, Opts.spanWidth, Opts.setsWidth, Opts.loopsWidth, Opts.timeWidth, Opts.daytimeWidth };
			for( int i = 0; i < widths.Length; i++ )
				listView1.Columns[i].Width = widths[i];
			timerCrl.InitListViewItem( listView1 );

			numericUpDownCountDown.Value = Opts.CountDownMinutes;
			// Only the saved time of day is kept; the date part is replaced with today.
			dateTimePickerAlarm.Value = DateTime.Today + Opts.Alarm.TimeOfDay;
			// If EnableAlarm is true, checking the box raises CheckedChanged, so Alarm_Changed
			// registers the alarm timer here. Setting Value above can also raise Alarm_Changed,
			// but the box is still unchecked at that moment.
			checkBoxAlarm.Checked = Opts.EnableAlarm;

			floatForm = new FloatForm( this );
			IntPtr handle = floatForm.Handle;	// ToggleDisp が Invoke を使うため、非表示でもハンドルを作成する
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// Options are applied before the tick starts, so the first tick already sees the
			// configured mini window.
			ApplyOpts();
			timer1.Start();
		}

		/// <summary>
		/// オプションを画面に反映する
		/// </summary>
		private void ApplyOpts()
		{
			this.TopMost = Opts.TopMost;
			// MainOpacity is a percentage: 80 becomes 0.8.
			this.Opacity = Opts.MainOpacity / 100.0;
			listView1.Font = Opts.font;
			SetFloatFormData();
			floatForm.Visible = Opts.DispFloatForm;
		}

		/// <summary>
		/// ミニウィンドウの表示を作業中かどうかで切り替える
		/// </summary>
		private void SetFloatFormData()
		{
			// Running style is chosen only while floatRunning is set; timer1_Tick updates that
			// flag.
			if( floatRunning )
				floatForm.SetFormData( Opts.FloatFormPos, Opts.floatRunningOpacity, Opts.floatRunningFont, Opts.floatRunningColor, Opts.floatRunningBackColor );
			else
				floatForm.SetFormData( Opts.FloatFormPos, Opts.FloatOpacity, Opts.floatFont, Opts.floatColor, Opts.floatBackColor );
		}

		private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The tick stops first so no Check or list update runs while timers and files are
			// being saved.
			timer1.Stop();
			MsgThread.AllClose = true;
			timerCrl.Close();
			timerCrl.SaveFileTimer( Opts.useXml ? Str.TimerXmlFileName : Str.TimerFileName );
			if( Opts.useXml )
				ObjectIO.XmlSave( Str.CategoryXmlFileName, categorys.ToArray() );
			else
				ObjectIO.Save( Str.CategoryFileName, categorys.ToArray() );

			// While the window is minimized or maximized, Bounds describes that state, so
			// RestoreBounds supplies the normal size and position to persist.
			Rectangle bounds = this.WindowState == FormWindowState.Normal ? this.Bounds : this.RestoreBounds;
			Opts.formSize = bounds.Size;
			Opts.formPos = bounds.Location;
			Opts.categoryWidth = listView1.Columns[0].Width;
			Opts.nameWidth = listView1.Columns[1].Width;
			Opts.statusWidth = listView1.Columns[2].Width;
			Opts.spanWidth = listView1.Columns[3].Width;
			Opts.setsWidth = listView1.Columns[4].Width;
			Opts.loopsWidth = listView1.Columns[5].Width;
			Opts.timeWidth = listView1.Columns[6].Width;
			Opts.daytimeWidth = listView1.Columns[7].Width;
			Opts.CountDownMinutes = (int)numericUpDownCountDown.Value;
			Opts.Alarm = dateTimePickerAlarm.Value;
			Opts.EnableAlarm = checkBoxAlarm.Checked;
			// Saved last, after every Opts field above has been updated from the controls.
			ObjectIO.Save( Str.OptionsFileName, new Opts().objs );
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// A return of -1 brings the window forward when EndWorkTime_Activate is set, and -2
			// does so when EndRestTime_Activate is set. Other values only lead to the redraw
			// below.
			int ret = timerCrl.Check();
			if( ( ret == -1 && Opts.EndWorkTime_Activate ) || ( ret == -2 && Opts.EndRestTime_Activate ) )
				ActivateForm();

			timerCrl.UpdateListViewItem( listView1 );
			// Shows the remaining span of the countdown timer created by
			// buttonCountDownStart_Click.
			labelRestSpan.Text = timerCrl.GetRestSpan( Str.DownTimerName ).ToString();

			string category, timerName, timeStr;
			bool isRest;
			timerCrl.GetCurrentStudyTimerName( Opts.isDispCountDown, out category, out timerName, out timeStr, out isRest );
			// A null name means no work timer is running, so the mini window shows the program
			// name.
			if( timerName == null )
			{
				floatForm.SetLabel( Str.ProgName );
			}
			else
			{
				if( !Opts.isDispTimeSec )
					timeStr = Regex.Replace( timeStr, @"(\d+:\d\d):\d\d", "$1" );
				floatForm.SetLabel( category + " " + timerName + " " + timeStr );
			}
			// With isRunningAsChangeFloat off, running stays false, so the mini window keeps its
			// idle style.
			bool running = timerName != null && Opts.isRunningAsChangeFloat;
			if( running != floatRunning )
			{
				floatRunning = running;
				SetFloatFormData();
			}

			// The collection fires once per minimized stretch. With CollectSeconds 60 it fires on
			// the 60th minimized tick, because the counter keeps climbing past 60 until the window
			// is restored.
			if( this.WindowState != FormWindowState.Minimized )
				minimizedSeconds = 0;
			else if( Opts.CollectWorkingSet && ++minimizedSeconds == Opts.CollectSeconds )
				GC.Collect();
		}

		/// <summary>
		/// 作業名の開始・停止を切り替える
		/// </summary>
		/// <param name="timerName">カテゴリと作業名をタブでつないだ名前</param>
		private void ClickTimer( string timerName )
		{
			// Opts.name remembers the last clicked key, so StartStop can resume it when nothing is
			// running.
			timerCrl.Click( timerName );
			Opts.name = timerName;
			timerCrl.UpdateListViewItem( listView1 );
		}

		/// <summary>
		/// 選択中の行のタイマーの名前
		/// </summary>
		private string SelectedTimerName()
		{
			// Assumes a row is selected. The context menu that calls this is cancelled by
			// contextMenuStrip1_Opening when none is.
			return TimerName( listView1.SelectedItems[0] );
		}

		/// <summary>
		/// 行のタイマーの名前(カテゴリと作業名をタブでつないだもの)
		/// </summary>
		private static string TimerName( ListViewItem item )
		{
			// Column 0 holds the category and sub-item 1 holds the name; for example "Math" and
			// "Drill" give "Math\tDrill".
			return item.Text + "\t" + item.SubItems[1].Text;
		}

		private void ClickListView( MouseEventArgs e )
		{
			// GetItemAt returns null when the click is not on a row; only left clicks on a row
			// toggle a timer.
			ListViewItem item = listView1.GetItemAt( e.X, e.Y );
			if( e.Button == MouseButtons.Left && item != null )
				ClickTimer( TimerName( item ) );
		}

		private void listView1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Exactly one of the single-click and double-click handlers acts, chosen by
			// IsListViewDoubleClick.
			if( !Opts.IsListViewDoubleClick )
				ClickListView( e );
		}

		private void listView1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( Opts.IsListViewDoubleClick )
				ClickListView( e );
		}

		private void listView1_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// The direction flips on every header click, whatever the column; assigning a new
			// sorter then re-sorts the rows.
			listView1.Sorting = listView1.Sorting == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
			listView1.ListViewItemSorter = new ListViewItemComparer( e.Column );
		}

		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = listView1.SelectedItems.Count == 0;
		}

		private void addToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			using( InputForm form = new InputForm() )
			{
				// The dialog is seeded with the known categories and the last used work, rest and
				// loop values, which become the new defaults only on OK.
				form.comboBoxCategory.Items.AddRange( categorys.ToArray() );
				form.numericUpDownWork.Value = Opts.workTime;
				form.numericUpDownRest.Value = Opts.restTime;
				form.numericUpDownLoops.Value = Opts.loops;
				if( form.ShowDialog( this ) != DialogResult.OK )
					return;
				string category = form.comboBoxCategory.Text;
				Opts.workTime = (int)form.numericUpDownWork.Value;
				Opts.restTime = (int)form.numericUpDownRest.Value;
				Opts.loops = (int)form.numericUpDownLoops.Value;
				timerCrl.AddStudyTimer( category, form.textBoxName.Text, Opts.workTime, Opts.restTime, Opts.loops );
				// A category is remembered only when both category and name are non-empty.
				if( category != "" && form.textBoxName.Text != "" && !categorys.Contains( category ) )
					categorys.Add( category );
				// Rows are rebuilt rather than updated because a new row may exist.
				timerCrl.InitListViewItem( listView1 );
			}
		}

		private void changeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			string timerName = SelectedTimerName();
			int workTime, restTime, loops;
			timerCrl.GetAttrStudyTimer( timerName, out workTime, out restTime, out loops );
			using( InputForm form = new InputForm() )
			{
				form.comboBoxCategory.Text = listView1.SelectedItems[0].Text;
				form.textBoxName.Text = listView1.SelectedItems[0].SubItems[1].Text;
				// Category and name form the timer key, so they are shown but locked; only work,
				// rest and loops can change.
				form.comboBoxCategory.Enabled = false;
				form.textBoxName.Enabled = false;
				form.numericUpDownWork.Value = workTime;
				form.numericUpDownRest.Value = restTime;
				// A stored loop count of 0 is shown as 1.
				form.numericUpDownLoops.Value = Math.Max( loops, 1 );
				if( form.ShowDialog( this ) != DialogResult.OK )
					return;
				timerCrl.SetAttrStudyTimer( timerName, (int)form.numericUpDownWork.Value, (int)form.numericUpDownRest.Value, (int)form.numericUpDownLoops.Value );
				timerCrl.AllUpdateListViewItem( listView1 );
			}
		}

		private void startStopToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ClickTimer( SelectedTimerName() );
		}

		private void reStartToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			string timerName = SelectedTimerName();
			// Every timer is stopped first, so only the selected one runs after the restart.
			timerCrl.AllStopStudyTimer();
			timerCrl.ReStart( timerName );
			Opts.name = timerName;
			timerCrl.AllUpdateListViewItem( listView1 );
		}

		private void resetToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if( MessageBox.Show( Str.ConfirmReset, Str.ProgName, MessageBoxButtons.OKCancel ) == DialogResult.OK )
			{
				timerCrl.Reset( SelectedTimerName() );
				timerCrl.AllUpdateListViewItem( listView1 );
			}
		}

		private void allResetToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if( MessageBox.Show( Str.ConfirmAllReset, Str.ProgName, MessageBoxButtons.OKCancel ) == DialogResult.OK )
			{
				timerCrl.AllReset( SelectedTimerName() );
				timerCrl.AllUpdateListViewItem( listView1 );
			}
		}

		/// <summary>
		/// Unlike reset, all-reset and delete, this clears immediately without asking for
		/// confirmation.
		/// </summary>
		private void dayTotalResetToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			timerCrl.AllResetDayTotal();
			timerCrl.AllUpdateListViewItem( listView1 );
		}

		private void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if( MessageBox.Show( Str.ConfirmDel, Str.ProgName, MessageBoxButtons.OKCancel ) == DialogResult.OK )
			{
				timerCrl.Remove( SelectedTimerName() );
				// Rebuilt rather than updated because a row has been removed.
				timerCrl.InitListViewItem( listView1 );
			}
		}

		private void buttonCountDownStart_Click(object sender, System.EventArgs e)
		{
			Opts.CountDownMinutes = (int)numericUpDownCountDown.Value;
			// Any running countdown is removed first, so pressing start again restarts from the
			// full value.
			timerCrl.Remove( Str.DownTimerName );
			// Minutes are split into hours and minutes: 90 gives 1 and 30, and the maximum 1440
			// gives 24 and 0.
			timerCrl.AddDownTimer( Str.DownTimerName, Opts.CountDownMinutes / 60, Opts.CountDownMinutes % 60 );
			timerCrl.Start( Str.DownTimerName );
		}

		private void buttonCountDownStop_Click(object sender, System.EventArgs e)
		{
			timerCrl.Remove( Str.DownTimerName );
		}

		private void Alarm_Changed(object sender, System.EventArgs e)
		{
			// The timer is removed on every change, so unchecking cancels the alarm and a new time
			// replaces the old one. Only the hour and minute are used.
			timerCrl.Remove( Str.AlarmName );
			if( checkBoxAlarm.Checked )
			{
				timerCrl.AddAlarmTimer( Str.AlarmName, dateTimePickerAlarm.Value.Hour, dateTimePickerAlarm.Value.Minute );
				timerCrl.Start( Str.AlarmName );
			}
		}

		private void resultToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// A new, non-modal window is opened on each click.
			new ResultForm().Show( this );
		}

		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void floatToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			floatForm.ToggleDisp();
		}

		private void alwaysOnTopToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ToggleAlwaysOnTop();
		}

		private void optionToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			DispOptionForm();
		}

		private void documentToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			DispDocument();
		}

		private void versionToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ShowVersionForm();
		}

		/// <summary>
		/// 動作中の作業名を停止、なければ最後に選択した作業名を開始する
		/// </summary>
		public void StartStop()
		{
			string category, timerName, timeStr;
			bool isRest;
			// Passes false for the countdown flag, unlike timer1_Tick. The tab-joined key is then
			// rebuilt from the returned parts. An empty Opts.name means no timer has been clicked
			// yet, so nothing starts.
			timerCrl.GetCurrentStudyTimerName( false, out category, out timerName, out timeStr, out isRest );
			if( timerName != null )
				ClickTimer( category + "\t" + timerName );
			else if( Opts.name != "" )
				ClickTimer( Opts.name );
		}

		/// <summary>
		/// メインウィンドウを表示して手前に出す
		/// </summary>
		public void ActivateForm()
		{
			// Show comes first so a hidden window appears before it is restored from minimized and
			// activated.
			Show();
			if( this.WindowState == FormWindowState.Minimized )
				this.WindowState = FormWindowState.Normal;
			Activate();
			BringToFront();
		}

		public void ToggleAlwaysOnTop()
		{
			this.TopMost = !this.TopMost;
			// Stored so the setting is saved on close and reapplied by ApplyOpts.
			Opts.TopMost = this.TopMost;
		}

		/// <summary>
		/// ミニウィンドウとメインウィンドウを既定の位置に戻す
		/// </summary>
		public void ResetDispPos()
		{
			Opts.FloatFormPos = new Point( 400, 0 );
			Opts.formPos = new Point( 0, 0 );
			floatForm.Location = Opts.FloatFormPos;
			// The window is restored to normal before Location is set, so the position applies to
			// the restored window.
			this.WindowState = FormWindowState.Normal;
			this.Location = Opts.formPos;
		}

		public void ToggleIsDispCountDown()
		{
			// Read by timer1_Tick on each tick, so the change appears within a second.
			Opts.isDispCountDown = !Opts.isDispCountDown;
		}

		public void ShowVersionForm()
		{
			// The version comes from the running assembly's metadata.
			MessageBox.Show( Str.ProgName + " Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString(), "バージョン情報" );
		}

		/// <summary>
		/// 取扱説明書(README.md)を開く
		/// </summary>
		public void DispDocument()
		{
			// README.md is looked up in the folder of the executable.
			string path = Path.Combine( Application.StartupPath, "README.md" );
			try
			{
				// Mono は実行ファイルでないものを開けないため、xdg-open に渡す
				if( Environment.OSVersion.Platform == PlatformID.Unix )
					Process.Start( "xdg-open", "\"" + path + "\"" );
				else
					Process.Start( path );
			}
			catch
			{
				// Any exception from either launch path ends in this message.
				MessageBox.Show( Str.FileErr, "README.md" );
			}
		}

		public void DispOptionForm()
		{
			using( OptionForm form = new OptionForm() )
			{
				// Options are reapplied only when the dialog returns OK.
				if( form.ShowDialog( this ) == DialogResult.OK )
					ApplyOpts();
			}
		}
	}
}
