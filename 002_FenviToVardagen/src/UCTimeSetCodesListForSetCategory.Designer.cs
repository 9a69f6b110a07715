namespace FenviTo.Vardagen
{
    partial class UCTimeSetCodesListForSetCategory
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTimeSetCodesListForSetCategory));
            System.Windows.Forms.DataGridViewCellStyle timeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle durationCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCategory = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dgwSetDayDataForSetGroup = new System.Windows.Forms.DataGridView();
            this.setDayDataIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.durationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.setDayDataForSubjectDateAndCategoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.applicationDatabaseDataSet = new FenviTo.Vardagen.ApplicationDatabaseDataSet();
            this.panel2 = new System.Windows.Forms.Panel();
            this.set_Day_Data_for_Subject__Date_and_CategoryTableAdapter = new FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters.Set_Day_Data_for_Subject__Date_and_CategoryTableAdapter();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwSetDayDataForSetGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setDayDataForSubjectDateAndCategoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationDatabaseDataSet)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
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
            // dgwSetDayDataForSetGroup
            // 
            this.dgwSetDayDataForSetGroup.AccessibleDescription = null;
            this.dgwSetDayDataForSetGroup.AccessibleName = null;
            this.dgwSetDayDataForSetGroup.AllowUserToAddRows = false;
            this.dgwSetDayDataForSetGroup.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgwSetDayDataForSetGroup, "dgwSetDayDataForSetGroup");
            this.dgwSetDayDataForSetGroup.BackgroundImage = null;
            this.dgwSetDayDataForSetGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwSetDayDataForSetGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.setDayDataIDDataGridViewTextBoxColumn,
            this.timeDataGridViewTextBoxColumn,
            this.durationDataGridViewTextBoxColumn,
            this.codesDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn});
            this.dgwSetDayDataForSetGroup.Font = null;
            this.dgwSetDayDataForSetGroup.Name = "dgwSetDayDataForSetGroup";
            this.dgwSetDayDataForSetGroup.ReadOnly = true;
            this.dgwSetDayDataForSetGroup.RowHeadersVisible = false;
            // 
            // setDayDataIDDataGridViewTextBoxColumn
            // 
            this.setDayDataIDDataGridViewTextBoxColumn.DataPropertyName = "Set Day Data ID";
            resources.ApplyResources(this.setDayDataIDDataGridViewTextBoxColumn, "setDayDataIDDataGridViewTextBoxColumn");
            this.setDayDataIDDataGridViewTextBoxColumn.Name = "setDayDataIDDataGridViewTextBoxColumn";
            this.setDayDataIDDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // timeDataGridViewTextBoxColumn
            // 
            timeCellStyle.Format = "t";
            timeCellStyle.NullValue = null;
            this.timeDataGridViewTextBoxColumn.DefaultCellStyle = timeCellStyle;
            resources.ApplyResources(this.timeDataGridViewTextBoxColumn, "timeDataGridViewTextBoxColumn");
            this.timeDataGridViewTextBoxColumn.Name = "timeDataGridViewTextBoxColumn";
            this.timeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // durationDataGridViewTextBoxColumn
            // 
            this.durationDataGridViewTextBoxColumn.DataPropertyName = "Duration";
            durationCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.durationDataGridViewTextBoxColumn.DefaultCellStyle = durationCellStyle;
            resources.ApplyResources(this.durationDataGridViewTextBoxColumn, "durationDataGridViewTextBoxColumn");
            this.durationDataGridViewTextBoxColumn.Name = "durationDataGridViewTextBoxColumn";
            this.durationDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // codesDataGridViewTextBoxColumn
            // 
            resources.ApplyResources(this.codesDataGridViewTextBoxColumn, "codesDataGridViewTextBoxColumn");
            this.codesDataGridViewTextBoxColumn.Name = "codesDataGridViewTextBoxColumn";
            this.codesDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.descriptionDataGridViewTextBoxColumn, "descriptionDataGridViewTextBoxColumn");
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // setDayDataForSubjectDateAndCategoryBindingSource
            // 
            this.setDayDataForSubjectDateAndCategoryBindingSource.DataMember = "Set Day Data for Subject, Date and Category";
            this.setDayDataForSubjectDateAndCategoryBindingSource.DataSource = this.applicationDatabaseDataSet;
            // 
            // applicationDatabaseDataSet
            // 
            this.applicationDatabaseDataSet.DataSetName = "ApplicationDatabaseDataSet";
            this.applicationDatabaseDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.dgwSetDayDataForSetGroup);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // set_Day_Data_for_Subject__Date_and_CategoryTableAdapter
            // 
            this.set_Day_Data_for_Subject__Date_and_CategoryTableAdapter.ClearBeforeFill = true;
            // 
            // UCTimeSetCodesListForSetCategory
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = null;
            this.Name = "UCTimeSetCodesListForSetCategory";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwSetDayDataForSetGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setDayDataForSubjectDateAndCategoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationDatabaseDataSet)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private ApplicationDatabaseDataSet applicationDatabaseDataSet;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgwSetDayDataForSetGroup;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.BindingSource setDayDataForSubjectDateAndCategoryBindingSource;
        private FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters.Set_Day_Data_for_Subject__Date_and_CategoryTableAdapter set_Day_Data_for_Subject__Date_and_CategoryTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn setDayDataIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn durationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
    }
}
