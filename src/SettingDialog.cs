/*
 * Lets the user edit the six play weights and the age-weighting switch held in the shared
 * Settings.Default. The constructor copies the stored values into the controls. OK writes them
 * back, saves them and closes, while Cancel only closes, so nothing changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HRP
{
	/// <summary>
	/// Settings window: the play weights of each rating and the age weighting.
	/// </summary>
	public class SettingDialog : Form
	{
		private Label label0;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private NumericUpDown rate0;
		private NumericUpDown rate1;
		private NumericUpDown rate2;
		private NumericUpDown rate3;
		private NumericUpDown rate4;
		private NumericUpDown rate5;
		private CheckBox timespanDropout;
		private Button ok;
		private Button cancel;
		private HRP.Properties.Settings settings = HRP.Properties.Settings.Default;

		public SettingDialog()
		{
			InitializeComponent();
			// This must run after InitializeComponent, which creates the boxes. They keep
			// NumericUpDown's default range of 0 to 100, and a stored weight outside that range
			// throws here.
			rate0.Value = settings.RATE0;
			rate1.Value = settings.RATE1;
			rate2.Value = settings.RATE2;
			rate3.Value = settings.RATE3;
			rate4.Value = settings.RATE4;
			rate5.Value = settings.RATE5;
			timespanDropout.Checked = settings.doTimespanDropout;
		}

		private void ok_Click(object sender, EventArgs e)
		{
			settings.RATE0 = (int)rate0.Value;
			settings.RATE1 = (int)rate1.Value;
			settings.RATE2 = (int)rate2.Value;
			settings.RATE3 = (int)rate3.Value;
			settings.RATE4 = (int)rate4.Value;
			settings.RATE5 = (int)rate5.Value;
			settings.doTimespanDropout = timespanDropout.Checked;
			settings.Save();
			Close();
		}

		private void cancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			label0 = new Label();
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			label4 = new Label();
			label5 = new Label();
			rate0 = new NumericUpDown();
			rate1 = new NumericUpDown();
			rate2 = new NumericUpDown();
			rate3 = new NumericUpDown();
			rate4 = new NumericUpDown();
			rate5 = new NumericUpDown();
			timespanDropout = new CheckBox();
			ok = new Button();
			cancel = new Button();
			((System.ComponentModel.ISupportInitialize)rate0).BeginInit();
			((System.ComponentModel.ISupportInitialize)rate1).BeginInit();
			((System.ComponentModel.ISupportInitialize)rate2).BeginInit();
			((System.ComponentModel.ISupportInitialize)rate3).BeginInit();
			((System.ComponentModel.ISupportInitialize)rate4).BeginInit();
			((System.ComponentModel.ISupportInitialize)rate5).BeginInit();
			this.SuspendLayout();
			// 
			// label0 … label5, rate0 … rate5: the play weight of unrated and 1 to 5 star files
			// 
			label0.AutoSize = true;
			label0.Location = new Point(12, 14);
			label0.Name = "label0";
			label0.Text = "評価なし";
			rate0.Location = new Point(80, 12);
			rate0.Name = "rate0";
			rate0.Size = new Size(60, 19);
			rate0.TabIndex = 0;
			label1.AutoSize = true;
			label1.Location = new Point(12, 39);
			label1.Name = "label1";
			label1.Text = "1";
			rate1.Location = new Point(80, 37);
			rate1.Name = "rate1";
			rate1.Size = new Size(60, 19);
			rate1.TabIndex = 1;
			label2.AutoSize = true;
			label2.Location = new Point(12, 64);
			label2.Name = "label2";
			label2.Text = "2";
			rate2.Location = new Point(80, 62);
			rate2.Name = "rate2";
			rate2.Size = new Size(60, 19);
			rate2.TabIndex = 2;
			label3.AutoSize = true;
			label3.Location = new Point(12, 89);
			label3.Name = "label3";
			label3.Text = "3";
			rate3.Location = new Point(80, 87);
			rate3.Name = "rate3";
			rate3.Size = new Size(60, 19);
			rate3.TabIndex = 3;
			label4.AutoSize = true;
			label4.Location = new Point(12, 114);
			label4.Name = "label4";
			label4.Text = "4";
			rate4.Location = new Point(80, 112);
			rate4.Name = "rate4";
			rate4.Size = new Size(60, 19);
			rate4.TabIndex = 4;
			label5.AutoSize = true;
			label5.Location = new Point(12, 139);
			label5.Name = "label5";
			label5.Text = "5";
			rate5.Location = new Point(80, 137);
			rate5.Name = "rate5";
			rate5.Size = new Size(60, 19);
			rate5.TabIndex = 5;
			// 
			// timespanDropout
			// 
			timespanDropout.AutoSize = true;
			timespanDropout.Location = new Point(14, 166);
			timespanDropout.Name = "timespanDropout";
			timespanDropout.TabIndex = 6;
			timespanDropout.Text = "新しいファイルほど多く再生する";
			timespanDropout.UseVisualStyleBackColor = true;
			// 
			// ok
			// 
			ok.Location = new Point(52, 194);
			ok.Name = "ok";
			ok.Size = new Size(75, 23);
			ok.TabIndex = 7;
			ok.Text = "OK";
			ok.UseVisualStyleBackColor = true;
			ok.Click += new EventHandler(ok_Click);
			// 
			// cancel
			// 
			cancel.Location = new Point(133, 194);
			cancel.Name = "cancel";
			cancel.Size = new Size(75, 23);
			cancel.TabIndex = 8;
			cancel.Text = "キャンセル";
			cancel.UseVisualStyleBackColor = true;
			cancel.Click += new EventHandler(cancel_Click);
			// 
			// SettingDialog
			// 
			this.AcceptButton = ok;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = cancel;
			ClientSize = new Size(220, 229);
			this.Controls.Add(label0);
			this.Controls.Add(rate0);
			this.Controls.Add(label1);
			this.Controls.Add(rate1);
			this.Controls.Add(label2);
			this.Controls.Add(rate2);
			this.Controls.Add(label3);
			this.Controls.Add(rate3);
			this.Controls.Add(label4);
			this.Controls.Add(rate4);
			this.Controls.Add(label5);
			this.Controls.Add(rate5);
			this.Controls.Add(timespanDropout);
			this.Controls.Add(ok);
			this.Controls.Add(cancel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			this.Name = "SettingDialog";
			this.Text = "設定";
			((System.ComponentModel.ISupportInitialize)rate0).EndInit();
			((System.ComponentModel.ISupportInitialize)rate1).EndInit();
			((System.ComponentModel.ISupportInitialize)rate2).EndInit();
			((System.ComponentModel.ISupportInitialize)rate3).EndInit();
			((System.ComponentModel.ISupportInitialize)rate4).EndInit();
			((System.ComponentModel.ISupportInitialize)rate5).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
