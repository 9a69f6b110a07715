namespace FenviTo.Vardagen
{
    public class UCDayDataTablesForSubjectAndDate : UCDayDataPresentationBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDayDataTablesForSubjectAndDate));
            this.pnlMain = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            // 
            // lblDetailLevel
            // 
            resources.ApplyResources(this.lblDetailLevel, "lblDetailLevel");
            // 
            // lblDetailLevelHeader
            // 
            resources.ApplyResources(this.lblDetailLevelHeader, "lblDetailLevelHeader");
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            // 
            // lblDateHeader
            // 
            resources.ApplyResources(this.lblDateHeader, "lblDateHeader");
            // 
            // lblSubject
            // 
            resources.ApplyResources(this.lblSubject, "lblSubject");
            // 
            // lblSubjectHeader
            // 
            resources.ApplyResources(this.lblSubjectHeader, "lblSubjectHeader");
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");

            this.Controls.Add(this.pnlMain);
            this.Name = "UCDayDataTablesForSubjectAndDate";
            this.SizeChanged += new System.EventHandler(this.UCDayDataForSubjectAndDate_Resize);
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        protected System.Windows.Forms.FlowLayoutPanel pnlMain;

        public UCDayDataTablesForSubjectAndDate()
        {
            InitializeComponent();
            ClearData();

            DisplayDetailLevel.CurrentDetailLevelChanged += new System.EventHandler<DetailLevel.DetailLevelChangedEventArgs>(DisplayDetailLevel_CurrentDetailLevelChanged);
        }

        private void DisplayDetailLevel_CurrentDetailLevelChanged(object sender, DetailLevel.DetailLevelChangedEventArgs e)
        {
            foreach (System.Windows.Forms.Control c in pnlMain.Controls)
            {
                if (c is UCTimeCodeListForCategory) {
                    ((UCTimeCodeListForCategory)(c)).DisplayDetailLevel.CurrentDetailLevel = DisplayDetailLevel.CurrentDetailLevel;
                }
            }
        }

        public override void LoadData(int SubjectID, System.DateTime Date)
        {
            base.LoadData(SubjectID, Date);

            //Normal Categories
            ApplicationDatabaseDataSetTableAdapters.Categories_for_SubjectTableAdapter categoriesForSubjectTableAdapter = new ApplicationDatabaseDataSetTableAdapters.Categories_for_SubjectTableAdapter();
            ApplicationDatabaseDataSet.Categories_for_SubjectDataTable categoriesForSubjectDataTablewaaa = categoriesForSubjectTableAdapter.GetDataForSubjectAndDate(SubjectID, Date);
            //Multiple UCTimeCodeLists, one for each category
            foreach (ApplicationDatabaseDataSet.Categories_for_SubjectRow categoriesForSubjectRow in categoriesForSubjectDataTablewaaa)
            {
                UCTimeCodeListForCategory ucTimeCodeListForCategory = new UCTimeCodeListForCategory();
                ucTimeCodeListForCategory.LoadData(SubjectID, Date, categoriesForSubjectRow.ID);
                ucTimeCodeListForCategory.DisplayDetailLevel.CurrentDetailLevel = DisplayDetailLevel.CurrentDetailLevel;

                ucTimeCodeListForCategory.Height = this.Height - this.pnlHeader.Height - pnlMain.Margin.Top - pnlMain.Margin.Bottom - pnlMain.Padding.Top - pnlMain.Padding.Bottom - ucTimeCodeListForCategory.Margin.Top - ucTimeCodeListForCategory.Margin.Bottom;

                this.pnlMain.Controls.Add(ucTimeCodeListForCategory);
            }

            //Set Categories
            ApplicationDatabaseDataSetTableAdapters.Set_Categories_for_SubjectTableAdapter SetCategoriesForSubjectTableAdapter= new ApplicationDatabaseDataSetTableAdapters.Set_Categories_for_SubjectTableAdapter();
            ApplicationDatabaseDataSet.Set_Categories_for_SubjectDataTable setCategoriesForSubjectDataTable= SetCategoriesForSubjectTableAdapter.GetDataForSubjectAndDate(SubjectID, Date);
            
            //Multiple UCTimeCodeLists, one for each category
            foreach (ApplicationDatabaseDataSet.Set_Categories_for_SubjectRow setCategoriesForSubjectRow in setCategoriesForSubjectDataTable)
            {
                UCTimeSetCodesListForSetCategory ucTimeSetCodesListForSetCategory = new UCTimeSetCodesListForSetCategory();
                ucTimeSetCodesListForSetCategory.LoadData(SubjectID, Date, setCategoriesForSubjectRow.ID);

                ucTimeSetCodesListForSetCategory.Height = this.Height - this.pnlHeader.Height - pnlMain.Margin.Top - pnlMain.Margin.Bottom - pnlMain.Padding.Top - pnlMain.Padding.Bottom - ucTimeSetCodesListForSetCategory.Margin.Top - ucTimeSetCodesListForSetCategory.Margin.Bottom;
                
                this.pnlMain.Controls.Add(ucTimeSetCodesListForSetCategory);
            }

            this.DataLoaded = true;
        }

        public override void ClearData()
        {
            base.ClearData();

            while (this.pnlMain.Controls.Count > 0)
            {
                System.Windows.Forms.Control c = this.pnlMain.Controls[this.pnlMain.Controls.Count - 1];
                this.pnlMain.Controls.RemoveAt(this.pnlMain.Controls.Count - 1);
                c.Dispose();
            }
        }

        
        private void UCDayDataForSubjectAndDate_Resize(object sender, System.EventArgs e)
        {
            foreach (System.Windows.Forms.Control c in this.pnlMain.Controls)
            {
                c.Height = this.Height - this.pnlHeader.Height - pnlMain.Margin.Top - pnlMain.Margin.Bottom - pnlMain.Padding.Top - pnlMain.Padding.Bottom - c.Margin.Top - c.Margin.Bottom;
            }
        }

        public override void Print(System.Drawing.Printing.PrinterSettings printerSettings, System.Drawing.Printing.PageSettings pageSettings)
        {
            if (!this.DataLoaded) { throw new System.InvalidOperationException("No data loaded"); }
            
            string title= string.Format(UIResources.PrintTableCategory_SubjectGroupDate_Title, this.lblSubject.Text, this.lblGroup.Text, this.lblDate.Text);

            foreach (System.Windows.Forms.Control c in pnlMain.Controls)
            {
                if (c is UCTimeCodeListForCategory)
                {
                    UCTimeCodeListForCategory ucTimeCodeListForCategory = (UCTimeCodeListForCategory)(c);
                    ucTimeCodeListForCategory.Print(printerSettings, pageSettings, title);
                }
                else if (c is UCTimeSetCodesListForSetCategory)
                {
                    UCTimeSetCodesListForSetCategory ucTimeSetCodesListForSetCategory = (UCTimeSetCodesListForSetCategory)(c);
                    ucTimeSetCodesListForSetCategory.Print(printerSettings, pageSettings, title);
                }
            }
        }
    }
}
