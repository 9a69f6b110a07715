namespace FenviTo.Vardagen
{
    public class UCDayDataPresentationBase : System.Windows.Forms.UserControl
    {
        private const string StringForNullValue = "-";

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDayDataPresentationBase));
            this.lblDetailLevel = new System.Windows.Forms.Label();
            this.lblDetailLevelHeader = new System.Windows.Forms.Label();
            this.lblGroup = new System.Windows.Forms.Label();
            this.lblGroupHeader = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblDateHeader = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblSubjectHeader = new System.Windows.Forms.Label();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDetailLevel
            // 
            resources.ApplyResources(this.lblDetailLevel, "lblDetailLevel");
            this.lblDetailLevel.Name = "lblDetailLevel";
            // 
            // lblDetailLevelHeader
            // 
            resources.ApplyResources(this.lblDetailLevelHeader, "lblDetailLevelHeader");
            this.lblDetailLevelHeader.Name = "lblDetailLevelHeader";
            // 
            // lblGroup
            // 
            resources.ApplyResources(this.lblGroup, "lblGroup");
            this.lblGroup.Name = "lblGroup";
            // 
            // lblGroupHeader
            // 
            resources.ApplyResources(this.lblGroupHeader, "lblGroupHeader");
            this.lblGroupHeader.Name = "lblGroupHeader";
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            // 
            // lblDateHeader
            // 
            resources.ApplyResources(this.lblDateHeader, "lblDateHeader");
            this.lblDateHeader.Name = "lblDateHeader";
            // 
            // lblSubject
            // 
            resources.ApplyResources(this.lblSubject, "lblSubject");
            this.lblSubject.Name = "lblSubject";
            // 
            // pnlHeader
            // 

            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            
            this.pnlHeader.Controls.Add(this.lblDetailLevel);
            this.pnlHeader.Controls.Add(this.lblDate);
            this.pnlHeader.Controls.Add(this.lblDetailLevelHeader);
            this.pnlHeader.Controls.Add(this.lblDateHeader);
            this.pnlHeader.Controls.Add(this.lblGroup);
            this.pnlHeader.Controls.Add(this.lblGroupHeader);
            this.pnlHeader.Controls.Add(this.lblSubject);
            this.pnlHeader.Controls.Add(this.lblSubjectHeader);
            this.pnlHeader.Name = "pnlHeader";
            
            
            // 
            // lblSubjectHeader
            // 
            resources.ApplyResources(this.lblSubjectHeader, "lblSubjectHeader");
            this.lblSubjectHeader.Name = "lblSubjectHeader";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            
            this.Controls.Add(this.pnlHeader);
            this.Name = "UCDayDataPresentationBase";

            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
        }        
        #endregion

        protected System.Windows.Forms.Panel pnlHeader;
        protected System.Windows.Forms.Label lblDetailLevel;
        protected System.Windows.Forms.Label lblDetailLevelHeader;
        protected System.Windows.Forms.Label lblGroup;
        protected System.Windows.Forms.Label lblGroupHeader;
        protected System.Windows.Forms.Label lblDate;
        protected System.Windows.Forms.Label lblDateHeader;
        protected System.Windows.Forms.Label lblSubject;
        protected System.Windows.Forms.Label lblSubjectHeader;

        /// <summary>
        /// The Subject ID whose data is displayed in the control. This value is undefined before
        /// data has been loaded.
        /// </summary>
        public int SubjectID { get; protected set; }

        /// <summary>
        /// The Date whose data is displayed in the control. This value is undefined before
        /// data has been loaded.
        /// </summary>
        public System.DateTime Date { get; protected set; }

        /// <summary>
        /// True if data has been loaded, false otherwise.
        /// </summary>
        public bool DataLoaded { get; protected set; }

        
        public readonly DetailLevel DisplayDetailLevel = new DetailLevel(int.MaxValue);


        public UCDayDataPresentationBase()
        {
            InitializeComponent();

            DisplayDetailLevel.CurrentDetailLevelChanged += new System.EventHandler<DetailLevel.DetailLevelChangedEventArgs>(DisplayDetailLevel_CurrentDetailLevelChanged);
            DisplayDetailLevel_CurrentDetailLevelChanged(DisplayDetailLevel, new DetailLevel.DetailLevelChangedEventArgs(DisplayDetailLevel.CurrentDetailLevel, DisplayDetailLevel.CurrentDetailLevel));
        }

        /// <summary>
        /// Read the textboxes values and set all headers to show their contents in just
        /// enough space leaving no gaps.
        /// </summary>
        private void placeHeaderLabels()
        {
            lblSubject.Left = lblSubjectHeader.Right + lblSubjectHeader.Margin.Right + lblSubject.Margin.Left;
            lblGroupHeader.Left = lblSubject.Right + lblSubject.Margin.Right + lblGroupHeader.Margin.Left;
            lblGroup.Left = lblGroupHeader.Right + lblGroupHeader.Margin.Right + lblGroupHeader.Margin.Left;
            lblDateHeader.Left = lblGroup.Right + lblGroup.Margin.Right + lblGroup.Margin.Left;
            lblDate.Left = lblDateHeader.Right + lblDateHeader.Margin.Right + lblDate.Margin.Left;
            lblDetailLevelHeader.Left =lblDate.Right + lblDate.Margin.Right + lblDate.Margin.Left;
            lblDetailLevel.Left = lblDetailLevelHeader.Right + lblDetailLevelHeader.Margin.Right + lblDetailLevelHeader.Margin.Left;
            
        }

        private void DisplayDetailLevel_CurrentDetailLevelChanged(object sender, DetailLevel.DetailLevelChangedEventArgs e){
            lblDetailLevel.Text = ((DetailLevel)sender).ToString();
        }

        /// <summary>
        /// Load the specified subject and date data in the control, overriding any other previousl loaded data.
        /// </summary>
        /// <param name="SubjectID">Subject ID for the subject being displayed.</param>
        /// <param name="Date">Date for which the subjects data is being displayed.</param>
        public virtual void LoadData(int SubjectID, System.DateTime Date)
        {
          ClearData();
            
            // General Info
            ApplicationDatabaseDataSetTableAdapters.Subjects_Combined_Name_and_GroupTableAdapter subjectCombinedNameAndGroupTableAdapter = new ApplicationDatabaseDataSetTableAdapters.Subjects_Combined_Name_and_GroupTableAdapter();
            ApplicationDatabaseDataSet.Subjects_Combined_Name_and_GroupRow subjectCombinedNameAndGroupRow = subjectCombinedNameAndGroupTableAdapter.GetDataForSubjectID(SubjectID).Rows[0] as ApplicationDatabaseDataSet.Subjects_Combined_Name_and_GroupRow;
            lblSubject.Text = (subjectCombinedNameAndGroupRow.IsFullNameNull()) ? StringForNullValue : subjectCombinedNameAndGroupRow.FullName;
            lblGroup.Text = (subjectCombinedNameAndGroupRow.IsGroupNameNull()) ? StringForNullValue : subjectCombinedNameAndGroupRow.GroupName;
            lblDate.Text = Date.ToLongDateString();
            placeHeaderLabels();

            this.SubjectID = SubjectID;
            this.Date = Date;
            this.DataLoaded = true;
        }

        /// <summary>
        /// Reload the data with the previously set subject and date, as each was set during the 
        /// last successful call to LoadData(Int32, DateTime). This is useful
        /// if some data has been changed and needs to be refreshed.
        /// </summary>
        public virtual void ReloadData()
        {
            if (!DataLoaded) { throw new System.InvalidOperationException("Cannot reload data before data has already been successfully loaded."); }
            LoadData(SubjectID, Date);
        }

        /// <summary>
        /// Clears any loaded data.
        /// </summary>
        public virtual void ClearData()
        {
            // General Info
            lblDate.Text = null;
            lblSubject.Text = null;
            lblGroup.Text = null;
            placeHeaderLabels();
            DataLoaded = false;
        }

        /// <summary>
        /// Print the loaded data.
        /// </summary>
        /// <param name="printerSettings">Printer settings.</param>
        /// <param name="pageSettings">Page settings.</param>
        public virtual void Print(System.Drawing.Printing.PrinterSettings printerSettings, System.Drawing.Printing.PageSettings pageSettings)
        {
            throw new System.NotSupportedException("Day Data Presentation Base cannot print.");
        }

    }
}
