/*
 * Shows a small, half-transparent, always-on-top window whose only control is a label. The label
 * can be restyled through the Set methods or all at once through SetFormData. Dragging with the
 * left button moves the window, and releasing the button saves its position to Opts.FloatFormPos.
 * Double-clicking and the context menu act on the main form: showing or hiding it, start/stop,
 * options, help and exit. The main form is passed to the one-argument constructor, and those
 * handlers need it, so that constructor must be the one used.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace StudyTimer
{
	/// <summary>
	/// FloatFormはミニウィンドウ表示用のフォームです。
	/// </summary>
	public class FloatForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem startStopToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showHideToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem alwaysOnTopToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 表示位置のリセットToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem countDownToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem documentToolStripMenuItem;
		/// <summary>
		/// Client coordinates of the last left-button press; FloatForm_MouseMove measures drag
		/// offsets from this anchor.
		/// </summary>
		private System.Drawing.Point mousePoint;
		private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ミニウィンドウ表示ToolStripMenuItem;
		/// <summary>
		/// Main window that every menu and double-click action forwards to; only the Form1
		/// constructor assigns it.
		/// </summary>
		private Form1 mainForm;		
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns contextMenuStrip1, because the strip was created with
			// this.components, so disposing it also releases the menu.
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
			this.label1 = new System.Windows.Forms.Label();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.showHideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ミニウィンドウ表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.alwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.countDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.startStopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.表示位置のリセットToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.documentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ContextMenuStrip = this.contextMenuStrip1;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "StudyTimer";
			this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label1_MouseMove);
			this.label1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDoubleClick);
			this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDown);
			this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label1_MouseUp);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showHideToolStripMenuItem,
            this.ミニウィンドウ表示ToolStripMenuItem,
            this.alwaysOnTopToolStripMenuItem,
            this.countDownToolStripMenuItem,
            this.toolStripSeparator2,
            this.startStopToolStripMenuItem,
            this.toolStripSeparator1,
            this.表示位置のリセットToolStripMenuItem,
            this.optionToolStripMenuItem,
            this.documentToolStripMenuItem,
            this.versionToolStripMenuItem,
            this.exitToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.ShowCheckMargin = true;
			this.contextMenuStrip1.ShowImageMargin = false;
			this.contextMenuStrip1.Size = new System.Drawing.Size(185, 258);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// showHideToolStripMenuItem
			// 
			this.showHideToolStripMenuItem.Name = "showHideToolStripMenuItem";
			this.showHideToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.showHideToolStripMenuItem.Text = "表示";
			this.showHideToolStripMenuItem.Click += new System.EventHandler(this.showHideToolStripMenuItem_Click);
			// 
			// ミニウィンドウ表示ToolStripMenuItem
			// 
			this.ミニウィンドウ表示ToolStripMenuItem.Name = "ミニウィンドウ表示ToolStripMenuItem";
			this.ミニウィンドウ表示ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.ミニウィンドウ表示ToolStripMenuItem.Text = "ミニウィンドウ表示";
			this.ミニウィンドウ表示ToolStripMenuItem.Click += new System.EventHandler(this.ミニウィンドウ表示ToolStripMenuItem_Click);
			// 
			// alwaysOnTopToolStripMenuItem
			// 
			this.alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
			this.alwaysOnTopToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.alwaysOnTopToolStripMenuItem.Text = "常に手前に表示";
			this.alwaysOnTopToolStripMenuItem.Click += new System.EventHandler(this.alwaysOnTopToolStripMenuItem_Click);
			// 
			// countDownToolStripMenuItem
			// 
			this.countDownToolStripMenuItem.Name = "countDownToolStripMenuItem";
			this.countDownToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.countDownToolStripMenuItem.Text = "カウントダウン表示";
			this.countDownToolStripMenuItem.Click += new System.EventHandler(this.countDownToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(181, 6);
			// 
			// startStopToolStripMenuItem
			// 
			this.startStopToolStripMenuItem.Name = "startStopToolStripMenuItem";
			this.startStopToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.startStopToolStripMenuItem.Text = "開始/停止";
			this.startStopToolStripMenuItem.Click += new System.EventHandler(this.startStopToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
			// 
			// 表示位置のリセットToolStripMenuItem
			// 
			this.表示位置のリセットToolStripMenuItem.Name = "表示位置のリセットToolStripMenuItem";
			this.表示位置のリセットToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.表示位置のリセットToolStripMenuItem.Text = "表示位置リセット";
			this.表示位置のリセットToolStripMenuItem.Click += new System.EventHandler(this.表示位置のリセットToolStripMenuItem_Click);
			// 
			// optionToolStripMenuItem
			// 
			this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
			this.optionToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.optionToolStripMenuItem.Text = "オプション...";
			this.optionToolStripMenuItem.Click += new System.EventHandler(this.optionToolStripMenuItem_Click);
			// 
			// documentToolStripMenuItem
			// 
			this.documentToolStripMenuItem.Name = "documentToolStripMenuItem";
			this.documentToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.documentToolStripMenuItem.Text = "取扱説明書";
			this.documentToolStripMenuItem.Click += new System.EventHandler(this.documentToolStripMenuItem_Click);
			// 
			// versionToolStripMenuItem
			// 
			this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
			this.versionToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.versionToolStripMenuItem.Text = "バージョン情報";
			this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.exitToolStripMenuItem.Text = "終了";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// FloatForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 11F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(116, 26);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Location = new System.Drawing.Point(500, 0);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FloatForm";
			this.Opacity = 0.5;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.TopMost = true;
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FloatForm_MouseUp);
			this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.FloatForm_MouseDoubleClick);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FloatForm_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FloatForm_MouseMove);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// Leaves mainForm null, so the double-click and menu handlers, which all dereference it,
		/// need the Form1 constructor instead.
		/// </summary>
		public FloatForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="form">メインフォーム</param>
		public FloatForm( Form1 form )
		{

			InitializeComponent();
			mainForm = form;
		}

		/// <summary>
		/// 表示のラベルを設定
		/// </summary>
		/// <param name="label">表示する文字列</param>
		public void SetLabel( string label )
		{
			label1.Text = label;
		}

		/// <summary>
		/// フォントを設定
		/// </summary>
		/// <param name="font">フォント</param>
		public void SetFont( Font font )
		{
			label1.Font = font;
		}

		/// <summary>
		/// 文字の色を設定
		/// </summary>
		/// <param name="color">文字の色</param>
		public void SetForeColor( Color color )
		{
			label1.ForeColor = color;
		}

		/// <summary>
		/// 背景の色を設定
		/// </summary>
		/// <param name="color">背景の色</param>
		public void SetBackColor( Color color )
		{
			this.BackColor = color;
			// The label gets the same color as the form, so the area it covers does not show a
			// different background.
			label1.BackColor = color;
		}

		/// <summary>
		/// データを設定
		/// </summary>
		/// <param name="point">表示位置</param>
		/// <param name="opacity">不透明度(%)</param>
		/// <param name="font">フォント</param>
		/// <param name="foreColor">文字の色</param>
		/// <param name="backColor">背景の色</param>
		public void SetFormData( Point point, int opacity, Font font, Color foreColor, Color backColor )
		{
			this.Left = point.X;
			this.Top = point.Y;

			// Converts a percentage to the 0–1 fraction Form.Opacity expects: 50 becomes 0.5 and
			// 100 becomes fully opaque.
			Opacity = opacity/100.0;
			SetFont( font );
			SetForeColor( foreColor );
			SetBackColor( backColor );
		}

		private void FloatForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				//クリックを保存しておく
				this.mousePoint = new Point( e.X, e.Y );
			}
		}

		private void FloatForm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The bitwise test keeps the drag going even when another button is held along with
			// the left one.
			if( (e.Button & MouseButtons.Left)== MouseButtons.Left )
			{
				//移動されたとき、フォームの位置も移動する
				this.Left += e.X - mousePoint.X;
				// The window moves with the cursor, so after each move the cursor sits back at the
				// anchor. For example, anchor (10,5) and an event at (14,5) give Left += 4.
				this.Top += e.Y - mousePoint.Y;
			}
		}

		private void FloatForm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Unless the option allows it, a drag that ends left of or above the screen origin
			// snaps back to 0. The position is saved either way.
			if( !Opts.isNotForceFloatFormDispPos )
			{
				if( this.Left < 0 )
					this.Left = 0;
				if( this.Top < 0 )
					this.Top = 0;
			}

			Opts.FloatFormPos = new Point( this.Left, this.Top );
		}

		private void FloatForm_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				//右半分がダブルクリックされたとき。
				if( e.X >= this.Size.Width/2 )
				{
					mainForm.StartStop();
				}
				else
				{
					if( mainForm.Visible )
						mainForm.Hide();
					else
						mainForm.ActivateForm();
				}
			}
		}

		private void label1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// label1 sits at (0,0) in the client area, so its mouse coordinates equal the form's.
			// Forwarding lets drags and double-clicks on the text behave like those on the empty
			// area.
			FloatForm_MouseDown( sender, e );
		}

		private void label1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			FloatForm_MouseMove( sender, e );
		}

		private void label1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			FloatForm_MouseUp( sender, e );
		}

		private void label1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			FloatForm_MouseDoubleClick( sender, e );
		}

		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			mainForm.Close();
		}

		private void showHideToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if( mainForm.Visible )
				mainForm.Hide();
			else
				mainForm.ActivateForm();
		}

		private void startStopToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			mainForm.StartStop();
		}

		private void optionToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			mainForm.DispOptionForm();
		}

		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The menu items do not track state themselves, so their check marks are refreshed
			// from current values each time the menu opens.
			alwaysOnTopToolStripMenuItem.Checked = mainForm.TopMost;
			showHideToolStripMenuItem.Checked = mainForm.Visible;
			countDownToolStripMenuItem.Checked = Opts.isDispCountDown;
			ミニウィンドウ表示ToolStripMenuItem.Checked = this.Visible;
		}

		private void alwaysOnTopToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			mainForm.ToggleAlwaysOnTop();
		}

		private void 表示位置のリセットToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			mainForm.ResetDispPos();
		}

		private void countDownToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			mainForm.ToggleIsDispCountDown();
		}

		private void documentToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			mainForm.DispDocument();
		}

		private void versionToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			mainForm.ShowVersionForm();
		}

		/// <summary>
		/// スレッドからサブフォームのトグルを呼ぶ。
		/// </summary>
		public void ToggleDisp()
		{
			// Invoke runs the toggle on the UI thread and blocks the caller until it finishes.
			// Opts.DispFloatForm is updated together with the visibility so the saved setting
			// matches the window.
			this.Invoke((MethodInvoker)(()=>
			{
				if(Visible)
				{
					Hide();
					Opts.DispFloatForm = false;
				}
				else
				{
					Show();
					Opts.DispFloatForm = true;
				}
			}));
		}

		private void ミニウィンドウ表示ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ToggleDisp();
		}

		/// <summary>
		/// 表示されてから常に手前に表示を設定し直す(Mono では表示する前の設定がウィンドウマネージャに伝わらない)
		/// </summary>
		protected override void OnVisibleChanged( EventArgs e )
		{
			base.OnVisibleChanged( e );
			if( Visible && TopMost )
				BeginInvoke((MethodInvoker)(()=>{ TopMost = false; TopMost = true; }));
		}
	}
}
