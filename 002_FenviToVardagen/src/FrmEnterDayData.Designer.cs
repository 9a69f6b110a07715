namespace FenviTo.Vardagen
{
    partial class FrmEnterDayData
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEnterDayData));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpCategories = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxSetCategories = new System.Windows.Forms.ComboBox();
            this.setCategoriesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.applicationDatabaseDataSet = new FenviTo.Vardagen.ApplicationDatabaseDataSet();
            this.btnCreateSetCategoryPage = new System.Windows.Forms.Button();
            this.btnRemoveSetCategoryPage = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxCategories = new System.Windows.Forms.ComboBox();
            this.categoriesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnCreateCategoryPage = new System.Windows.Forms.Button();
            this.btnRemoveCategoryPage = new System.Windows.Forms.Button();
            this.tpDate = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.dateCalendar = new System.Windows.Forms.MonthCalendar();
            this.categoriesTableAdapter = new FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters.CategoriesTableAdapter();
            this.set_CategoriesTableAdapter = new FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters.Set_CategoriesTableAdapter();
            this.panel1.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpCategories.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setCategoriesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationDatabaseDataSet)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoriesBindingSource)).BeginInit();
            this.tpDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // tcMain
            // 
            this.tcMain.AccessibleDescription = null;
            this.tcMain.AccessibleName = null;
            resources.ApplyResources(this.tcMain, "tcMain");
            this.tcMain.BackgroundImage = null;
            this.tcMain.Controls.Add(this.tpCategories);
            this.tcMain.Controls.Add(this.tpDate);
            this.tcMain.Font = null;
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            // 
            // tpCategories
            // 
            this.tpCategories.AccessibleDescription = null;
            this.tpCategories.AccessibleName = null;
            resources.ApplyResources(this.tpCategories, "tpCategories");
            this.tpCategories.BackgroundImage = null;
            this.tpCategories.Controls.Add(this.groupBox2);
            this.tpCategories.Controls.Add(this.groupBox1);
            this.tpCategories.Font = null;
            this.tpCategories.Name = "tpCategories";
            this.tpCategories.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.cbxSetCategories);
            this.groupBox2.Controls.Add(this.btnCreateSetCategoryPage);
            this.groupBox2.Controls.Add(this.btnRemoveSetCategoryPage);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cbxSetCategories
            // 
            this.cbxSetCategories.AccessibleDescription = null;
            this.cbxSetCategories.AccessibleName = null;
            resources.ApplyResources(this.cbxSetCategories, "cbxSetCategories");
            this.cbxSetCategories.BackgroundImage = null;
            this.cbxSetCategories.DataSource = this.setCategoriesBindingSource;
            this.cbxSetCategories.DisplayMember = "Description";
            this.cbxSetCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSetCategories.Font = null;
            this.cbxSetCategories.FormattingEnabled = true;
            this.cbxSetCategories.Name = "cbxSetCategories";
            this.cbxSetCategories.ValueMember = "ID";
            // 
            // setCategoriesBindingSource
            // 
            this.setCategoriesBindingSource.DataMember = "Set Categories";
            this.setCategoriesBindingSource.DataSource = this.applicationDatabaseDataSet;
            // 
            // applicationDatabaseDataSet
            // 
            this.applicationDatabaseDataSet.DataSetName = "ApplicationDatabaseDataSet";
            this.applicationDatabaseDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnCreateSetCategoryPage
            // 
            this.btnCreateSetCategoryPage.AccessibleDescription = null;
            this.btnCreateSetCategoryPage.AccessibleName = null;
            resources.ApplyResources(this.btnCreateSetCategoryPage, "btnCreateSetCategoryPage");
            this.btnCreateSetCategoryPage.BackgroundImage = null;
            this.btnCreateSetCategoryPage.Font = null;
            this.btnCreateSetCategoryPage.Name = "btnCreateSetCategoryPage";
            this.btnCreateSetCategoryPage.UseVisualStyleBackColor = true;
            this.btnCreateSetCategoryPage.Click += new System.EventHandler(this.btnCreateSetCategoryPage_Click);
            // 
            // btnRemoveSetCategoryPage
            // 
            this.btnRemoveSetCategoryPage.AccessibleDescription = null;
            this.btnRemoveSetCategoryPage.AccessibleName = null;
            resources.ApplyResources(this.btnRemoveSetCategoryPage, "btnRemoveSetCategoryPage");
            this.btnRemoveSetCategoryPage.BackgroundImage = null;
            this.btnRemoveSetCategoryPage.Font = null;
            this.btnRemoveSetCategoryPage.Name = "btnRemoveSetCategoryPage";
            this.btnRemoveSetCategoryPage.UseVisualStyleBackColor = true;
            this.btnRemoveSetCategoryPage.Click += new System.EventHandler(this.btnRemoveSetCategoryPage_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.cbxCategories);
            this.groupBox1.Controls.Add(this.btnCreateCategoryPage);
            this.groupBox1.Controls.Add(this.btnRemoveCategoryPage);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cbxCategories
            // 
            this.cbxCategories.AccessibleDescription = null;
            this.cbxCategories.AccessibleName = null;
            resources.ApplyResources(this.cbxCategories, "cbxCategories");
            this.cbxCategories.BackgroundImage = null;
            this.cbxCategories.DataSource = this.categoriesBindingSource;
            this.cbxCategories.DisplayMember = "Description";
            this.cbxCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCategories.Font = null;
            this.cbxCategories.FormattingEnabled = true;
            this.cbxCategories.Name = "cbxCategories";
            this.cbxCategories.ValueMember = "ID";
            // 
            // categoriesBindingSource
            // 
            this.categoriesBindingSource.DataMember = "Categories";
            this.categoriesBindingSource.DataSource = this.applicationDatabaseDataSet;
            // 
            // btnCreateCategoryPage
            // 
            this.btnCreateCategoryPage.AccessibleDescription = null;
            this.btnCreateCategoryPage.AccessibleName = null;
            resources.ApplyResources(this.btnCreateCategoryPage, "btnCreateCategoryPage");
            this.btnCreateCategoryPage.BackgroundImage = null;
            this.btnCreateCategoryPage.Font = null;
            this.btnCreateCategoryPage.Name = "btnCreateCategoryPage";
            this.btnCreateCategoryPage.UseVisualStyleBackColor = true;
            this.btnCreateCategoryPage.Click += new System.EventHandler(this.btnCreateCategoryPage_Click);
            // 
            // btnRemoveCategoryPage
            // 
            this.btnRemoveCategoryPage.AccessibleDescription = null;
            this.btnRemoveCategoryPage.AccessibleName = null;
            resources.ApplyResources(this.btnRemoveCategoryPage, "btnRemoveCategoryPage");
            this.btnRemoveCategoryPage.BackgroundImage = null;
            this.btnRemoveCategoryPage.Font = null;
            this.btnRemoveCategoryPage.Name = "btnRemoveCategoryPage";
            this.btnRemoveCategoryPage.UseVisualStyleBackColor = true;
            this.btnRemoveCategoryPage.Click += new System.EventHandler(this.btnRemoveCategoryPage_Click);
            // 
            // tpDate
            // 
            this.tpDate.AccessibleDescription = null;
            this.tpDate.AccessibleName = null;
            resources.ApplyResources(this.tpDate, "tpDate");
            this.tpDate.BackgroundImage = null;
            this.tpDate.Controls.Add(this.label2);
            this.tpDate.Controls.Add(this.dateCalendar);
            this.tpDate.Font = null;
            this.tpDate.Name = "tpDate";
            this.tpDate.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // dateCalendar
            // 
            this.dateCalendar.AccessibleDescription = null;
            this.dateCalendar.AccessibleName = null;
            resources.ApplyResources(this.dateCalendar, "dateCalendar");
            this.dateCalendar.BackgroundImage = null;
            this.dateCalendar.Font = null;
            this.dateCalendar.MaxSelectionCount = 1;
            this.dateCalendar.Name = "dateCalendar";
            this.dateCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.dateCalendar_DateChanged);
            // 
            // categoriesTableAdapter
            // 
            this.categoriesTableAdapter.ClearBeforeFill = true;
            // 
            // set_CategoriesTableAdapter
            // 
            this.set_CategoriesTableAdapter.ClearBeforeFill = true;
            // 
            // FrmEnterDayData
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.panel1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.Name = "FrmEnterDayData";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmEnterDayData_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEnterDayData_FormClosing);
            this.panel1.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.tpCategories.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.setCategoriesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationDatabaseDataSet)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.categoriesBindingSource)).EndInit();
            this.tpDate.ResumeLayout(false);
            this.tpDate.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MonthCalendar dateCalendar;
        private System.Windows.Forms.TabPage tpCategories;
        private ApplicationDatabaseDataSet applicationDatabaseDataSet;
        private System.Windows.Forms.BindingSource categoriesBindingSource;
        private FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters.CategoriesTableAdapter categoriesTableAdapter;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbxSetCategories;
        private System.Windows.Forms.Button btnCreateSetCategoryPage;
        private System.Windows.Forms.Button btnRemoveSetCategoryPage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbxCategories;
        private System.Windows.Forms.Button btnCreateCategoryPage;
        private System.Windows.Forms.Button btnRemoveCategoryPage;
        private System.Windows.Forms.BindingSource setCategoriesBindingSource;
        private FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters.Set_CategoriesTableAdapter set_CategoriesTableAdapter;
    }
}
