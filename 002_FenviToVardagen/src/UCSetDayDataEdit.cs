namespace FenviTo.Vardagen {
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Panel with one set category's day-value editor and a copy button. The host does the
    /// copying; this control only reports the click.
    /// </summary>
    public class UCSetDayDataEdit : UserControl {
        #region FIELDS

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnCopyTimes;
        private UCSetDayDataEditForCategory setDayDataEditCategory;

        #endregion

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSetDayDataEdit));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCopyTimes = new System.Windows.Forms.Button();
            this.setDayDataEditCategory = new UCSetDayDataEditForCategory();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.btnCopyTimes);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            resources.ApplyResources(this.btnCopyTimes, "btnCopyTimes");
            this.btnCopyTimes.Name = "btnCopyTimes";
            this.btnCopyTimes.UseVisualStyleBackColor = true;
            this.btnCopyTimes.Click += new System.EventHandler(this.btnCopyTimes_Click);
            resources.ApplyResources(this.setDayDataEditCategory, "setDayDataEditCategory");
            this.setDayDataEditCategory.CategoryID = 0;
            this.setDayDataEditCategory.Name = "setDayDataEditCategory";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.setDayDataEditCategory);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "UCSetDayDataEdit";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region EVENTS

        public event EventHandler<EventArgs> CopyButtonPressed;

        #endregion

        #region PROPERTIES

        public string CopyButtonText {
            get { return this.btnCopyTimes.Text; }
            set { this.btnCopyTimes.Text = value; }
        }

        /// <summary>
        /// The embedded set editor; callers configure it but never replace it.
        /// </summary>
        public UCSetDayDataEditForCategory SetDayDataEditForCategory {
            get { return this.setDayDataEditCategory; }
        }

        #endregion

        #region CTORS

        /// <summary>
        /// Initializes a new instance of the <see cref="UCSetDayDataEdit"/> class.
        /// </summary>
        public UCSetDayDataEdit() {
            InitializeComponent();
        }

        #endregion

        #region EVENT HANDLERS

        private void btnCopyTimes_Click(object sender, EventArgs e) {
            if (this.CopyButtonPressed != null) {
                this.CopyButtonPressed(this, EventArgs.Empty);
            }
        }

        #endregion

    }
}
