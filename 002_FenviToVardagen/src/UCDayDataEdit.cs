/*
 * A Windows Forms user control that hosts an embedded category editor plus two buttons. The copy
 * button only raises CopyButtonPressed, so the hosting code does the work, while the codes button
 * opens a modal dialog for the embedded editor's CategoryID.
 */
namespace FenviTo.Vardagen {
    using System;
    using System.Windows.Forms;

    public class UCDayDataEdit : UserControl {
        #region FIELDS

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnCopyTimes;
        /// <summary>
        /// The embedded category editor; InitializeComponent sets its CategoryID to 0, and that
        /// value decides which category the codes dialog opens for.
        /// </summary>
        private UCDayDataEditForCategory dayDataEditCategory;
        private System.Windows.Forms.Button btnListCodes;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDayDataEdit));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCopyTimes = new System.Windows.Forms.Button();
            this.btnListCodes = new System.Windows.Forms.Button();
            this.dayDataEditCategory = new UCDayDataEditForCategory();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.btnCopyTimes);
            this.flowLayoutPanel1.Controls.Add(this.btnListCodes);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            resources.ApplyResources(this.btnCopyTimes, "btnCopyTimes");
            this.btnCopyTimes.Name = "btnCopyTimes";
            this.btnCopyTimes.UseVisualStyleBackColor = true;
            this.btnCopyTimes.Click += new System.EventHandler(this.btnEditDayData_Click);
            resources.ApplyResources(this.btnListCodes, "btnListCodes");
            this.btnListCodes.Name = "btnListCodes";
            this.btnListCodes.UseVisualStyleBackColor = true;
            this.btnListCodes.Click += new System.EventHandler(this.btnListCodes_Click);
            resources.ApplyResources(this.dayDataEditCategory, "dayDataEditCategory");
            this.dayDataEditCategory.CategoryID = 0;
            this.dayDataEditCategory.Name = "dayDataEditCategory";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.dayDataEditCategory);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "UCDayDataEdit";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// Raised with EventArgs.Empty when the copy button is clicked; the control copies nothing
        /// itself, so subscribers must do the work.
        /// </summary>
        public event EventHandler<EventArgs> CopyButtonPressed;

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Reads and writes the copy button's caption directly, so setting it replaces the caption
        /// loaded from resources.
        /// </summary>
        public string CopyButtonText {
            get { return this.btnCopyTimes.Text; }
            set { this.btnCopyTimes.Text = value; }
        }

        #endregion

        #region CTORS

        /// <summary>
        /// Initializes a new instance of the <see cref="UCDayDataEdit"/> class.
        /// </summary>
        public UCDayDataEdit() {
            // Must run before anything else, because the properties and handlers use the child
            // controls it creates.
            InitializeComponent();
        }

        #endregion

        #region METHODS

        private void OnCopyButtonPressed(EventArgs args) {
            // The delegate is null while nobody has subscribed, so in that case the click is
            // ignored.
            if (this.CopyButtonPressed!=null) {
                this.CopyButtonPressed(this, args);
            }
        }

        #endregion

        #region EVENT HANDLERS

        /// <summary>
        /// Despite its name, this handler is wired to btnCopyTimes's Click event.
        /// </summary>
        private void btnEditDayData_Click(object sender, EventArgs e) {
            this.OnCopyButtonPressed(EventArgs.Empty);
        }

        private void btnListCodes_Click(object sender, EventArgs e) {
            // The using block disposes the dialog after ShowDialog returns, because a form shown
            // modally is not disposed when it closes.
            using (FrmEditCodesForCategory frm = new FrmEditCodesForCategory(this.DayDataEditForCategory.CategoryID)) {
                frm.ShowDialog();
            }
        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Gives hosts the embedded editor so they can set its CategoryID; the private setter only
        /// replaces the field and does not swap the control held in Controls.
        /// </summary>
        public UCDayDataEditForCategory DayDataEditForCategory {
            get { return this.dayDataEditCategory; }
            private set { this.dayDataEditCategory = value; }
        }


        #endregion

    }
}
