using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace FenviTo.Vardagen
{
    /// <summary>
    /// The day-data grids. Mono's DataGridView never raises RowValidating and its IsCurrentRowDirty
    /// is always false; under Mono this grid raises RowValidating as .NET does (when the current
    /// cell moves to another row and when the grid loses focus), with the row counting as dirty
    /// when one of its cells was edited. Mono also takes the new-entry row away and back whenever it
    /// rebinds (columns added, handle made), raising RowsRemoved while the last entry row briefly
    /// counts as the new one; that is not passed on, as .NET raises none. Mono parses an edited text with the
    /// type of the cell's current value (a stored DateTime or int) and keeps the edit open when that fails; as in
    /// .NET, the cells take the text as typed, and the row check converts or refuses it.
    /// </summary>
    public class RowValidatingDataGridView : DataGridView
    {
        private static readonly FieldInfo monoCellDirtyField = Type.GetType("Mono.Runtime") == null ? null :
            typeof(DataGridView).GetField("isCurrentCellDirty", BindingFlags.Instance | BindingFlags.NonPublic);

        private bool rowEdited;
        private bool busy;
        private bool rowRefused;

        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            // The removed row was the new-entry row (the last one) when no row is left at its index.
            if (e.RowIndex < Rows.Count || !AllowUserToAddRows)
            {
                base.OnRowsRemoved(e);
            }
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            if (monoCellDirtyField != null) { e.Column.CellTemplate = new TextCell(); }
            base.OnColumnAdded(e);
        }

        private class TextCell : DataGridViewTextBoxCell
        {
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                return formattedValue;
            }
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            rowEdited = true;
            base.OnCellBeginEdit(e);
        }

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            // Mono's own moves while it commits an edit (to its new-entry row) are not row changes of the user;
            // once the row is refused, the other moves of the same click or key stay refused.
            if (!busy && rowIndex != CurrentCellAddress.Y && (rowRefused || !ValidateCurrentRow()))
            {
                return false;
            }
            bool wasBusy = busy;
            busy = true;
            bool moved = base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            busy = wasBusy;
            return moved;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            e.Cancel = !ValidateCurrentRow();
            base.OnValidating(e);
        }

        private bool ValidateCurrentRow()
        {
            // Mono removes the columns before the rows when it disposes the grid. The focus leaving the grid
            // for the row error message must not validate the row again.
            if (monoCellDirtyField == null || busy || ColumnCount == 0 || CurrentCellAddress.Y < 0 || CurrentCellAddress.Y >= Rows.Count)
            {
                return true;
            }
            busy = true;
            DataGridViewCellCancelEventArgs args = new DataGridViewCellCancelEventArgs(CurrentCellAddress.X, CurrentCellAddress.Y);
            EndEdit();
            monoCellDirtyField.SetValue(this, rowEdited);
            OnRowValidating(args);
            monoCellDirtyField.SetValue(this, false);
            busy = false;
            rowEdited = rowEdited && args.Cancel;
            if (args.Cancel)
            {
                rowRefused = true;
                BeginInvoke((MethodInvoker)delegate { rowRefused = false; });
            }
            return !args.Cancel;
        }
    }
}
