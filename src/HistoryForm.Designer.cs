namespace TaskTracker
{
	partial class HistoryForm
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
			this.labelFrom = new System.Windows.Forms.Label();
			this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
			this.labelTo = new System.Windows.Forms.Label();
			this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
			this.buttonExport = new System.Windows.Forms.Button();
			this.textBoxView = new System.Windows.Forms.TextBox();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			// 
			// labelFrom
			// 
			this.labelFrom.AutoSize = true;
			this.labelFrom.Location = new System.Drawing.Point(9, 15);
			this.labelFrom.Name = "labelFrom";
			this.labelFrom.Size = new System.Drawing.Size(35, 15);
			this.labelFrom.TabIndex = 0;
			this.labelFrom.Text = "From";
			// 
			// dateTimePickerFrom
			// 
			this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerFrom.Location = new System.Drawing.Point(50, 11);
			this.dateTimePickerFrom.Name = "dateTimePickerFrom";
			this.dateTimePickerFrom.Size = new System.Drawing.Size(130, 23);
			this.dateTimePickerFrom.TabIndex = 1;
			this.dateTimePickerFrom.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
			// 
			// labelTo
			// 
			this.labelTo.AutoSize = true;
			this.labelTo.Location = new System.Drawing.Point(193, 15);
			this.labelTo.Name = "labelTo";
			this.labelTo.Size = new System.Drawing.Size(21, 15);
			this.labelTo.TabIndex = 2;
			this.labelTo.Text = "To";
			// 
			// dateTimePickerTo
			// 
			this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerTo.Location = new System.Drawing.Point(220, 11);
			this.dateTimePickerTo.Name = "dateTimePickerTo";
			this.dateTimePickerTo.Size = new System.Drawing.Size(130, 23);
			this.dateTimePickerTo.TabIndex = 3;
			this.dateTimePickerTo.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
			// 
			// buttonExport
			// 
			this.buttonExport.Location = new System.Drawing.Point(361, 11);
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.Size = new System.Drawing.Size(75, 23);
			this.buttonExport.TabIndex = 4;
			this.buttonExport.Text = "Export";
			this.buttonExport.UseVisualStyleBackColor = true;
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// textBoxView
			// 
			this.textBoxView.Location = new System.Drawing.Point(12, 45);
			this.textBoxView.Multiline = true;
			this.textBoxView.Name = "textBoxView";
			this.textBoxView.ReadOnly = true;
			this.textBoxView.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxView.Size = new System.Drawing.Size(424, 240);
			this.textBoxView.TabIndex = 5;
			this.textBoxView.WordWrap = false;
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "Text document (*.txt)|*.txt|CSV file (*.csv)|*.csv";
			this.saveFileDialog.Title = "Export";
			// 
			// HistoryForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(448, 297);
			this.Controls.Add(this.textBoxView);
			this.Controls.Add(this.buttonExport);
			this.Controls.Add(this.dateTimePickerTo);
			this.Controls.Add(this.labelTo);
			this.Controls.Add(this.dateTimePickerFrom);
			this.Controls.Add(this.labelFrom);
			this.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.MaximizeBox = false;
			this.Name = "HistoryForm";
			this.Text = "Task Tracker History";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HistoryForm_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label labelFrom;
		private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
		private System.Windows.Forms.Label labelTo;
		private System.Windows.Forms.DateTimePicker dateTimePickerTo;
		private System.Windows.Forms.Button buttonExport;
		private System.Windows.Forms.TextBox textBoxView;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
	}
}
