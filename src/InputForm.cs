/*
 * Dialog for entering a task's category, name, work and rest minutes (0 to 1440 each) and repeat
 * count (1 to 999). The input controls are public so the caller fills them before ShowDialog and
 * reads them afterwards. OK and Cancel, bound to Enter and Esc, close it with the matching
 * DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace StudyTimer
{
	/// <summary>
	/// InputFormは作業名の追加・変更を入力するフォームです。
	/// </summary>
	public class InputForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelCategory;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelWork;
		private System.Windows.Forms.Label labelRest;
		private System.Windows.Forms.Label labelLoops;
		public System.Windows.Forms.ComboBox comboBoxCategory;
		public System.Windows.Forms.TextBox textBoxName;
		public System.Windows.Forms.NumericUpDown numericUpDownWork;
		public System.Windows.Forms.NumericUpDown numericUpDownRest;
		/// <summary>
		/// Minimum is 1, so a repeat count of zero cannot be entered.
		/// </summary>
		public System.Windows.Forms.NumericUpDown numericUpDownLoops;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.labelCategory = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.labelWork = new System.Windows.Forms.Label();
			this.labelRest = new System.Windows.Forms.Label();
			this.labelLoops = new System.Windows.Forms.Label();
			this.comboBoxCategory = new System.Windows.Forms.ComboBox();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.numericUpDownWork = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownRest = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownLoops = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWork)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRest)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLoops)).BeginInit();
			this.SuspendLayout();
			// 
			// labelCategory
			// 
			this.labelCategory.AutoSize = true;
			this.labelCategory.Location = new System.Drawing.Point(12, 15);
			this.labelCategory.Name = "labelCategory";
			this.labelCategory.Text = "カテゴリ";
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(12, 42);
			this.labelName.Name = "labelName";
			this.labelName.Text = "作業名";
			// 
			// labelWork
			// 
			this.labelWork.AutoSize = true;
			this.labelWork.Location = new System.Drawing.Point(12, 69);
			this.labelWork.Name = "labelWork";
			this.labelWork.Text = "作業時間(分)";
			// 
			// labelRest
			// 
			this.labelRest.AutoSize = true;
			this.labelRest.Location = new System.Drawing.Point(12, 96);
			this.labelRest.Name = "labelRest";
			this.labelRest.Text = "休憩時間(分)";
			// 
			// labelLoops
			// 
			this.labelLoops.AutoSize = true;
			this.labelLoops.Location = new System.Drawing.Point(12, 123);
			this.labelLoops.Name = "labelLoops";
			this.labelLoops.Text = "反復回数";
			// 
			// comboBoxCategory
			// 
			this.comboBoxCategory.Location = new System.Drawing.Point(100, 12);
			this.comboBoxCategory.Name = "comboBoxCategory";
			this.comboBoxCategory.Size = new System.Drawing.Size(160, 20);
			this.comboBoxCategory.TabIndex = 0;
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(100, 39);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(160, 19);
			this.textBoxName.TabIndex = 1;
			// 
			// numericUpDownWork
			// 
			this.numericUpDownWork.Location = new System.Drawing.Point(100, 66);
			this.numericUpDownWork.Maximum = new decimal(new int[] {1440, 0, 0, 0});
			this.numericUpDownWork.Name = "numericUpDownWork";
			this.numericUpDownWork.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownWork.TabIndex = 2;
			// 
			// numericUpDownRest
			// 
			this.numericUpDownRest.Location = new System.Drawing.Point(100, 93);
			this.numericUpDownRest.Maximum = new decimal(new int[] {1440, 0, 0, 0});
			this.numericUpDownRest.Name = "numericUpDownRest";
			this.numericUpDownRest.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownRest.TabIndex = 3;
			// 
			// numericUpDownLoops
			// 
			this.numericUpDownLoops.Location = new System.Drawing.Point(100, 120);
			this.numericUpDownLoops.Maximum = new decimal(new int[] {999, 0, 0, 0});
			this.numericUpDownLoops.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDownLoops.Name = "numericUpDownLoops";
			this.numericUpDownLoops.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownLoops.TabIndex = 4;
			this.numericUpDownLoops.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(104, 150);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(185, 150);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// InputForm
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(272, 185);
			this.Controls.Add(this.labelCategory);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.labelWork);
			this.Controls.Add(this.labelRest);
			this.Controls.Add(this.labelLoops);
			this.Controls.Add(this.comboBoxCategory);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.numericUpDownWork);
			this.Controls.Add(this.numericUpDownRest);
			this.Controls.Add(this.numericUpDownLoops);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InputForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "作業名";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWork)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRest)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLoops)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public InputForm()
		{
			InitializeComponent();
		}
	}
}
