using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using FenviTo.Common;
using Printing.DataGridViewPrint.Tools;

namespace FenviTo.Vardagen
{
    public partial class FrmEditCodes : Form
    {
        public FrmEditCodes()
        {
            this.InitializeComponent();

            // Mono's combo box cells show the stored ID and try to store the chosen text; these look both up.
            foreach (DataGridViewComboBoxColumn column in new[] { this.colCategory, this.colParent })
            {
                column.CellTemplate = new DataGridViewLookupComboBoxCell { DataSource = column.DataSource, ValueMember = column.ValueMember, DisplayMember = column.DisplayMember };
            }

            // Mono's grid goes wrong with its own new row: bound before Load fills the table, it moves to that row
            // when the rows arrive, adds an empty code and shows no other row; and editing that row fails. Mono's
            // BindingSource.AddNew stays on the current row: codes are added with the navigator's button, which then
            // moves to the added row.
            this.theDataGridView.AllowUserToAddRows = false;
            this.bindingNavigatorAddNewItem.Click += (sender, e) => this.codesBindingSource.MoveLast();
            // The list announces an added code again when it is committed (on the next Add, or on leaving its row), and
            // Mono's grid then adds a row with no code behind it; once the grid has done what it was doing, its rows are
            // made anew. A refused value keeps its edit open, and rebinding under it would refuse it again and move the
            // edit to another row: then the rows are made anew once that edit ends, and the current cell stays.
            Action<bool> dropRowsWithoutCode = keepCell =>
            {
                if (this.theDataGridView.IsCurrentCellInEditMode || this.theDataGridView.RowCount <= this.codesBindingSource.Count) { return; }
                int column = this.theDataGridView.CurrentCellAddress.X;
                this.codesBindingSource.ResetBindings(false);
                if (keepCell) { this.theDataGridView.CurrentCell = this.theDataGridView.CurrentRow.Cells[column]; }
            };
            this.codesBindingSource.ListChanged += (sender, e) =>
            {
                if (e.ListChangedType == ListChangedType.ItemAdded) { this.BeginInvoke(dropRowsWithoutCode, false); }
            };
            this.theDataGridView.CellEndEdit += (sender, e) => this.BeginInvoke(dropRowsWithoutCode, true);

            // Mono's grid raises no RowValidating, so the check runs when a row is left, and the refused row's
            // unsaved changes are undone.
            this.theDataGridView.RowLeave += (sender, e) =>
            {
                DataGridViewCellCancelEventArgs args = new DataGridViewCellCancelEventArgs(e.ColumnIndex, e.RowIndex);
                this.theDataGridView_RowValidating(sender, args);
                if (args.Cancel) { ((DataRowView)this.codesBindingSource.Current).Row.RejectChanges(); }
            };

            if (Globalization.IsSwedishUICulture())
            {
                // In a Swedish UI culture, the combo boxes show the Swedish descriptions but still
                // store the same IDs.
                this.colCategory.DisplayMember = this.applicationDatabaseDataSet.Categories.Description_svColumn.ColumnName;
                this.colParent.DisplayMember = this.applicationDatabaseDataSet.CodesWithNull.Description_svColumn.ColumnName;
            }
        }

