/*
 * Shows a small fixed dialog with one message in the color passed to SetMsg. When
 * Opts.isSaveNoticePos is on, it restores its position from Opts.NoticePos on load and writes the
 * position back on closing. OK, also the accept button, closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace StudyTimer
{
	/// <summary>
	/// Form2は作業終了などを知らせる通知用のフォームです。
	/// </summary>
	public class Form2 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonOK;

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(268, 40);
			this.label1.TabIndex = 0;
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(108, 56);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// Form2
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 90);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form2";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.Form2_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form2_FormClosing);
			this.ResumeLayout(false);

		}
		#endregion

		public Form2()
		{
			InitializeComponent();
			// 非表示のままでもMsgThreadがInvokeで閉じられるようにハンドルを作成する
			CreateHandle();
		}

		/// <summary>
		/// メッセージを設定
		/// </summary>
		/// <param name="msg">表示する文字列</param>
		/// <param name="color">文字の色</param>
		public void SetMsg( string msg, Color color )
		{
			label1.Text = msg;
			label1.ForeColor = color;
		}

		private void Form2_Load(object sender, System.EventArgs e)
		{
			// The point (int.MinValue, int.MinValue) is treated as no saved position, so the
			// dialog then keeps CenterScreen.
			if( Opts.isSaveNoticePos && Opts.NoticePos != new Point( int.MinValue, int.MinValue ) )
			{
				this.StartPosition = FormStartPosition.Manual;
				this.Location = Opts.NoticePos;
			}
		}

		private void Form2_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Only a visible form records its location, so closing one that was never shown keeps
			// the previously saved position.
			if( Opts.isSaveNoticePos && this.Visible )
				Opts.NoticePos = this.Location;
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
