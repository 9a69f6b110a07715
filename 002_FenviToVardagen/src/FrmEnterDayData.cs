/*
 * Lets the user enter or edit one subject's time-coded data for a single day, with one tab per
 * sequence category (UCDayDataEdit) or set category (UCSetDayDataEdit), and writes it to the
 * database when the dialog closes with OK. The date constructor reopens a stored day and fills
 * each tab from the database, while the other starts at today with the subject's standard tabs
 * left empty. Tabs are found by reading the category ID from the editor control that sits first on
 * each page. On closing, every tab is validated, the user is asked before data already stored for
 * the date is overwritten, and then each tab's rows are deleted and re-inserted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FenviTo.Common;
using FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters;

namespace FenviTo.Vardagen
{
    public partial class FrmEnterDayData : Form
    {
        /// <summary>
        /// Holds the date passed to the date constructor and stays null in the other one. On save,
        /// data stored under this date is deleted too, so changing the date in the calendar moves
        /// the day's data rather than copying it.
        /// </summary>
        private DateTime? loadedDate;

        /// <summary>
        /// Fixed at construction; every query, delete and insert on this form uses it.
        /// </summary>
        public int SubjectID { get; private set; }
        /// <summary>
        /// Kept without a time part. The calendar can change it after construction, and the
        /// conflict check and the save both use the value it has at closing time.
        /// </summary>
        public DateTime Date { get; private set; }

        /// <summary>
        /// Opens a day that may already have data, creating a tab for each category returned for
        /// this subject and date and filling it from the database.
        /// </summary>
        public FrmEnterDayData(int subjectID, DateTime date)
        {
            InitializeComponent();

            // The combo boxes show the Swedish descriptions in a Swedish UI culture, as in the other constructor.
            if (Globalization.IsSwedishUICulture())
            {
                // The designer binds both combo boxes to "Description". This constructor switches
                // to the Swedish column only in a Swedish UI culture and otherwise keeps the
                // designer value.
                cbxCategories.DisplayMember = this.applicationDatabaseDataSet.Categories.Description_svColumn.ColumnName;
                cbxSetCategories.DisplayMember = this.applicationDatabaseDataSet.Set_Categories.Description_svColumn.ColumnName;
            }

            SubjectID = subjectID;
            // Only the date part is kept, so a time passed with the date does not reach Date.
            Date = date.Date;
            // SetDate raises DateChanged, which writes the same day back into Date.
            dateCalendar.SetDate(Date);

            loadedDate = date;

            // GetDataForSubjectDateOrStandard supplies the category rows whose tabs are opened for
            // this subject and date; the get-check below keeps a category that appears twice from
            // getting a second tab.
            ApplicationDatabaseDataSet.Categories_for_SubjectDataTable categoriesTable = new Categories_for_SubjectTableAdapter().GetDataForSubjectDateOrStandard(SubjectID, Date);
            foreach (ApplicationDatabaseDataSet.Categories_for_SubjectRow row in categoriesTable.Rows)
            {
                if (getTabForSequenceCategory(row.ID) == null)
                {
                    TabPage tabPage = addTabForSequenceCategory(row.ID);
                    // addTabForSequenceCategory always puts the editor as the page's first
                    // control, so Controls[0] is the editor.
                    UCDayDataEdit ucDayDataEdit = tabPage.Controls[0] as UCDayDataEdit;
                    // Loads the rows already stored for this subject, date and category into the
                    // new tab.
                    ucDayDataEdit.DayDataEditForCategory.LoadData(SubjectID, Date, row.ID);
                }
            }

            {
                // Same pass for set categories, using the set-category editor control.
                ApplicationDatabaseDataSet.Set_Categories_for_SubjectDataTable setCategoriesTable =
                    new Set_Categories_for_SubjectTableAdapter().GetDataForSubjectDateOrStandard(SubjectID, Date);
                foreach (ApplicationDatabaseDataSet.Set_Categories_for_SubjectRow row in setCategoriesTable.Rows)
                {
                    if (getTabForSetCategory(row.ID) == null)
                    {
                        TabPage tabPage = addTabForSetCategory(row.ID);
                        UCSetDayDataEdit ucSetDayDataEdit = tabPage.Controls[0] as UCSetDayDataEdit;
                        ucSetDayDataEdit.SetDayDataEditForCategory.LoadData(SubjectID, Date, row.ID);
                    }
                }

                // Tabs 0 and 1 are the designer's category and date pages, so index 2 is the first
                // added tab. When no tab was added, SelectTab throws and the exception is
                // swallowed, leaving the default tab shown.
                try
                {
                    tcMain.SelectTab(2);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Starts a new entry for today. loadedDate stays null, so saving deletes nothing under any
        /// other date.
        /// </summary>
        public FrmEnterDayData(int subjectID)
        {
            InitializeComponent();

            if (!Globalization.IsSwedishUICulture())
            {
                cbxCategories.DisplayMember = this.applicationDatabaseDataSet.Categories.DescriptionColumn.ColumnName;
                cbxSetCategories.DisplayMember = this.applicationDatabaseDataSet.Set_Categories.DescriptionColumn.ColumnName;
            }
            else
            {
                cbxCategories.DisplayMember = this.applicationDatabaseDataSet.Categories.Description_svColumn.ColumnName;
                cbxSetCategories.DisplayMember = this.applicationDatabaseDataSet.Set_Categories.Description_svColumn.ColumnName;
            }

            SubjectID = subjectID;
            Date = DateTime.Now.Date;
            dateCalendar.SetDate(Date);

            // The tabs are created empty; nothing is loaded from the database here.
            addStandardTabs();

            try
            {
                // Index 1 is the date page, so the user picks the day first; the catch keeps a
                // failed selection from stopping the form from opening.
                tcMain.SelectTab(1);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills the tables behind the two combo boxes; ClearBeforeFill is set in the designer, so
        /// refilling does not duplicate rows.
        /// </summary>
        private void frmEnterDayData_Load(object sender, EventArgs e)
        {
            // Set categories are filled first, then categories; neither fill relies on the other.
            this.set_CategoriesTableAdapter.Fill(this.applicationDatabaseDataSet.Set_Categories);
            this.categoriesTableAdapter.Fill(this.applicationDatabaseDataSet.Categories);
        }

        private void btnCreateCategoryPage_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when the list is empty or nothing is selected, and then the
            // click does nothing.
            if (cbxCategories.SelectedValue != null)
            {
                // The cast assumes the bound ID column holds an int.
                int categoryID = (int)cbxCategories.SelectedValue;
                TabPage categoryTabPage = getTabForSequenceCategory(categoryID);

                // Selecting a category that already has a tab only switches to that tab.
                if (categoryTabPage == null)
                {
                    categoryTabPage = addTabForSequenceCategory(categoryID);
                }

                tcMain.SelectTab(categoryTabPage);
            }
        }

        private void btnRemoveCategoryPage_Click(object sender, EventArgs e)
        {
            if (cbxCategories.SelectedValue != null)
            {
                int categoryID = (int)cbxCategories.SelectedValue;

                TabPage categoryTabPage = getTabForSequenceCategory(categoryID);
                // Clicking remove for a category with no tab does nothing.
                if (categoryTabPage != null)
                {
                    // The page is dropped together with the rows typed into it, and since the save
                    // re-inserts only from open tabs, that category's stored data for the day goes
                    // as well.
                    removeTabForSequenceCategory(categoryID);
                }
            }
        }

        private void btnCreateSetCategoryPage_Click(object sender, EventArgs e)
        {
            if (cbxSetCategories.SelectedValue != null)
            {
                int categoryID = (int)cbxSetCategories.SelectedValue;
                TabPage categoryTabPage = getTabForSetCategory(categoryID);

                if (categoryTabPage == null)
                {
                    categoryTabPage = addTabForSetCategory(categoryID);
                }

                tcMain.SelectTab(categoryTabPage);
            }
        }

        private void btnRemoveSetCategoryPage_Click(object sender, EventArgs e)
        {
            if (cbxSetCategories.SelectedValue != null)
            {
                int categoryID = (int)cbxSetCategories.SelectedValue;

                TabPage categoryTabPage = getTabForSetCategory(categoryID);
                if (categoryTabPage != null)
                {
                    removeTabForSetCategory(categoryID);
                }
            }
        }

        /// <summary>
        /// Handles the copy button of a sequence tab: the times of the valid rows in the first
        /// standard input category's tab are added as new rows to the tab whose button was pressed.
        /// </summary>
        private void DayDataEditor_CopyButtonPressed(object sender, EventArgs e)
        {
            UCDayDataEdit copyToUserControl = (UCDayDataEdit)sender;

            // copy times from the first standard tab if it exists and the current is not part of that tab
            int? standardInputCategoryID = (int?)new CategoriesTableAdapter().GetFirstStandardInputID();
            // No copy when there is no standard input category, or when the button belongs to that
            // category's own tab, which would copy its rows onto itself.
            if (standardInputCategoryID == null || copyToUserControl.DayDataEditForCategory.CategoryID == standardInputCategoryID.Value)
                return;

            TabPage firstStandardTabPage = getTabForSequenceCategory(standardInputCategoryID.Value);
            // Nothing is copied when the standard category has no open tab.
            if (firstStandardTabPage == null)
                return;

            UCDayDataEdit copyFromUserControl = (UCDayDataEdit)firstStandardTabPage.Controls[0];

            // Only the time is copied; codes and durations stay to be entered in the target tab.
            foreach (CodeEntry row in copyFromUserControl.DayDataEditForCategory.GetValidEntryRows())
            {
                copyToUserControl.DayDataEditForCategory.AddRowForTime(row.Time);
            }
        }

        /// <summary>
        /// Same copy for a set tab; the source is always a sequence tab, so no self-copy check is
        /// needed.
        /// </summary>
        private void SetDayDataEditor_CopyButtonPressed(object sender, EventArgs e)
        {
            UCSetDayDataEdit copyToUserControl = (UCSetDayDataEdit)sender;

            // copy times from the first standard tab if it exists
            int? standardInputCategoryID = (int?)new CategoriesTableAdapter().GetFirstStandardInputID();
            if (standardInputCategoryID == null)
                return;

            TabPage firstStandardTabPage = getTabForSequenceCategory(standardInputCategoryID.Value);
            if (firstStandardTabPage == null)
                return;

            UCDayDataEdit copyFromUserControl = (UCDayDataEdit)firstStandardTabPage.Controls[0];

            foreach (CodeEntry row in copyFromUserControl.DayDataEditForCategory.GetValidEntryRows())
            {
                copyToUserControl.SetDayDataEditForCategory.AddRowForTime(row.Time);
            }
        }

        /// <summary>
        /// Used only by the constructor without a date: creates a tab for each category returned
        /// for the subject and date without loading data into it.
        /// </summary>
        private void addStandardTabs()
        {
            ApplicationDatabaseDataSet.Categories_for_SubjectDataTable categoriesTable = new Categories_for_SubjectTableAdapter().GetDataForSubjectDateOrStandard(SubjectID, Date);
            foreach (ApplicationDatabaseDataSet.Categories_for_SubjectRow row in categoriesTable)
            {
                if (getTabForSequenceCategory(row.ID) == null)
                {
                    addTabForSequenceCategory(row.ID);
                }
            }

            {
                ApplicationDatabaseDataSet.Set_Categories_for_SubjectDataTable setCategoriesTable =
                    new Set_Categories_for_SubjectTableAdapter().GetDataForSubjectDateOrStandard(SubjectID, Date);
                foreach (ApplicationDatabaseDataSet.Set_Categories_for_SubjectRow row in setCategoriesTable)
                {
                    if (getTabForSetCategory(row.ID) == null)
                    {
                        addTabForSetCategory(row.ID);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the existing tab for the category if there is one, so repeated calls never
        /// create duplicate tabs.
        /// </summary>
        private TabPage addTabForSequenceCategory(int categoryID)
        {
            TabPage page = getTabForSequenceCategory(categoryID);

            if (page == null)
            {
                CategoriesTableAdapter tableAdapter = new CategoriesTableAdapter();

                // The tab title is the category's localized description from the database.
                string description = tableAdapter.GetLocalizedDescriptionForID(categoryID);
                page = new TabPage(description);

                UCDayDataEdit dayDataEditor = new UCDayDataEdit();
                dayDataEditor.DayDataEditForCategory.CategoryID = categoryID;
                // Every sequence editor shares one handler, which tells the tabs apart by the
                // sender.
                dayDataEditor.CopyButtonPressed += new EventHandler<EventArgs>(DayDataEditor_CopyButtonPressed);
                // copy times from the first standard
                dayDataEditor.CopyButtonText =  string.Format(UIResources.EnterDayData_CopyTimesButtonText,
                    tableAdapter.GetLocalizedDescriptionForID((int)tableAdapter.GetFirstStandardInputID()));
                // The editor must be the page's first control, because every lookup, validation
                // and save reads Controls[0].
                page.Controls.Add(dayDataEditor);
                dayDataEditor.Dock = DockStyle.Fill;

                tcMain.TabPages.Add(page);
            }

            return page;
        }

        /// <summary>
        /// Returns the first page whose first control is a UCDayDataEdit for the given category, or
        /// null. The designer pages hold group boxes and a label, so the 'as' cast yields null for
        /// them and they are skipped.
        /// </summary>
        private TabPage getTabForSequenceCategory(int categoryID)
        {
            foreach (TabPage page in tcMain.TabPages)
            {
                if (page.Controls.Count > 0)
                {
                    UCDayDataEdit ucDayDataEdit = page.Controls[0] as UCDayDataEdit;
                    if (ucDayDataEdit != null)
                    {
                        if (ucDayDataEdit.DayDataEditForCategory.CategoryID == categoryID)
                        {
                            return page;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Reads Controls[0] without a count check; the designer pages both have controls, so the
        /// index exists on each page present.
        /// </summary>
        private void removeTabForSequenceCategory(int categoryID)
        {
            foreach (TabPage page in tcMain.TabPages)
            {
                UCDayDataEdit ucDayDataEdit = page.Controls[0] as UCDayDataEdit;
                if (ucDayDataEdit != null)
                {
                    if (ucDayDataEdit.DayDataEditForCategory.CategoryID == categoryID)
                    {
                        tcMain.TabPages.Remove(page);
                    }
                }
            }

        }

        /// <summary>
        /// Works like addTabForSequenceCategory but with the set-category adapter for the title and
        /// a UCSetDayDataEdit editor; the sequence adapter is still needed for the copy button
        /// label.
        /// </summary>
        private TabPage addTabForSetCategory(int setCategoryID)
        {
            TabPage page = getTabForSetCategory(setCategoryID);

            if (page == null)
            {
                Set_CategoriesTableAdapter set_TableAdapter = new Set_CategoriesTableAdapter();
                CategoriesTableAdapter tableAdapter = new CategoriesTableAdapter();

                string description = set_TableAdapter.GetLocalizedDescriptionForID(setCategoryID);
                page = new TabPage(description);

                UCSetDayDataEdit setDayDataEditor = new UCSetDayDataEdit();
                setDayDataEditor.SetDayDataEditForCategory.CategoryID = setCategoryID;
                setDayDataEditor.CopyButtonPressed += new EventHandler<EventArgs>(SetDayDataEditor_CopyButtonPressed);
                // copy times from the first standard
                setDayDataEditor.CopyButtonText = string.Format(UIResources.EnterDayData_CopyTimesButtonText,
                    tableAdapter.GetLocalizedDescriptionForID((int)tableAdapter.GetFirstStandardInputID()));
                page.Controls.Add(setDayDataEditor);
                setDayDataEditor.Dock = DockStyle.Fill;

                tcMain.TabPages.Add(page);
            }

            return page;
        }

        /// <summary>
        /// Set-category counterpart of getTabForSequenceCategory; a sequence and a set category
        /// with the same ID do not clash because the editor type is checked first.
        /// </summary>
        private TabPage getTabForSetCategory(int setCategoryID)
        {
            foreach (TabPage page in tcMain.TabPages)
            {
                if (page.Controls.Count > 0)
                {
                    UCSetDayDataEdit ucSetDayDataEdit = page.Controls[0] as UCSetDayDataEdit;
                    if (ucSetDayDataEdit != null)
                    {
                        if (ucSetDayDataEdit.SetDayDataEditForCategory.CategoryID == setCategoryID)
                        {
                            return page;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Set-category counterpart of removeTabForSequenceCategory.
        /// </summary>
        private void removeTabForSetCategory(int setCategoryID)
        {
            foreach (TabPage page in tcMain.TabPages)
            {
                UCSetDayDataEdit ucSetDayDataEdit = page.Controls[0] as UCSetDayDataEdit;
                if (ucSetDayDataEdit != null)
                {
                    if (ucSetDayDataEdit.SetDayDataEditForCategory.CategoryID == setCategoryID)
                    {
                        tcMain.TabPages.Remove(page);
                    }
                }
            }
        }

        /// <summary>
        /// Validate, presave check, and save input data.
        /// </summary>
        private void frmEnterDayData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, or any close that is not OK, leaves the database untouched.
            if (this.DialogResult == DialogResult.OK)
            {
                // Closes from other reasons, such as a shutdown, skip validation and saving even
                // when DialogResult is OK.
                if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None)
                {
                        // validate input
                        if (!ValidateSequenceTabsInputWithErrorHighlight() || !ValidateSetTabsInputWithErrorHighlight())
                        {
                            // Cancelling the close keeps the dialog open on the tab the validator
                            // selected, so the user can correct the entry.
                            e.Cancel = true;
                            return;
                        }

                    // ask before replacing data already stored for the chosen date
                    if (!loadedDate.HasValue || loadedDate.Value != Date)
                    {
                        // Runs only for a new entry or after the date was changed; reopening the
                        // same day overwrites its own data without asking.
                        bool? containsDayData = new Day_DataTableAdapter().ContainsDataForSubjectAndDate(SubjectID, Date);
                        if (containsDayData.GetValueOrDefault() ||
                            new Set_Day_DataTableAdapter().ContainsDataForSubjectAndDate(SubjectID, Date).GetValueOrDefault())
                        {
                            // The default button is No, so pressing Enter keeps the data already
                            // stored.
                            if (MessageBox.Show(this, UIResources.EnterDayDataConflictExistingData_ReplaceQuery_Text,
                                UIResources.EnterDayDataConflictExistingData_ReplaceQuery_Caption, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                // The date page is shown so the user can pick another day.
                                tcMain.SelectTab(tpDate);
                                e.Cancel = true;
                                return;
                            }
                        }
                    }

                    Cursor cursor = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;

                    // Sequence data is written before set data; each method deletes its own
                    // table's rows for the subject at the old and new dates before inserting.
                    InsertOrUpdateSequenceInput();
                    InsertOrUpdateSetInput();

                    // Restores the cursor saved before the save.
                    this.Cursor = cursor;
                }
            }
        }

        /// <summary>
        /// Walks the sequence tabs in tab order and stops at the first row whose code is not valid
        /// for that tab's category, selecting that tab and showing an error. Returns true only when
        /// all rows on all tabs pass.
        /// </summary>
        private bool ValidateSequenceTabsInputWithErrorHighlight()
        {
            CodesTableAdapter tableAdapter = new CodesTableAdapter();

            foreach (TabPage page in tcMain.TabPages)
            {
                if (page.Controls.Count > 0)
                {
                    UCDayDataEdit ucDayDataEdit = page.Controls[0] as UCDayDataEdit;
                    if (ucDayDataEdit != null)
                    {
                        UCDayDataEditForCategory dayDataEditor = ucDayDataEdit.DayDataEditForCategory;

                        foreach (CodeEntry row in dayDataEditor.GetValidEntryRows())
                        {
                            bool? isValidCode = tableAdapter.IsValidCode(row.Code, dayDataEditor.CategoryID);
                            // A null result is treated as invalid too; with bool? false, !false is
                            // true, so the test catches both null and false.
                            if (isValidCode == null || !isValidCode == true)
                            {
                                tcMain.SelectTab(page);

                                MessageBox.Show(this, UIResources.DataGridView_CodeReferenceErrorMessage_Text,
                                    UIResources.DataGridView_CodeReferenceErrorMessage_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Set-tab counterpart that checks the whole code string of each row at once with
        /// IsValidCodes.
        /// </summary>
        private bool ValidateSetTabsInputWithErrorHighlight()
        {
            Set_CodesTableAdapter tableAdapter = new Set_CodesTableAdapter();

            foreach (TabPage page in tcMain.TabPages)
            {
                if (page.Controls.Count > 0)
                {
                    UCSetDayDataEdit ucSetDayDataEdit = page.Controls[0] as UCSetDayDataEdit;
                    if (ucSetDayDataEdit != null)
                    {
                        UCSetDayDataEditForCategory setDayDataEditor = ucSetDayDataEdit.SetDayDataEditForCategory;

                        foreach (SetCodesEntry row in setDayDataEditor.GetValidEntryRows())
                        {
                            if (!tableAdapter.IsValidCodes(row.Codes, setDayDataEditor.CategoryID))
                            {
                                tcMain.SelectTab(page);

                                MessageBox.Show(this, UIResources.DataGridView_CodesReferenceErrorMessage_Text,
                                    UIResources.DataGridView_CodesReferenceErrorMessage_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Replaces all sequence data for the subject and day with the rows now shown in the
        /// sequence tabs.
        /// </summary>
        private void InsertOrUpdateSequenceInput()
        {
            CodesTableAdapter codesAdapter = new CodesTableAdapter();
            Day_DataTableAdapter day_DataAdapter = new Day_DataTableAdapter();

            if (loadedDate != null)
            {
                // Deleting under the loaded date as well means that changing the date moves the
                // entries rather than leaving a copy behind.
                day_DataAdapter.DeleteDataForSubjectAndDate(SubjectID, loadedDate.Value);
            }

            day_DataAdapter.DeleteDataForSubjectAndDate(SubjectID, Date);

            foreach (TabPage page in tcMain.TabPages)
            {
                if (page.Controls.Count > 0)
                {
                    UCDayDataEdit ucDayDataEdit = page.Controls[0] as UCDayDataEdit;
                    if (ucDayDataEdit != null)
                    {
                        UCDayDataEditForCategory dayDataEditor = ucDayDataEdit.DayDataEditForCategory;
                        // Rows that are not valid are removed from the grid and are never saved.
                        dayDataEditor.ClearNonValidRows();

                        foreach (CodeEntry row in dayDataEditor.GetValidEntryRows())
                        {
                            // The code text is turned into its ID within the tab's category;
                            // validation has already checked that the code exists.
                            int codeID = (int)codesAdapter.GetIDForCode(row.Code, dayDataEditor.CategoryID);

                            // The start is the day plus only the row's time of day: a row time of
                            // 14:30 gives Date at 14:30 whatever date part the row's value
                            // carried.
                            day_DataAdapter.Insert(SubjectID, Date, codeID, Date + row.Time.TimeOfDay, row.Duration);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set-data counterpart of InsertOrUpdateSequenceInput; each row becomes one Set_Day_Data
        /// row plus one Set_Day_Data_Codes row per code character.
        /// </summary>
        private void InsertOrUpdateSetInput()
        {
            Set_Day_DataTableAdapter set_Day_DataAdapter = new Set_Day_DataTableAdapter();
            Set_Day_Data_CodesTableAdapter set_Day_Data_CodesAdapter = new Set_Day_Data_CodesTableAdapter();
            Set_CodesTableAdapter set_CodesAdapter = new Set_CodesTableAdapter();

            if (loadedDate.HasValue)
            {
                set_Day_DataAdapter.DeleteDataForSubjectAndDate(SubjectID, loadedDate.Value);
            }

            set_Day_DataAdapter.DeleteDataForSubjectAndDate(SubjectID, Date);

            foreach (TabPage page in tcMain.TabPages)
            {
                if (page.Controls.Count > 0)
                {
                    UCSetDayDataEdit ucSetDayDataEdit = page.Controls[0] as UCSetDayDataEdit;
                    if (ucSetDayDataEdit != null)
                    {
                        UCSetDayDataEditForCategory setDayDataEditor = ucSetDayDataEdit.SetDayDataEditForCategory;
                        setDayDataEditor.ClearNonValidRows();

                        foreach (SetCodesEntry row in setDayDataEditor.GetValidEntryRows())
                        {
                            // Built the same way as in the sequence save, so the insert and the ID
                            // lookup below use identical values.
                            DateTime startTime = Date + row.Time.TimeOfDay;

                            set_Day_DataAdapter.Insert(SubjectID, Date,
                                startTime, row.Duration, setDayDataEditor.CategoryID);
                            
                            // The new row's ID is read back by subject, date, category and start
                            // time so the code rows can refer to it.
                            int id = (int)set_Day_DataAdapter.GetIDForSubjectDateCategoryStartTime(SubjectID, Date,
                                setDayDataEditor.CategoryID, startTime);

                            // enumerate characters in codes list
                            foreach (char code in row.Codes)
                            {
                                // Each character is one code: a Codes value of "AB" inserts two
                                // link rows, for the IDs of "A" and "B" in this category.
                                set_Day_Data_CodesAdapter.Insert(id, (int)set_CodesAdapter.GetIDForCode(code.ToString(), setDayDataEditor.CategoryID));
                            }
                        }
                    }
                }
            }
        }

        private void dateCalendar_DateChanged(object sender, DateRangeEventArgs e)
        {
            // MaxSelectionCount is 1, so Start is the single chosen day. Tabs are not reloaded for
            // the new date; the shown rows are saved under it.
            Date = e.Start.Date;
        }

    }
}
