namespace FenviTo.Vardagen
{
  partial class UCStatisticsForSubject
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCStatisticsForSubject));
      this.pnlHeader = new System.Windows.Forms.Panel();
      this.lblDetailLevel = new System.Windows.Forms.Label();
      this.lblDetailLevelHeader = new System.Windows.Forms.Label();
      this.lblDate = new System.Windows.Forms.Label();
      this.lblDateHeader = new System.Windows.Forms.Label();
      this.lblGroup = new System.Windows.Forms.Label();
      this.lblGroupHeader = new System.Windows.Forms.Label();
      this.lblSubject = new System.Windows.Forms.Label();
      this.lblSubjectHeader = new System.Windows.Forms.Label();
      this.pnlMain = new System.Windows.Forms.FlowLayoutPanel();
      this.pnlHeader.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlHeader
      // 
      this.pnlHeader.AccessibleDescription = null;
      this.pnlHeader.AccessibleName = null;
      resources.ApplyResources(this.pnlHeader, "pnlHeader");
      this.pnlHeader.BackgroundImage = null;
      this.pnlHeader.Controls.Add(this.lblDetailLevel);
      this.pnlHeader.Controls.Add(this.lblDetailLevelHeader);
      this.pnlHeader.Controls.Add(this.lblDate);
      this.pnlHeader.Controls.Add(this.lblDateHeader);
      this.pnlHeader.Controls.Add(this.lblGroup);
      this.pnlHeader.Controls.Add(this.lblGroupHeader);
      this.pnlHeader.Controls.Add(this.lblSubject);
      this.pnlHeader.Controls.Add(this.lblSubjectHeader);
      this.pnlHeader.Font = null;
      this.pnlHeader.Name = "pnlHeader";
      // 
      // lblDetailLevel
      // 
      this.lblDetailLevel.AccessibleDescription = null;
      this.lblDetailLevel.AccessibleName = null;
      resources.ApplyResources(this.lblDetailLevel, "lblDetailLevel");
      this.lblDetailLevel.Name = "lblDetailLevel";
      // 
      // lblDetailLevelHeader
      // 
      this.lblDetailLevelHeader.AccessibleDescription = null;
      this.lblDetailLevelHeader.AccessibleName = null;
      resources.ApplyResources(this.lblDetailLevelHeader, "lblDetailLevelHeader");
      this.lblDetailLevelHeader.Font = null;
      this.lblDetailLevelHeader.Name = "lblDetailLevelHeader";
      // 
      // lblDate
      // 
      this.lblDate.AccessibleDescription = null;
      this.lblDate.AccessibleName = null;
      resources.ApplyResources(this.lblDate, "lblDate");
      this.lblDate.Name = "lblDate";
      // 
      // lblDateHeader
      // 
      this.lblDateHeader.AccessibleDescription = null;
      this.lblDateHeader.AccessibleName = null;
      resources.ApplyResources(this.lblDateHeader, "lblDateHeader");
      this.lblDateHeader.Font = null;
      this.lblDateHeader.Name = "lblDateHeader";
      // 
      // lblGroup
      // 
      this.lblGroup.AccessibleDescription = null;
      this.lblGroup.AccessibleName = null;
      resources.ApplyResources(this.lblGroup, "lblGroup");
      this.lblGroup.Name = "lblGroup";
      // 
      // lblGroupHeader
      // 
      this.lblGroupHeader.AccessibleDescription = null;
      this.lblGroupHeader.AccessibleName = null;
      resources.ApplyResources(this.lblGroupHeader, "lblGroupHeader");
      this.lblGroupHeader.Font = null;
      this.lblGroupHeader.Name = "lblGroupHeader";
      // 
      // lblSubject
      // 
      this.lblSubject.AccessibleDescription = null;
      this.lblSubject.AccessibleName = null;
      resources.ApplyResources(this.lblSubject, "lblSubject");
      this.lblSubject.Name = "lblSubject";
      // 
      // lblSubjectHeader
      // 
      this.lblSubjectHeader.AccessibleDescription = null;
      this.lblSubjectHeader.AccessibleName = null;
      resources.ApplyResources(this.lblSubjectHeader, "lblSubjectHeader");
      this.lblSubjectHeader.Font = null;
      this.lblSubjectHeader.Name = "lblSubjectHeader";
      // 
      // pnlMain
      // 
      this.pnlMain.AccessibleDescription = null;
      this.pnlMain.AccessibleName = null;
      resources.ApplyResources(this.pnlMain, "pnlMain");
      this.pnlMain.BackgroundImage = null;
      this.pnlMain.Font = null;
      this.pnlMain.Name = "pnlMain";
      // 
      // UCStatisticsForSubject
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.pnlMain);
      this.Controls.Add(this.pnlHeader);
      this.Font = null;
      this.Name = "UCStatisticsForSubject";
      this.Resize += new System.EventHandler(this.UCStatisticsForSubject_Resize);
      this.pnlHeader.ResumeLayout(false);
      this.pnlHeader.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel pnlHeader;
    private System.Windows.Forms.Label lblGroup;
    private System.Windows.Forms.Label lblGroupHeader;
    private System.Windows.Forms.Label lblSubject;
    private System.Windows.Forms.Label lblSubjectHeader;
    private System.Windows.Forms.Label lblDate;
    private System.Windows.Forms.Label lblDateHeader;
    private System.Windows.Forms.FlowLayoutPanel pnlMain;
    protected System.Windows.Forms.Label lblDetailLevel;
    protected System.Windows.Forms.Label lblDetailLevelHeader;
  }
}