        private void frmEditCodes_Load(object sender, EventArgs e)
        {
            // The lookup tables are filled before Codes, so the two combo box columns can resolve
            // category and parent IDs when the grid binds the rows.
            this.codesWithNullTableAdapter.Fill(this.applicationDatabaseDataSet.CodesWithNull);
            this.categoriesTableAdapter.Fill(this.applicationDatabaseDataSet.Categories);
            this.codesTableAdapter.Fill(this.applicationDatabaseDataSet.Codes);

            this.colCategory.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colDescriptionSv.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colParent.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void FrmEditCodes_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                try
                {
                    // Mono's grid does not commit the cell and row being edited when it loses the focus.
                    this.theDataGridView.EndEdit();
                    this.codesBindingSource.EndEdit();

                    // This is a separate copy fetched from the database. Parent links are cleared
                    // here and written first, so that the deletions sent later do not fail on rows
                    // that still point at each other.
                    ApplicationDatabaseDataSet.CodesDataTable codesTable = codesTableAdapter.GetData();

                    // Remove parent references for those codes which will be deleted, to avoid an error due to circular references
                    var deletedCodesRows = from ApplicationDatabaseDataSet.CodesRow row in this.applicationDatabaseDataSet.Codes
                                        where row.RowState == DataRowState.Deleted
                                        select row;

                    foreach (ApplicationDatabaseDataSet.CodesRow codesRow in deletedCodesRows)
                    {
                        // A deleted row only keeps its Original version, so the ID must be read
                        // from that version; reading the current version would throw.
                        int deletedID = (int) codesRow[codesTable.IDColumn.Ordinal, DataRowVersion.Original];
                        var existingRow = codesTable.Cast<ApplicationDatabaseDataSet.CodesRow>().First(row => row.ID == deletedID);
                        existingRow.SetParent_IDNull();
                    }

                    // This must run before the dataset update below, so the cleared parent links
                    // are stored before any referenced row is deleted.
                    this.codesTableAdapter.Update(codesTable);

                    // The modified rows are captured before Update, because Update accepts the
                    // changes and resets every RowState to Unchanged. After that, this query would
                    // find nothing.
                    ApplicationDatabaseDataSet.CodesRow[] modifiedRows = 
                        (from ApplicationDatabaseDataSet.CodesRow row in this.applicationDatabaseDataSet.Codes
                         where row.RowState == DataRowState.Modified
                         select row).ToArray();

                    this.codesTableAdapter.Update(this.applicationDatabaseDataSet.Codes);

                    // Also check that there is no circular reference caused by editing values manually in the DataGridView
                    int counter = 0;
                    foreach (ApplicationDatabaseDataSet.CodesRow codesRow in modifiedRows)
                    {
                        // The check asks the database, so it only sees the hierarchy once the
                        // edits are saved. Any row found in a loop loses its parent, and the
                        // update below stores that.
                        if (this.codesTableAdapter.IsCircularDependent(codesRow.ID))
                        {
                            codesRow.SetParent_IDNull();
                            ++counter;
                        }
                    }

                    if (counter > 0)
                    {
                        this.codesTableAdapter.Update(this.applicationDatabaseDataSet.Codes);
                        MessageBox.Show(this, string.Format(UIResources.DataTable_UpdateCodesTable_CircularDependentAfterSave_Text, counter), UIResources.DataTable_UpdateCodesTable_CircularDependentAfterSave_Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);

                    MessageBox.Show(this, string.Format(UIResources.DataTable_UpdateCodesTableSelfReferenceError_Text, ex.Message), UIResources.DataTable_UpdateCodesTableSelfReferenceError_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Cancelling keeps the dialog open with the unsaved edits, so the user can
                    // correct them and press OK again.
                    e.Cancel = true;
                }
            }
        }

        private void bindingNavigatorDeleteItem_Click(object sender, EventArgs e)
        {
            /* 
             * Delete the code rows related to the rows a user has selected in the grid.
             * If no rows are selected, delete the codes row corresponding to the datagridview row currently displayed, if it has not been deleted already
            */

            var selectedCodesRows = from DataGridViewRow rowView in this.theDataGridView.SelectedRows
                                    where rowView.IsNewRow == false
                                    select (ApplicationDatabaseDataSet.CodesRow) ((DataRowView) rowView.DataBoundItem).Row;

            List<ApplicationDatabaseDataSet.CodesRow> codesRowsToDelete = selectedCodesRows.ToList();

            // If nothing is selected, the fallback is the current row. The uncommitted new row is
            // excluded because it has no stored code to delete.
            if (codesRowsToDelete.Count == 0)
            {
                var currentDataRowView = this.codesBindingSource.Current as DataRowView;

                if (currentDataRowView != null && !currentDataRowView.IsNew)
                {
                    var currentBoundCodesRow = (ApplicationDatabaseDataSet.CodesRow)currentDataRowView.Row;
                    codesRowsToDelete.Add(currentBoundCodesRow);
                }
            }

            foreach (ApplicationDatabaseDataSet.CodesRow rowToDelete in codesRowsToDelete)
            {
                // A row may already be deleted as a sub-code of another selected row, and deleting
                // it twice would throw.
                if (rowToDelete.RowState != DataRowState.Deleted)
                {
                    DeleteCodeRow(rowToDelete);
                }
            }
        }

        private void theDataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            var selectedCodesRows = from DataGridViewRow rowView in this.theDataGridView.SelectedRows
                where rowView.IsNewRow == false
                select (ApplicationDatabaseDataSet.CodesRow) ((DataRowView) rowView.DataBoundItem).Row;

            // The selection is copied first because deleting rows changes SelectedRows while it is
            // being enumerated.
            foreach (ApplicationDatabaseDataSet.CodesRow rowToDelete in selectedCodesRows.ToArray())
            {
                if (rowToDelete.RowState != DataRowState.Deleted)
                {
                    DeleteCodeRow(rowToDelete);
                }
            }

            this.theDataGridView.ClearSelection();
            
            // The rows were already deleted, or kept, in DeleteCodeRow. If the grid deleted the
            // row itself, it would also remove a row the user chose to keep, and it would skip the
            // sub-codes.
            e.Cancel = true; // deletion has been handled above
        }

