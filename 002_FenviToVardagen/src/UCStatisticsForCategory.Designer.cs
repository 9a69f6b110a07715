namespace FenviTo.Vardagen {
	partial class UCStatisticsForCategory {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			if (disposing && (summaryFont != null)) {
				summaryFont.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCStatisticsForCategory));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgwStatisticsForCategory = new System.Windows.Forms.DataGridView();
			this.clmCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmOccurence = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmPercentOccurence = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmTotalTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmPercentTotalTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmMinTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmMeanTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmMaxTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmDateCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.clmPercentOfDates = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblCategory = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgwStatisticsForCategory)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgwStatisticsForCategory
			// 
			this.dgwStatisticsForCategory.AccessibleDescription = null;
			this.dgwStatisticsForCategory.AccessibleName = null;
			this.dgwStatisticsForCategory.AllowUserToAddRows = false;
			this.dgwStatisticsForCategory.AllowUserToDeleteRows = false;
			resources.ApplyResources(this.dgwStatisticsForCategory, "dgwStatisticsForCategory");
			this.dgwStatisticsForCategory.BackgroundImage = null;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgwStatisticsForCategory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgwStatisticsForCategory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.clmCode,
				this.clmOccurence,
				this.clmPercentOccurence,
				this.clmTotalTime,
				this.clmPercentTotalTime,
				this.clmMinTime,
				this.clmMeanTime,
				this.clmMaxTime,
				this.clmDateCount,
				this.clmPercentOfDates});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgwStatisticsForCategory.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgwStatisticsForCategory.Font = null;
			this.dgwStatisticsForCategory.Name = "dgwStatisticsForCategory";
			this.dgwStatisticsForCategory.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgwStatisticsForCategory.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgwStatisticsForCategory.RowHeadersVisible = false;
			// 
			// clmCode
			// 
			dataGridViewCellStyle4.Format = "N0";
			dataGridViewCellStyle4.NullValue = null;
			this.clmCode.DefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(this.clmCode, "clmCode");
			this.clmCode.Name = "clmCode";
			this.clmCode.ReadOnly = true;
			this.clmCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clmOccurence
			// 
			dataGridViewCellStyle5.Format = "N0";
			this.clmOccurence.DefaultCellStyle = dataGridViewCellStyle5;
			resources.ApplyResources(this.clmOccurence, "clmOccurence");
			this.clmOccurence.Name = "clmOccurence";
			this.clmOccurence.ReadOnly = true;
			this.clmOccurence.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clmPercentOccurence
			// 
			dataGridViewCellStyle6.Format = "N2";
			dataGridViewCellStyle6.NullValue = null;
			this.clmPercentOccurence.DefaultCellStyle = dataGridViewCellStyle6;
			resources.ApplyResources(this.clmPercentOccurence, "clmPercentOccurence");
			this.clmPercentOccurence.Name = "clmPercentOccurence";
			this.clmPercentOccurence.ReadOnly = true;
			this.clmPercentOccurence.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clmTotalTime
			// 
			dataGridViewCellStyle7.Format = "N0";
			this.clmTotalTime.DefaultCellStyle = dataGridViewCellStyle7;
			resources.ApplyResources(this.clmTotalTime, "clmTotalTime");
			this.clmTotalTime.Name = "clmTotalTime";
			this.clmTotalTime.ReadOnly = true;
			this.clmTotalTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clmPercentTotalTime
			// 
			dataGridViewCellStyle8.Format = "N2";
			this.clmPercentTotalTime.DefaultCellStyle = dataGridViewCellStyle8;
			resources.ApplyResources(this.clmPercentTotalTime, "clmPercentTotalTime");
			this.clmPercentTotalTime.Name = "clmPercentTotalTime";
			this.clmPercentTotalTime.ReadOnly = true;
			this.clmPercentTotalTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clmMinTime
			// 
			dataGridViewCellStyle9.Format = "N0";
			this.clmMinTime.DefaultCellStyle = dataGridViewCellStyle9;
			resources.ApplyResources(this.clmMinTime, "clmMinTime");
			this.clmMinTime.Name = "clmMinTime";
			this.clmMinTime.ReadOnly = true;
			this.clmMinTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clmMeanTime
			// 
			resources.ApplyResources(this.clmMeanTime, "clmMeanTime");
			this.clmMeanTime.Name = "clmMeanTime";
			this.clmMeanTime.ReadOnly = true;
			this.clmMeanTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clmMaxTime
			// 
			dataGridViewCellStyle10.Format = "N0";
			this.clmMaxTime.DefaultCellStyle = dataGridViewCellStyle10;
			resources.ApplyResources(this.clmMaxTime, "clmMaxTime");
			this.clmMaxTime.Name = "clmMaxTime";
			this.clmMaxTime.ReadOnly = true;
			this.clmMaxTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// clmDateCount
			// 
			dataGridViewCellStyle11.Format = "N0";
			dataGridViewCellStyle11.NullValue = null;
			this.clmDateCount.DefaultCellStyle = dataGridViewCellStyle11;
			resources.ApplyResources(this.clmDateCount, "clmDateCount");
			this.clmDateCount.Name = "clmDateCount";
			this.clmDateCount.ReadOnly = true;
			// 
			// clmPercentOfDates
			// 
			this.clmPercentOfDates.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle12.Format = "N2";
			dataGridViewCellStyle12.NullValue = null;
			this.clmPercentOfDates.DefaultCellStyle = dataGridViewCellStyle12;
			resources.ApplyResources(this.clmPercentOfDates, "clmPercentOfDates");
			this.clmPercentOfDates.Name = "clmPercentOfDates";
			this.clmPercentOfDates.ReadOnly = true;
			// 
			// panel2
			// 
			this.panel2.AccessibleDescription = null;
			this.panel2.AccessibleName = null;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BackgroundImage = null;
			this.panel2.Controls.Add(this.dgwStatisticsForCategory);
			this.panel2.Font = null;
			this.panel2.Name = "panel2";
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = null;
			this.panel1.Controls.Add(this.lblCategory);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Font = null;
			this.panel1.Name = "panel1";
			// 
			// lblCategory
			// 
			this.lblCategory.AccessibleDescription = null;
			this.lblCategory.AccessibleName = null;
			resources.ApplyResources(this.lblCategory, "lblCategory");
			this.lblCategory.Name = "lblCategory";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// UCStatisticsForCategory
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Font = null;
			this.Name = "UCStatisticsForCategory";
			((System.ComponentModel.ISupportInitialize)(this.dgwStatisticsForCategory)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.DataGridView dgwStatisticsForCategory;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblCategory;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmOccurence;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmPercentOccurence;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmTotalTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmPercentTotalTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmMinTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmMeanTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmMaxTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmDateCount;
		private System.Windows.Forms.DataGridViewTextBoxColumn clmPercentOfDates;
	}
}
