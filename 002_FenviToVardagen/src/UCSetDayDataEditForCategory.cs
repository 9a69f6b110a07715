/*
 * Shows one category's day entries in a grid whose rows hold a time, a code string, a duration in
 * minutes and a looked-up description. LoadData fills the grid from the database, and
 * AddRowForTime or user edits add rows; RowValidating turns typed text into DateTime and int cell
 * values before durations and descriptions are derived. A coded row's duration is the number of
 * minutes until the next coded row's time, or until midnight when no coded row follows. Every
 * recalculation goes through CalculateDuration, which finds neighbours with FindRowBeforeTime and
 * FindRowAfterTime, so adding, editing or removing a row changes other rows' durations too.
 * GetValidEntryRows and ClearNonValidRows apply one test: a row counts only if it has a time and a
 * non-empty code string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace FenviTo.Vardagen
{
    public partial class UCSetDayDataEditForCategory : UserControl
    {
        /// <summary>
        /// 1440 minutes, used as the end of the day for the latest coded row.
        /// </summary>
        public const int MINUTES_PER_DAY = (24 * 60);

        private int categoryID;

        public int CategoryID
        {
            get { return categoryID; }
            // Assigning the current value does nothing: there is no label refresh and no check.
            set
            {
                if (categoryID != value)
                {
                    // Refuses a change once the grid holds more than one row, so entered codes
                    // stay tied to the category they were described under.
                    if (dgwTimeCodes.Rows.Count > 1) throw new InvalidOperationException("Cannot change category while data is being entered.");
                    categoryID = value;
                    ApplicationDatabaseDataSetTableAdapters.Set_CategoriesTableAdapter tadSetCategories = new ApplicationDatabaseDataSetTableAdapters.Set_CategoriesTableAdapter();
                    // The label text comes from a database lookup on each real change of the ID.
                    this.lblCategory.Text = tadSetCategories.GetLocalizedDescriptionForID(CategoryID);
                }
            }
        }
        public UCSetDayDataEditForCategory()
        {
            InitializeComponent();
        }

        public void LoadData(int subjectID, DateTime date, int setCategoryID)
        {
            // The grid is cleared before the category is assigned, so the row-count check in the
            // CategoryID setter cannot throw here.
            dgwTimeCodes.Rows.Clear();
            CategoryID = setCategoryID;

            ApplicationDatabaseDataSetTableAdapters.Set_Day_Data_for_Subject__Date_and_CategoryTableAdapter tadSetDayData = new ApplicationDatabaseDataSetTableAdapters.Set_Day_Data_for_Subject__Date_and_CategoryTableAdapter();
            ApplicationDatabaseDataSetTableAdapters.Set_Day_Data_CodesTableAdapter tadSetDayDataCodes = new ApplicationDatabaseDataSetTableAdapters.Set_Day_Data_CodesTableAdapter();
            ApplicationDatabaseDataSet._Set_Day_Data_for_Subject__Date_and_CategoryDataTable dtSetDayData = tadSetDayData.GetData(subjectID, date, setCategoryID);
            foreach (ApplicationDatabaseDataSet._Set_Day_Data_for_Subject__Date_and_CategoryRow rowSetDayData in dtSetDayData)
            {
                // Durations and descriptions are read from the stored data as they are, not
                // recalculated, and codes and descriptions are combined per stored entry.
                dgwTimeCodes.Rows.Add(new object[] {
                    rowSetDayData.Time,
                    tadSetDayDataCodes.GetCombinedCodes(rowSetDayData.Set_Day_Data_ID), 
                    rowSetDayData.Duration, 
                    tadSetDayDataCodes.GetLocalizedCombinedDescriptions(rowSetDayData.Set_Day_Data_ID)
                });
            }
        }
        public void AddRowForTime(DateTime time)
        {
            // The new row has only a time and no codes, yet CalculateDuration still gives it a
            // span and shortens the previous coded row's span. With coded rows at 08:00 and 10:30,
            // adding 09:15 sets 08:00 to 75 and the new row to 75.
            int rowNum = dgwTimeCodes.Rows.Add(new object[] { time });
            this.CalculateDuration(dgwTimeCodes.Rows[rowNum]);
        }
        public void AddRowForTimes(IEnumerable<DateTime> times)
        {
            foreach (DateTime time in times)
            {
                this.AddRowForTime(time);
            }
        }
        public void ClearRows()
        {
            dgwTimeCodes.Rows.Clear();
        }

        /// <summary>
        /// Remove all rows that don't validate.
        /// </summary>
        public void ClearNonValidRows()
        {
            bool removedRow = false;
            // Walks backwards so RemoveAt does not shift the indices of rows not yet visited.
            for (int index = dgwTimeCodes.Rows.Count - 1; index >= 0; index--)
            {
                DataGridViewRow row = dgwTimeCodes.Rows[index];
                if (!row.IsNewRow)
                {
                    // The same validity test GetValidEntryRows uses: a time value and a non-empty
                    // code string.
                    if (row.Cells[clmTime.Index].Value == null || String.IsNullOrEmpty(row.Cells[clmCodes.Index].Value as String))
                    {
                        dgwTimeCodes.Rows.RemoveAt(index);
                        removedRow = true;
                    }
                }
            }
            // After a removal the gaps between the remaining rows change, so every remaining row
            // is recalculated.
            if (removedRow)
            {
                foreach (DataGridViewRow row in dgwTimeCodes.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        this.CalculateDuration(row);
                    }
                }
            }
        }

        public IEnumerable<SetCodesEntry> GetValidEntryRows()
        { 
            // Capacity is sized for the largest possible result, every row in the grid.
            List<SetCodesEntry> entries = new List<SetCodesEntry>(dgwTimeCodes.Rows.Count);
            foreach (DataGridViewRow row in dgwTimeCodes.Rows)
            {
                if (row.Cells[clmTime.Index].Value != null && !String.IsNullOrEmpty(row.Cells[clmCodes.Index].Value as String))
                {
                    SetCodesEntry entry = new SetCodesEntry()
                    {
                        Time = (DateTime)row.Cells[clmTime.Index].Value,
                        Codes = row.Cells[clmCodes.Index].Value.ToString(),
                        Duration = (int)row.Cells[clmDuration.Index].Value
                    };
                    entries.Add(entry);
                }
            }
            return entries.AsEnumerable();
        }

        /// <summary>
        /// Converts the time text to a DateTime and the duration text to an int, in place; codes
        /// stay strings. Returns false when a non-empty value cannot be parsed, after clearing that
        /// cell.
        /// </summary>
        private bool GiveRowCellsTypedValues(DataGridViewRow row)
        {
            DataGridViewCell timeCell = row.Cells[clmTime.Index], codesCell = row.Cells[clmCodes.Index], durationCell = row.Cells[clmDuration.Index];
            // On object values == compares references; when all three cells are null the row is
            // treated as empty and accepted.
            if (timeCell.Value == codesCell.Value && codesCell.Value == durationCell.Value)
            {
                timeCell.Value = codesCell.Value = durationCell.Value = null;
                return true;
            }

            // borrowing time separator convention to avoid entering in time formatted values
            bool success = true;
            if (timeCell.Value != null)
            { 
                String timeSeparator = Thread.CurrentThread.CurrentCulture.DateTimeFormat.TimeSeparator, valueStr = timeCell.Value.ToString();
                // Digits typed without a separator get one inserted before the last two
                // characters: with ":" as separator, "930" becomes "9:30" and "1745" becomes
                // "17:45"; values of two characters or fewer are left alone.
                if (valueStr.Length > 2 && !valueStr.Contains(timeSeparator))
                {
                    timeCell.Value = valueStr.Insert(valueStr.Length - 2, timeSeparator);
                }
            }
            if (timeCell.Value == null || String.Empty.Equals(timeCell.Value))
            {
                timeCell.Value = null;
            }
            else
            {
                DateTime time;
                // Parsed with the current culture; a string holding only a time yields a DateTime
                // whose time of day is all that the duration code uses.
                if (DateTime.TryParse(timeCell.Value.ToString(), out time))
                {
                    timeCell.Value = time;
                }
                else
                {
                    timeCell.Value = null;
                    success = false;
                }
            }
            // An empty duration is allowed and becomes null, because CalculateDuration fills it
            // later.
            if (durationCell.Value == null || String.Empty.Equals(durationCell.Value))
            {
                durationCell.Value = null;
            }
            else
            {
                int duration;
                if (int.TryParse(durationCell.Value.ToString(), out duration))
                {
                    durationCell.Value = duration;
                }
                else
                {
                    durationCell.Value = null;
                    success = false;
                }
            }
            return success;
        }
        private void dgwTimeCodes_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridViewRow row = dgwTimeCodes.Rows[e.RowIndex];
            // Cancelling keeps the user on the row until its values parse.
            if (!this.GiveRowCellsTypedValues(row))
            {
                MessageBox.Show(this, UIResources.DataGridView_RowErrorMessage_Text, UIResources.DataGridView_RowErrorMessage_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true; 
                return;
            }
            // Durations and description are rebuilt only when the row was edited, not when focus
            // merely leaves it.
            if (dgwTimeCodes.IsCurrentRowDirty)
            {
                // Any exception in these steps clears the description, for example a row with no
                // time, whose unboxing in CalculateDuration throws, or a null code cell.
                try
                {
                    this.CalculateDuration(row);
                    // The rows that ended at the row's old time end elsewhere now, so every row is
                    // recalculated, as after a removal.
                    this.dgwTimeCodes_RowsRemoved(sender, null);
                    ApplicationDatabaseDataSetTableAdapters.Set_CodesTableAdapter tadSetCodes = new ApplicationDatabaseDataSetTableAdapters.Set_CodesTableAdapter();
                    // The code string is resolved to IDs within the current category, then to a
                    // combined localized description.
                    row.Cells[clmDescription.Index].Value = tadSetCodes.GetLocalizedCombinedDescriptions(tadSetCodes.GetCodeIDsForCodeString(row.Cells[clmCodes.Index].Value.ToString(), CategoryID));
                }
                catch (Exception)
                {
                    row.Cells[clmDescription.Index].Value = null;
                }
            }
        }
        private void dgwTimeCodes_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Removed rows may have ended an earlier row's span, so every remaining row with a
            // time is recalculated.
            foreach (DataGridViewRow row in dgwTimeCodes.Rows)
            {
                // Only rows already holding a DateTime are recalculated, since CalculateDuration
                // unboxes the time.
                if (!row.IsNewRow && row.Cells[clmTime.Index].Value is DateTime)
                {
                    this.CalculateDuration(row);
                }
            }
        }

        /// <summary>
        /// Sets the durations of the coded rows just before this row's time and sets this row's own
        /// duration. Requires the row's time cell to hold a DateTime.
        /// </summary>
        private void CalculateDuration(DataGridViewRow row)
        {
            // Several earlier rows may share the latest preceding time; each gets the same gap.
            IList<int> rowsBefore = this.FindRowBeforeTime((DateTime)row.Cells[clmTime.Index].Value);
            int rowAfter = this.FindRowAfterTime((DateTime)row.Cells[clmTime.Index].Value);
            DateTime? thisTime = row.Cells[clmTime.Index].Value as DateTime?, previousTime;
            foreach (int rowIndex in rowsBefore)
            {
                thisTime = row.Cells[clmTime.Index].Value as DateTime?;
                previousTime = dgwTimeCodes.Rows[rowIndex].Cells[clmTime.Index].Value as DateTime?;
                dgwTimeCodes.Rows[rowIndex].Cells[clmDuration.Index].Value = (int)(thisTime.Value.TimeOfDay - previousTime.Value.TimeOfDay).TotalMinutes;
            }
            // When a following coded row exists, the duration is the gap to it: 09:15 followed by
            // 10:30 gives 75.
            if (rowAfter >= 0)
            {
                thisTime = row.Cells[clmTime.Index].Value as DateTime?;
                DateTime? nextTime = dgwTimeCodes.Rows[rowAfter].Cells[clmTime.Index].Value as DateTime?;
                if (nextTime.HasValue)
                {
                    row.Cells[clmDuration.Index].Value = (int)(nextTime.Value.TimeOfDay - thisTime.Value.TimeOfDay).TotalMinutes;
                }
            }
            else
            {
                DateTime? timeValue = row.Cells[clmTime.Index].Value as DateTime?;
                // With no later coded row the span runs to midnight: a 22:00 row gets 1440 - 1320
                // = 120.
                row.Cells[clmDuration.Index].Value = MINUTES_PER_DAY - (int)timeValue.Value.TimeOfDay.TotalMinutes;
            }
        }

        /// <summary>
        /// Returns the indices of every coded row whose time of day is the latest one strictly
        /// before the given time, so ties all come back. With coded rows at 07:00, 08:00 and 08:00
        /// and a time of 09:00, both 08:00 indices are returned, highest index first because of the
        /// backward walk.
        /// </summary>
        private IList<int> FindRowBeforeTime(DateTime time)
        {
            IList<int> rows = new List<int>();
            TimeSpan foundTimeSpanOfRow = time.TimeOfDay;
            for (int index = dgwTimeCodes.Rows.Count - 1; index >= 0; index--)
            {
                DateTime? rowTimeValue = dgwTimeCodes.Rows[index].Cells[clmTime.Index].Value as DateTime?;
                if (rowTimeValue.HasValue && dgwTimeCodes.Rows[index].Cells[clmCodes.Index].Value != null && !String.IsNullOrEmpty(dgwTimeCodes.Rows[index].Cells[clmCodes.Index].Value as String))
                {
                    TimeSpan rowTimeSpan = (dgwTimeCodes.Rows[index].Cells[clmTime.Index].Value as DateTime?).Value.TimeOfDay;
                    if (rowTimeSpan < time.TimeOfDay)
                    {
                        // A strictly later time than the current best replaces the list;
                        // foundTimeSpanOfRow is only read once the list is non-empty, so its
                        // starting value never counts.
                        if (rows.Count == 0 || (rows.Count > 0 && foundTimeSpanOfRow < rowTimeSpan))
                        {
                            rows.Clear();
                            rows.Add(index);
                            foundTimeSpanOfRow = rowTimeSpan;
                        }
                        else if (rows.Count > 0 && foundTimeSpanOfRow == rowTimeSpan)
                        {
                            rows.Add(index);
                        }
                    }
                }
            }
            return rows;
        }
        /// <summary>
        /// Returns the index of the coded row with the earliest time strictly after the given time,
        /// or -1 if none exists. The new-entry row and rows without codes or time are skipped.
        /// </summary>
        private int FindRowAfterTime(DateTime time)
        {
            int found = -1;
            DateTime? foundValue = new DateTime?(time);
            for (int index = dgwTimeCodes.Rows.Count - 1; index >= 0; index--)
            {
                if (dgwTimeCodes.Rows[index].IsNewRow || dgwTimeCodes.Rows[index].Cells[clmCodes.Index].Value == null || String.IsNullOrEmpty(dgwTimeCodes.Rows[index].Cells[clmCodes.Index].Value as String)) continue;
                DateTime? rowValue = dgwTimeCodes.Rows[index].Cells[clmTime.Index].Value as DateTime?;
                if (!rowValue.HasValue || rowValue.Value.TimeOfDay <= time.TimeOfDay) continue;
                // Keeps the current candidate when its time is earlier; on an equal time the row
                // visited later, which has the lower index, takes over.
                if (found >= 0 && (found < 0 || foundValue.Value.TimeOfDay < rowValue.Value.TimeOfDay)) continue;
                found = index;
                foundValue = rowValue;
            }
            return found;
        }
    }
}