        private void DeleteCodeRow(ApplicationDatabaseDataSet.CodesRow rowToDelete)
        {
            if (MessageBox.Show(this, string.Format(UIResources.DeleteCodeQuestionDialogText,
                                    !Globalization.IsSwedishUICulture()
                                        ? rowToDelete.Description
                                        : rowToDelete.Description_sv),
                        UIResources.DeleteCodeQuestionDialogCaption,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Sub-codes are deleted before the code itself, so no remaining row is left
                // referring to a deleted parent.
                RemoveChildren(rowToDelete.ID);

                rowToDelete.Delete();

                theDataGridView.Invalidate();
            }
        }

        private void RemoveChildren(int parentID)
        {
            var childCodesRows = from ApplicationDatabaseDataSet.CodesRow row in this.applicationDatabaseDataSet.Codes
                                 where row.RowState != DataRowState.Deleted && !row.IsParent_IDNull() && row.Parent_ID == parentID
                                 select row;

            // The children are copied to a list because Delete changes the set the query
            // enumerates. Grandchildren are removed before their parent, depth first.
            foreach (ApplicationDatabaseDataSet.CodesRow childRow in childCodesRows.ToList())
            {
                RemoveChildren(childRow.ID);
                
                childRow.Delete();
            }
        }

        private string GetCurrentCodeDescription()
        {
            string returnString = null;
            var dataRowView = (DataRowView) this.codesBindingSource.Current;

            if (dataRowView != null)
                returnString = dataRowView[applicationDatabaseDataSet.Codes.DescriptionColumn.Ordinal].ToString();

            return returnString;
        }

        #region Printing

        private void printToolStripButton_Click(object sender, EventArgs e)
        {
            // A fresh document is created for each print, so settings from an earlier run are not
            // reused.
            this.thePrintDialog.Document = new PrintDocument();

            if (this.thePrintDialog.ShowDialog(this) == DialogResult.OK)
            {
                string title = UIResources.PrintDataTable_Codes_Header;

                this.thePrintDialog.Document.DocumentName = title;

                PrintingDataGridViewProvider.Create(this.thePrintDialog.Document,
                    this.theDataGridView, true, false, false, new TitlePrintBlock(title,
                    Properties.Settings.Default.Print_Table_Title_Color,
                    Properties.Settings.Default.Print_Table_Title_Font), null, null);

                this.thePrintDialog.Document.Print();
            }
        }
        #endregion

        #region Events related to parent ID

        private void theDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The column index is compared with the display index, so this only matches while the
            // columns keep their designed order.
            if (this.theDataGridView.CurrentCell != null && this.theDataGridView.CurrentCell.ColumnIndex == this.colParent.DisplayIndex)
            {
                var dataRowView = this.codesBindingSource.Current as DataRowView;

                string codeColName = this.applicationDatabaseDataSet.Codes.CodeColumn.ColumnName;
                string categoryIdColName = this.applicationDatabaseDataSet.Codes.Category_IDColumn.ColumnName;
                string parentIdColName = this.applicationDatabaseDataSet.Codes.Parent_IDColumn.ColumnName;

                int codeValue = (int)dataRowView[codeColName];
                int categoryId = (int)dataRowView[categoryIdColName];
                int? parentId = dataRowView[parentIdColName] is int ? (int?)dataRowView[parentIdColName] : null;

                var cbParentEditingControl = e.Control as ComboBox;
                // The Tag holds the shared, unfiltered source so that CellValidated can put it
                // back. Without that, other rows would keep seeing the filtered list.
                cbParentEditingControl.Tag = cbParentEditingControl.DataSource; // Save the original one
                
                // With category 3 the filter reads ISNULL([Category ID], 3) = 3. It keeps the
                // codes of category 3 plus the row whose category is null, which serves as the
                // empty choice.
                this.filteredCodesWithNullBindingSource.Filter = "ISNULL([" + categoryIdColName + "], " + categoryId + ") = " + categoryId;
                cbParentEditingControl.DataSource = this.filteredCodesWithNullBindingSource;

                if (parentId.HasValue)
                {
                    // Setting the data source clears the selection, so the stored parent is
                    // selected again.
                    cbParentEditingControl.SelectedValue = parentId.Value;
                }
            }
        }

