namespace FenviTo.Vardagen
{
    partial class FrmEditCodes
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Panel panel1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditCodes));
            this.btnAppendZeroToCodes = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.theDataGridView = new System.Windows.Forms.DataGridView();
            this.theBindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.thePrintDialog = new System.Windows.Forms.PrintDialog();
            this.colTransient = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCategory = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.categoriesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.applicationDatabaseDataSet = new FenviTo.Vardagen.ApplicationDatabaseDataSet();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescriptionSv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParent = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.codesWithNullBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.codesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.codesTableAdapter = new FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters.CodesTableAdapter();
            this.categoriesTableAdapter = new FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters.CategoriesTableAdapter();
            this.codesWithNullTableAdapter = new FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters.CodesWithNullTableAdapter();
            this.filteredCodesWithNullBindingSource = new System.Windows.Forms.BindingSource(this.components);
            panel1 = new System.Windows.Forms.Panel();
            panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.theDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.theBindingNavigator)).BeginInit();
            this.theBindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoriesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationDatabaseDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codesWithNullBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filteredCodesWithNullBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(this.btnAppendZeroToCodes);
            panel1.Controls.Add(this.btnCancel);
            panel1.Controls.Add(this.btnOK);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // btnAppendZeroToCodes
            // 
            resources.ApplyResources(this.btnAppendZeroToCodes, "btnAppendZeroToCodes");
            this.btnAppendZeroToCodes.Name = "btnAppendZeroToCodes";
            this.btnAppendZeroToCodes.UseVisualStyleBackColor = true;
            this.btnAppendZeroToCodes.Click += new System.EventHandler(this.btnAppendZeroToCodes_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.theDataGridView);
            this.panel2.Controls.Add(this.theBindingNavigator);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // theDataGridView
            // 
            this.theDataGridView.AutoGenerateColumns = false;
            this.theDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.theDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colCategory,
            this.colCode,
            this.colDescription,
            this.colDescriptionSv,
            this.colParent,
            this.colTransient});
            this.theDataGridView.DataSource = this.codesBindingSource;
            resources.ApplyResources(this.theDataGridView, "theDataGridView");
            this.theDataGridView.Name = "theDataGridView";
            this.theDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.theDataGridView_CellValueChanged);
            this.theDataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.theDataGridView_UserDeletingRow);
            this.theDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.theDataGridView_RowEnter);
            this.theDataGridView.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.theDataGridView_RowValidating);
            this.theDataGridView.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.theDataGridView_CellValidated);
            this.theDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.theDataGridView_EditingControlShowing);
            this.theDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.theDataGridView_DataError);
            // 
            // theBindingNavigator
            // 
            this.theBindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
            this.theBindingNavigator.BindingSource = this.codesBindingSource;
            this.theBindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.theBindingNavigator.DeleteItem = null;
            this.theBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem,
            this.printToolStripButton});
            resources.ApplyResources(this.theBindingNavigator, "theBindingNavigator");
            this.theBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.theBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.theBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.theBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.theBindingNavigator.Name = "theBindingNavigator";
            this.theBindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorAddNewItem, "bindingNavigatorAddNewItem");
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            resources.ApplyResources(this.bindingNavigatorCountItem, "bindingNavigatorCountItem");
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveFirstItem, "bindingNavigatorMoveFirstItem");
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMovePreviousItem, "bindingNavigatorMovePreviousItem");
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            resources.ApplyResources(this.bindingNavigatorSeparator, "bindingNavigatorSeparator");
            // 
            // bindingNavigatorPositionItem
            // 
            resources.ApplyResources(this.bindingNavigatorPositionItem, "bindingNavigatorPositionItem");
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            resources.ApplyResources(this.bindingNavigatorSeparator1, "bindingNavigatorSeparator1");
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveNextItem, "bindingNavigatorMoveNextItem");
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveLastItem, "bindingNavigatorMoveLastItem");
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            resources.ApplyResources(this.bindingNavigatorSeparator2, "bindingNavigatorSeparator2");
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorDeleteItem, "bindingNavigatorDeleteItem");
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.Click += new System.EventHandler(this.bindingNavigatorDeleteItem_Click);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = global::FenviTo.Vardagen.Properties.Resources.PrintHS;
            resources.ApplyResources(this.printToolStripButton, "printToolStripButton");
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Click += new System.EventHandler(this.printToolStripButton_Click);
            // 
            // thePrintDialog
            // 
            this.thePrintDialog.UseEXDialog = true;
            // 
            // colTransient
            // 
            this.colTransient.DataPropertyName = "Transient";
            resources.ApplyResources(this.colTransient, "colTransient");
            this.colTransient.Name = "colTransient";
            // 
            // colID
            // 
            this.colID.DataPropertyName = "ID";
            resources.ApplyResources(this.colID, "colID");
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            // 
            // colCategory
            // 
            this.colCategory.DataPropertyName = "Category ID";
            this.colCategory.DataSource = this.categoriesBindingSource;
            this.colCategory.DisplayMember = "Description";
            resources.ApplyResources(this.colCategory, "colCategory");
            this.colCategory.Name = "colCategory";
            this.colCategory.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCategory.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colCategory.ValueMember = "ID";
            // 
            // categoriesBindingSource
            // 
            this.categoriesBindingSource.DataMember = "Categories";
            this.categoriesBindingSource.DataSource = this.applicationDatabaseDataSet;
            // 
            // applicationDatabaseDataSet
            // 
            this.applicationDatabaseDataSet.DataSetName = "ApplicationDatabaseDataSet";
            this.applicationDatabaseDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // colCode
            // 
            this.colCode.DataPropertyName = "Code";
            resources.ApplyResources(this.colCode, "colCode");
            this.colCode.Name = "colCode";
            // 
            // colDescription
            // 
            this.colDescription.DataPropertyName = "Description";
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.Name = "colDescription";
            // 
            // colDescriptionSv
            // 
            this.colDescriptionSv.DataPropertyName = "Description sv";
            resources.ApplyResources(this.colDescriptionSv, "colDescriptionSv");
            this.colDescriptionSv.Name = "colDescriptionSv";
            // 
            // colParent
            // 
            this.colParent.DataPropertyName = "Parent ID";
            this.colParent.DataSource = this.codesWithNullBindingSource;
            this.colParent.DisplayMember = "Description";
            resources.ApplyResources(this.colParent, "colParent");
            this.colParent.Name = "colParent";
            this.colParent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colParent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colParent.ValueMember = "ID";
            // 
            // codesWithNullBindingSource
            // 
            this.codesWithNullBindingSource.DataMember = "CodesWithNull";
            this.codesWithNullBindingSource.DataSource = this.applicationDatabaseDataSet;
            // 
            // codesBindingSource
            // 
            this.codesBindingSource.DataMember = "Codes";
            this.codesBindingSource.DataSource = this.applicationDatabaseDataSet;
            // 
            // codesTableAdapter
            // 
            this.codesTableAdapter.ClearBeforeFill = true;
            // 
            // categoriesTableAdapter
            // 
            this.categoriesTableAdapter.ClearBeforeFill = true;
            // 
            // codesWithNullTableAdapter
            // 
            this.codesWithNullTableAdapter.ClearBeforeFill = true;
            // 
            // filteredCodesWithNullBindingSource
            // 
            this.filteredCodesWithNullBindingSource.DataMember = "CodesWithNull";
            this.filteredCodesWithNullBindingSource.DataSource = this.applicationDatabaseDataSet;
            // 
            // FrmEditCodes
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmEditCodes";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmEditCodes_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditCodes_FormClosing);
            panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.theDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.theBindingNavigator)).EndInit();
            this.theBindingNavigator.ResumeLayout(false);
            this.theBindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoriesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationDatabaseDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codesWithNullBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filteredCodesWithNullBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel2;
        private ApplicationDatabaseDataSet applicationDatabaseDataSet;
        private System.Windows.Forms.BindingSource codesBindingSource;
        private ApplicationDatabaseDataSetTableAdapters.CodesTableAdapter codesTableAdapter;
        private System.Windows.Forms.BindingSource categoriesBindingSource;
        private ApplicationDatabaseDataSetTableAdapters.CategoriesTableAdapter categoriesTableAdapter;
        private System.Windows.Forms.BindingNavigator theBindingNavigator;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.PrintDialog thePrintDialog;
        private System.Windows.Forms.DataGridView theDataGridView;
        private System.Windows.Forms.BindingSource codesWithNullBindingSource;
        private ApplicationDatabaseDataSetTableAdapters.CodesWithNullTableAdapter codesWithNullTableAdapter;
        private System.Windows.Forms.BindingSource filteredCodesWithNullBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewComboBoxColumn colCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescriptionSv;
        private System.Windows.Forms.DataGridViewComboBoxColumn colParent;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colTransient;
        private System.Windows.Forms.Button btnAppendZeroToCodes;
    }
}
