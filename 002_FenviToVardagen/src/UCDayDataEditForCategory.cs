/*
 * Edits one category's time-coded entries for a single day in a grid whose rows hold a time, an
 * integer code, a duration in minutes, and a looked-up description and code path. LoadData fills
 * the grid from a table adapter, and AddRowForTime(s) add rows that carry only a time. When a row
 * is validated its text cells are turned into DateTime and int values, durations are recomputed
 * and description and path are looked up. A row's duration runs to the time of the next later
 * coded row, or to midnight when there is none, so any insert, edit or removal can change other
 * rows' durations. GetValidEntryRows hands the rows with a time and an integer code on as
 * CodeEntry objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FenviTo.Common;
using System.Globalization;



namespace FenviTo.Vardagen
{
    public class UCDayDataEditForCategory : UserControl
    {
        /// <summary>
        /// Minutes in 24 hours; the latest row of the day gets the minutes left until this end
        /// point.
        /// </summary>
        public const int MINUTES_PER_DAY = 1440;

        private IContainer components;
        private Panel panel2;
        private Panel panel1;
        private Label lblCategory;
        private Label label1;
        private DataGridView dgwTimeCodes;
        private DataGridViewTextBoxColumn clmTime;
        private DataGridViewTextBoxColumn clmCode;
        private DataGridViewTextBoxColumn clmDuration;
        private DataGridViewTextBoxColumn clmDescription;
        private DataGridViewTextBoxColumn clmPath;
        private int categoryID;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCDayDataEditForCategory));
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle timeStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle codeStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle durationStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle descriptionStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle pathStyle = new DataGridViewCellStyle();
            this.panel2 = new Panel();
            this.dgwTimeCodes = new RowValidatingDataGridView();
            this.clmTime = new DataGridViewTextBoxColumn();
            this.clmCode = new DataGridViewTextBoxColumn();
            this.clmDuration = new DataGridViewTextBoxColumn();
            this.clmDescription = new DataGridViewTextBoxColumn();
            this.clmPath = new DataGridViewTextBoxColumn();
            this.panel1 = new Panel();
            this.lblCategory = new Label();
            this.label1 = new Label();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.dgwTimeCodes).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.dgwTimeCodes);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // dgwTimeCodes
            // 
            this.dgwTimeCodes.AccessibleDescription = null;
            this.dgwTimeCodes.AccessibleName = null;
            resources.ApplyResources(this.dgwTimeCodes, "dgwTimeCodes");
            this.dgwTimeCodes.BackgroundImage = null;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = SystemColors.Control;
            columnHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dgwTimeCodes.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dgwTimeCodes.Columns.AddRange(new DataGridViewColumn[] {
                this.clmTime,
                this.clmCode,
                this.clmDuration,
                this.clmDescription,
                this.clmPath});
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            defaultStyle.BackColor = SystemColors.Window;
            defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            defaultStyle.ForeColor = SystemColors.ControlText;
            defaultStyle.SelectionBackColor = SystemColors.Highlight;
            defaultStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultStyle.WrapMode = DataGridViewTriState.False;
            this.dgwTimeCodes.DefaultCellStyle = defaultStyle;
            this.dgwTimeCodes.Font = null;
            this.dgwTimeCodes.Name = "dgwTimeCodes";
            this.dgwTimeCodes.RowValidating += new DataGridViewCellCancelEventHandler(this.dgwTimeCodes_RowValidating);
            this.dgwTimeCodes.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dgwTimeCodes_RowsRemoved);
            // 
            // clmTime
            // 
            timeStyle.Format = "t";
            timeStyle.NullValue = null;
            this.clmTime.DefaultCellStyle = timeStyle;
            resources.ApplyResources(this.clmTime, "clmTime");
            this.clmTime.Name = "clmTime";
            // 
            // clmCode
            // 
            codeStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            codeStyle.Format = "N0";
            codeStyle.NullValue = null;
            this.clmCode.DefaultCellStyle = codeStyle;
            resources.ApplyResources(this.clmCode, "clmCode");
            this.clmCode.Name = "clmCode";
            // 
            // clmDuration
            // 
            durationStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            durationStyle.Format = "N0";
            this.clmDuration.DefaultCellStyle = durationStyle;
            resources.ApplyResources(this.clmDuration, "clmDuration");
            this.clmDuration.Name = "clmDuration";
            this.clmDuration.ReadOnly = true;
            // 
            // clmDescription
            // 
            this.clmDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            descriptionStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.clmDescription.DefaultCellStyle = descriptionStyle;
            resources.ApplyResources(this.clmDescription, "clmDescription");
            this.clmDescription.Name = "clmDescription";
            this.clmDescription.ReadOnly = true;
            // 
            // clmPath
            // 
            this.clmPath.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            pathStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.clmPath.DefaultCellStyle = pathStyle;
            resources.ApplyResources(this.clmPath, "clmPath");
            this.clmPath.Name = "clmPath";
            this.clmPath.ReadOnly = true;
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.lblCategory);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // lblCategory
            // 
            this.lblCategory.AccessibleDescription = null;
            this.lblCategory.AccessibleName = null;
            resources.ApplyResources(this.lblCategory, "lblCategory");
            this.lblCategory.Name = "lblCategory";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // UCDayDataEditForCategory
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = null;
            this.Name = "UCDayDataEditForCategory";
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)this.dgwTimeCodes).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Assigning the current value does nothing; a new value is refused once the grid holds
        /// more than one row, counting the new-row placeholder, and otherwise the label shows that
        /// category's localized description.
        /// </summary>
        public int CategoryID
        {
            get
            {
                return categoryID;
            }
            set
            {
                if (categoryID != value)
                {
                    if (dgwTimeCodes.Rows.Count > 1)
                    {
                        throw new InvalidOperationException(
                            "Cannot change category while data is being entered.");
                    }
                    categoryID = value;
                    lblCategory.Text =
                        new ApplicationDatabaseDataSetTableAdapters.CategoriesTableAdapter().
                        GetLocalizedDescriptionForID(CategoryID);
                }
            }
        }

        public UCDayDataEditForCategory()
        {
            InitializeComponent();
        }

        public void LoadData(int subjectID, DateTime date, int categoryID)
        {
            // Rows are cleared before the category is set, so reloading with another category does
            // not trip the setter's guard.
            dgwTimeCodes.Rows.Clear();
            this.CategoryID = categoryID;

            ApplicationDatabaseDataSetTableAdapters.Day_Data_for_Subject__Date_and_CategoryTableAdapter
                subjectDayDataTA =
                new ApplicationDatabaseDataSetTableAdapters.Day_Data_for_Subject__Date_and_CategoryTableAdapter();
            ApplicationDatabaseDataSetTableAdapters.CodesTableAdapter codesTA =
                new ApplicationDatabaseDataSetTableAdapters.CodesTableAdapter();
            foreach (ApplicationDatabaseDataSet._Day_Data_for_Subject__Date_and_CategoryRow row in
                subjectDayDataTA.GetData(subjectID, date, CategoryID))
            {
                // Values follow column order time, code, duration, description, path; the Swedish
                // description is taken when the UI culture is Swedish, and each row's path is a
                // separate adapter query.
                dgwTimeCodes.Rows.Add(new object[] { row.Time, row.Code, row.Duration,
                    Globalization.IsSwedishUICulture() ? row.Description_sv: row.Description,
                    codesTA.GetLocalizedCodePath(row.Code, CategoryID) });
            }
        }

        /// <summary>
        /// This method adds rows for the times given as the parameter.
        /// </summary>
        /// <param name="times">An enumeration of points in time.</param>
        public void AddRowForTimes(IEnumerable<DateTime> times)
        {
            foreach (DateTime time in times)
            {
                AddRowForTime(time);
            }
        }

        /// <summary>
        /// This method adds a row for a specific time in the DGV. CalculateDuration is called afterwards.
        /// </summary>
        /// <param name="time">The time to add a row for.</param>
        public void AddRowForTime(DateTime time)
        {
            // The new row has only a time, so it is not seen as a neighbour by other rows, but
            // CalculateDuration still shortens the nearest earlier coded row: with a coded row at
            // 08:00, adding 09:30 sets that row to 90 and, with no later coded row, this row to
            // 1440 - 570 = 870.
            int idx = dgwTimeCodes.Rows.Add(new object[] { time });
            CalculateDuration(dgwTimeCodes.Rows[idx]);
        }

        public void ClearRows()
        {
            dgwTimeCodes.Rows.Clear();
        }

        /// <summary>
        /// Removes all rows that contain null in time or code cell.
        /// </summary>
        public void ClearNonValidRows()
        {
            bool removed = false;
            // Walking from the last index down keeps RemoveAt from shifting rows not yet visited.
            for (int i = dgwTimeCodes.Rows.Count - 1; i >= 0; i--)
            {
                DataGridViewRow row = dgwTimeCodes.Rows[i];
                if (!row.IsNewRow)
                {
                    // A code left as text, which failed to parse or was never validated, also
                    // counts as invalid.
                    if (row.Cells[clmTime.Index].Value == null ||
                        !(row.Cells[clmCode.Index].Value is int))
                    {
                        dgwTimeCodes.Rows.RemoveAt(i);
                        removed = true;
                    }
                }
            }
            if (removed)
            {
                // Duration needs to be recalculated after removing rows.
                foreach (DataGridViewRow row in dgwTimeCodes.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        CalculateDuration(row);
                    }
                }
            }
        }

        /// <summary>
        /// Rows with a time and an integer code are taken; the casts assume time and duration cells
        /// already hold typed values, as they do after validation.
        /// </summary>
        public IEnumerable<CodeEntry> GetValidEntryRows()
        {
            IList<CodeEntry> result = new List<CodeEntry>(dgwTimeCodes.Rows.Count);
            foreach (DataGridViewRow row in dgwTimeCodes.Rows)
            {
                if (row.Cells[clmTime.Index].Value != null && row.Cells[clmCode.Index].Value is int)
                {
                    CodeEntry entry = new CodeEntry()
                    {
                        Time = (DateTime)row.Cells[clmTime.Index].Value,
                        Code = (int)row.Cells[clmCode.Index].Value,
                        Duration = (int)row.Cells[clmDuration.Index].Value
                    };
                    result.Add(entry);
                }
            }

            return result.AsEnumerable();
        }

        /// <summary>
        /// If the cell values have been manipulated by the user, this function brings
        /// the values to the agreed upon types/values. Otherwise, they are null.
        /// </summary>
        /// <returns>True if the values in the DGW could reasonably be parsed as time 
        /// and coding.</returns>
        private bool GiveRowCellsTypedValues(DataGridViewRow row)
        {
            DataGridViewCell timeCell = row.Cells[clmTime.Index];
            DataGridViewCell codeCell = row.Cells[clmCode.Index];
            DataGridViewCell durationCell = row.Cells[clmDuration.Index];


            // A fully empty row, such as an untouched placeholder, passes without changes.
            if (timeCell.Value == null && codeCell.Value == null && durationCell.Value == null)
            {
                return true;
            }

            bool result = true;

            if (timeCell.Value != null)
            {
                string separator = CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;
                string timeString = timeCell.Value.ToString();
                // Digits typed without a separator get one before the last two characters, so with
                // ":" as separator "930" becomes "9:30" and "1415" becomes "14:15"; two or fewer
                // characters are left as typed.
                if (timeString.Length > 2 && !timeString.Contains(separator))
                {
                    timeCell.Value = timeString.Insert(timeString.Length - 2, separator);
                }
            }

            // An empty cell becomes null without an error; only text that fails to parse sets the
            // result to false, and that cell is nulled too.
            if (timeCell.Value == null || String.Empty.Equals(timeCell.Value))
            {
                timeCell.Value = null;
            }
            else
            {
                DateTime dateTimeVal;
                // A time-only string parses with the current date attached; later code uses only
                // TimeOfDay.
                if (DateTime.TryParse(timeCell.Value.ToString(), out dateTimeVal))
                {
                    timeCell.Value = dateTimeVal;
                }
                else
                {
                    timeCell.Value = null;
                    result = false;
                }
            }

            // All three cells are processed even after a failure, so every unparsable cell is
            // nulled in the same pass.
            if (codeCell.Value == null || String.Empty.Equals(codeCell.Value))
            {
                codeCell.Value = null;
            }
            else
            {
                int codeVal;
                if (int.TryParse(codeCell.Value.ToString(), out codeVal))
                {
                    codeCell.Value = codeVal;
                }
                else
                {
                    codeCell.Value = null;
                    result = false;
                }
            }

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
                    result = false;
                }
            }

            return result;
        }

        private void dgwTimeCodes_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridViewRow row = dgwTimeCodes.Rows[e.RowIndex];
            if (GiveRowCellsTypedValues(row))
            {
                // Only edited rows are recalculated and looked up again; leaving a row without
                // changes skips this.
                if (dgwTimeCodes.IsCurrentRowDirty)
                {
                    try
                    {
                        // A row with a code but no time, or a time but no code, throws in the
                        // casts here or below, and the catch leaves its description and path
                        // blank.
                        CalculateDuration(row);
                        // The rows that ended at the row's old time end elsewhere now, so every row is
                        // recalculated, as after a removal.
                        dgwTimeCodes_RowsRemoved(sender, null);
                        ApplicationDatabaseDataSetTableAdapters.CodesTableAdapter code =
                            new ApplicationDatabaseDataSetTableAdapters.CodesTableAdapter();
                        row.Cells[clmDescription.Index].Value =
                            code.GetLocalizedDescriptionForCode((int)row.Cells[clmCode.Index].Value,
                            CategoryID);
                        row.Cells[clmPath.Index].Value =
                            code.GetLocalizedCodePath((int)row.Cells[clmCode.Index].Value, CategoryID);
                    }
                    catch (Exception)
                    {
                        row.Cells[clmDescription.Index].Value = null;
                        row.Cells[clmPath.Index].Value = null;
                    }
                }
            }
            else
            {
                MessageBox.Show(this, UIResources.DataGridView_RowErrorMessage_Text,
                    UIResources.DataGridView_RowErrorMessage_Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Cancelling keeps the user on the row until it parses; cells that failed are
                // already null.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A removed row may have been the end point of an earlier row's duration, so every row
        /// with a time is recalculated.
        /// </summary>
        private void dgwTimeCodes_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Make sure duration is recalculated correctly after rows are removed.
            foreach (DataGridViewRow row in dgwTimeCodes.Rows)
            {
                if (!row.IsNewRow && row.Cells[clmTime.Index].Value is DateTime)
                {
                    CalculateDuration(row);
                }
            }
        }

        /// <summary>
        /// The row's time cell must hold a DateTime; with coded rows at 08:00 and 10:00 and this
        /// row at 09:00, the 08:00 row gets 60 and this row 60, while at 23:00 with no later coded
        /// row this row gets 1440 - 1380 = 60.
        /// </summary>
        private void CalculateDuration(DataGridViewRow row)
        {

            // Only coded rows at the latest earlier time are updated; rows further back keep their
            // durations, and rows at exactly this time are neither earlier nor later.
            IList<int> indicesForRowsWithEarlierTime = FindRowBeforeTime((DateTime)row.Cells[clmTime.Index].Value);
            int indexForRowWithLaterTime = FindRowAfterTime((DateTime)row.Cells[clmTime.Index].Value);

            // All rows with earlier time has their duration set to the same
            foreach (int index in indicesForRowsWithEarlierTime)
            {
                DateTime? timeCurrentRow = row.Cells[clmTime.Index].Value as DateTime?;
                DateTime? timeEarlierRow = dgwTimeCodes.Rows[index].Cells[clmTime.Index].Value as DateTime?;
                dgwTimeCodes.Rows[index].Cells[clmDuration.Index].Value =
                    (int)(timeCurrentRow.Value.TimeOfDay - timeEarlierRow.Value.TimeOfDay).TotalMinutes;
            }
            if (indexForRowWithLaterTime >= 0)
            {
                DateTime? entryTime = row.Cells[clmTime.Index].Value as DateTime?;
                DateTime? nextEntryTime =
                    dgwTimeCodes.Rows[indexForRowWithLaterTime].Cells[clmTime.Index].Value as DateTime?;
                if (nextEntryTime.HasValue)
                {
                    row.Cells[clmDuration.Index].Value = (int)(nextEntryTime.Value.TimeOfDay - entryTime.Value.TimeOfDay).TotalMinutes;
                }
            }
            else
            {
                DateTime? entryTime = row.Cells[clmTime.Index].Value as DateTime?;
                row.Cells[clmDuration.Index].Value = MINUTES_PER_DAY - (int)entryTime.Value.TimeOfDay.TotalMinutes;
            }
        }

        /// <summary>
        /// Returns the indices of all coded rows whose time of day is the latest one strictly
        /// before the given time, scanning from the bottom; with coded rows at 07:00, 08:00, 08:00
        /// (indices 0, 1, 2) and 09:00 given, it returns [2, 1], and an empty list when none is
        /// earlier.
        /// </summary>
        private IList<int> FindRowBeforeTime(DateTime time)
        {
            IList<int> result = new List<int>();
            TimeSpan spanFromMidnight = time.TimeOfDay;
            // Go through all rows and find longest timespan before the one we want
            // If more than one has equivalent timespan, include all in the result
            for (int i = dgwTimeCodes.Rows.Count - 1; i >= 0; i--)
            {
                DateTime? timeInRow = dgwTimeCodes.Rows[i].Cells[clmTime.Index].Value as DateTime?;
                if (timeInRow.HasValue)
                {
                    int? codeInRow = dgwTimeCodes.Rows[i].Cells[clmCode.Index].Value as int?;
                    if (codeInRow.HasValue)
                    {
                        TimeSpan fromMidnight = (dgwTimeCodes.Rows[i].Cells[clmTime.Index].Value as DateTime?).Value.TimeOfDay;
                        if (fromMidnight < time.TimeOfDay)
                        {
                            // The first match replaces the starting value of spanFromMidnight;
                            // after that a later time restarts the list and an equal time joins
                            // it.
                            if (result.Count == 0 || (result.Count > 0 && spanFromMidnight < fromMidnight))
                            {
                                result.Clear();
                                result.Add(i);
                                spanFromMidnight = fromMidnight;
                            }
                            else if (result.Count > 0 && spanFromMidnight == fromMidnight)
                            {
                                result.Add(i);
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the index of the coded row with the earliest time of day strictly after the
        /// given one, or -1 if none; only time of day is compared, not the date.
        /// </summary>
        private int FindRowAfterTime(DateTime time)
        {
            int result = -1;
            DateTime? spanFromMidnight = new DateTime?(time);
            // Go through all rows and find the shortest timespan after the one we want
            for (int i = dgwTimeCodes.Rows.Count - 1; i >= 0; i--)
            {
                if (!dgwTimeCodes.Rows[i].IsNewRow)
                {
                    if ((dgwTimeCodes.Rows[i].Cells[clmCode.Index].Value as int?).HasValue)
                    {
                        DateTime? datetime = dgwTimeCodes.Rows[i].Cells[clmTime.Index].Value as DateTime?;
                        if (!datetime.HasValue)
                        {
                            continue;
                        }
                        DateTime value = datetime.Value;
                        if (value.TimeOfDay <= time.TimeOfDay)
                        {
                            continue;
                        }
                        // The first match is taken outright; because of the >= test, among rows
                        // with equal times the one with the lowest index wins, so rows at 10:00
                        // with indices 3 and 1 give 1.
                        if (result < 0 || (result >= 0 && spanFromMidnight.Value.TimeOfDay >= datetime.Value.TimeOfDay))
                        {
                            result = i;
                            spanFromMidnight = datetime;
                        }
                    }
                }
            }
            return result;
        }
    }
}