        private void theDataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (this.theDataGridView.CurrentCell != null && this.theDataGridView.CurrentCell.ColumnIndex == this.colParent.DisplayIndex)
            {
                var cbParentEditingControl = this.theDataGridView.EditingControl as ComboBox;

                if (cbParentEditingControl != null)
                {
                    filteredCodesWithNullBindingSource.Filter = null;
                    // The filter is cleared before the source is restored, so the combo box again
                    // offers every code.
                    cbParentEditingControl.DataSource = cbParentEditingControl.Tag; // restore
                }
            }
        }

        private void theDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.theDataGridView.CurrentCell != null && this.theDataGridView.CurrentCell.ColumnIndex == this.colCategory.DisplayIndex)
            {
                var dataRowView = this.codesBindingSource.Current as DataRowView;

                string categoryIdColName = this.applicationDatabaseDataSet.Codes.Category_IDColumn.ColumnName;
                string parentIdColName = this.applicationDatabaseDataSet.Codes.Parent_IDColumn.ColumnName;

                int categoryId = (int) dataRowView[categoryIdColName];
                int? parentId = dataRowView[parentIdColName] is int ? (int?)dataRowView[parentIdColName] : null;

                /*
                 * [categoryIdColName] is of type non-nullable int. If the category is modified in the grid, check whether it corresponds 
                 * to the current parent. If that is not the case, set the parent as a null value in the grid (and this will be picked up
                 * next time the data is filled from the table adapter.
                 */

                if (parentId.HasValue)
                {
                    ApplicationDatabaseDataSet.CodesDataTable codes = this.codesTableAdapter.GetDataForID(parentId.Value);
                    // This assumes the parent ID still exists in the database. An empty result
                    // would make this index throw.
                    ApplicationDatabaseDataSet.CodesRow parentTestRow = codes[0];

                    if (parentTestRow.Category_ID != categoryId)
                    {
                        // A parent from another category is dropped rather than kept, so a code
                        // and its parent always share a category.
                        this.theDataGridView.CurrentRow.Cells[this.colParent.DisplayIndex].Value = DBNull.Value;
                    }
                }
            }
        }

        private void theDataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            var currentDataRowView = this.codesBindingSource.Current as DataRowView; // The current row, may have been changed and still not validated

            if (currentDataRowView != null)
            {
                var currentRow = currentDataRowView.Row as ApplicationDatabaseDataSet.CodesRow;

                if (currentRow != null)
                {
                    // A code may not be its own parent, nor the parent of one of its own
                    // ancestors. Cancelling keeps the focus on the row until the user corrects it.
                    var circularDependenceExists = !currentRow.IsParent_IDNull()
                                                   &&
                                                   (currentRow.ID == currentRow.Parent_ID ||
                                                    this.codesTableAdapter.IsParentAndChild(currentRow.ID,
                                                        currentRow.Parent_ID));

                    if (circularDependenceExists)
                    {
                        e.Cancel = true;
                        MessageBox.Show(this,
                            UIResources.DataTable_UpdateCodesTable_CircularDependentRowEdit_Text,
                            UIResources.DataTable_UpdateCodesTable_CircularDependentRowEdit_Caption, 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        #endregion

        private void theDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // This shows the message only. The grid's own error dialog is not shown because the
            // event is handled here.
            MessageBox.Show(this, String.Format(UIResources.DataGridView_RowErrorMessageWithDetails_Text, e.Exception.Message),
                UIResources.DataGridView_RowErrorMessage_Caption, 
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void theDataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Only a new row, one not stored yet, may change its category. Existing rows keep theirs, so the
                // parent filter and links stay consistent.
                this.colCategory.ReadOnly = (((DataRowView)this.theDataGridView.Rows[e.RowIndex].DataBoundItem).Row.RowState & (DataRowState.Detached | DataRowState.Added)) == 0;
            }
        }

        private void btnAppendZeroToCodes_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, UIResources.DataTable_UpdateCodesTable_AppendZeroQuery_Text,
                UIResources.DataTable_UpdateCodesTable_AppendZeroQuery_Caption, MessageBoxButtons.YesNo,
                MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                foreach (ApplicationDatabaseDataSet.CodesRow codesRow in this.applicationDatabaseDataSet.Codes.Where(row => row.RowState != DataRowState.Deleted))
                {
                    // Every code is multiplied by ten, for example 12 becomes 120 and 0 stays 0.
                    // The change only reaches the database when the dialog closes with OK.
                    codesRow.Code *= 10;
                }
            }
        }
    }
}
