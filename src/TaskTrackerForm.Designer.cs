namespace TaskTracker
{
	partial class TaskTrackerForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskTrackerForm));
			this.radioButtonPause = new System.Windows.Forms.RadioButton();
			this.labelTotal = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.timerCounterEdit = new System.Windows.Forms.Timer(this.components);
			this.labelSuggest = new System.Windows.Forms.Label();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.checkOnTop = new System.Windows.Forms.CheckBox();
			this.buttonHistory = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.groupBottom = new System.Windows.Forms.GroupBox();
			this.groupBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioButtonPause
			// 
			this.radioButtonPause.AutoSize = true;
			this.radioButtonPause.Checked = true;
			this.radioButtonPause.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonPause.Location = new System.Drawing.Point(13, 12);
			this.radioButtonPause.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.radioButtonPause.Name = "radioButtonPause";
			this.radioButtonPause.Size = new System.Drawing.Size(67, 19);
			this.radioButtonPause.TabIndex = 0;
			this.radioButtonPause.TabStop = true;
			this.radioButtonPause.Text = " Pause";
			this.radioButtonPause.UseVisualStyleBackColor = true;
			this.radioButtonPause.CheckedChanged += new System.EventHandler(this.radioButtonPause_CheckedChanged);
			// 
			// labelTotal
			// 
			this.labelTotal.AutoSize = true;
			this.labelTotal.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTotal.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelTotal.Location = new System.Drawing.Point(350, 12);
			this.labelTotal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelTotal.Name = "labelTotal";
			this.labelTotal.Size = new System.Drawing.Size(28, 15);
			this.labelTotal.TabIndex = 19;
			this.labelTotal.Text = "---";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label1.Location = new System.Drawing.Point(301, 12);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 15);
			this.label1.TabIndex = 20;
			this.label1.Text = "Total";
			// 
			// timerCounterEdit
			// 
			this.timerCounterEdit.Interval = 4000;
			this.timerCounterEdit.Tick += new System.EventHandler(this.timerCounterEdit_Tick);
			// 
			// labelSuggest
			// 
			this.labelSuggest.AutoSize = true;
			this.labelSuggest.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.labelSuggest.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelSuggest.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.labelSuggest.Location = new System.Drawing.Point(0, -20);
			this.labelSuggest.Margin = new System.Windows.Forms.Padding(0);
			this.labelSuggest.Name = "labelSuggest";
			this.labelSuggest.Size = new System.Drawing.Size(91, 15);
			this.labelSuggest.TabIndex = 28;
			this.labelSuggest.Text = "labelSuggest";
			this.labelSuggest.Visible = false;
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Interval = 1000;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// checkOnTop
			// 
			this.checkOnTop.AutoSize = true;
			this.checkOnTop.Checked = true;
			this.checkOnTop.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkOnTop.Location = new System.Drawing.Point(287, 14);
			this.checkOnTop.Name = "checkOnTop";
			this.checkOnTop.Size = new System.Drawing.Size(117, 19);
			this.checkOnTop.TabIndex = 1;
			this.checkOnTop.Text = "Always On Top";
			this.checkOnTop.ThreeState = true;
			this.checkOnTop.UseVisualStyleBackColor = true;
			this.checkOnTop.CheckStateChanged += new System.EventHandler(this.checkOnTop_CheckStateChanged);
			// 
			// buttonHistory
			// 
			this.buttonHistory.Location = new System.Drawing.Point(5, 11);
			this.buttonHistory.Name = "buttonHistory";
			this.buttonHistory.Size = new System.Drawing.Size(85, 23);
			this.buttonHistory.TabIndex = 2;
			this.buttonHistory.Text = "History";
			this.buttonHistory.UseVisualStyleBackColor = true;
			this.buttonHistory.Click += new System.EventHandler(this.buttonHistory_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(422, 11);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(24, 23);
			this.buttonHelp.TabIndex = 4;
			this.buttonHelp.Text = "?";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// groupBottom
			// 
			this.groupBottom.Controls.Add(this.buttonHelp);
			this.groupBottom.Controls.Add(this.buttonHistory);
			this.groupBottom.Controls.Add(this.checkOnTop);
			this.groupBottom.Location = new System.Drawing.Point(-1, 188);
			this.groupBottom.Name = "groupBottom";
			this.groupBottom.Size = new System.Drawing.Size(451, 39);
			this.groupBottom.TabIndex = 25;
			this.groupBottom.TabStop = false;
			// 
			// TaskTrackerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(448, 224);
			this.Controls.Add(this.labelSuggest);
			this.Controls.Add(this.groupBottom);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labelTotal);
			this.Controls.Add(this.radioButtonPause);
			this.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.MaximizeBox = false;
			this.Name = "TaskTrackerForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Task Tracker";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TaskTrackerForm_FormClosed);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TaskTrackerForm_KeyDown);
			this.groupBottom.ResumeLayout(false);
			this.groupBottom.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.RadioButton radioButtonPause;
		private System.Windows.Forms.Label labelTotal;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Timer timerCounterEdit;
		private System.Windows.Forms.Label labelSuggest;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.CheckBox checkOnTop;
		private System.Windows.Forms.Button buttonHistory;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.GroupBox groupBottom;
	}
}
