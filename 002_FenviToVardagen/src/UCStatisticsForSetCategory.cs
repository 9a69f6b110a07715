/*
 * Shows per-code statistics for one subject and one set category in a read-only grid, either over
 * a caller-given list of dates or over every date recorded for the subject. Both LoadData
 * overloads clear the control, store the subject, dates and category, and show the category's
 * localized description. They then group each day-data row by its combined code string into a
 * SetCodeDataEntries accumulator, and DisplaySetCodeDataEntries writes one row per code plus a
 * bold summary row. Dates is kept because the percent-of-dates column divides by its count. Print
 * sends whatever the grid currently shows to the printer.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Printing;
using Printing.DataGridViewPrint.Tools;
using Printing.DataGridViewPrint;
using System.Data;

namespace FenviTo.Vardagen{
    public partial class UCStatisticsForSetCategory : UserControl{
        public int SubjectID { get; private set; }
        public IEnumerable<DateTime> Dates { get; private set; }
        public int SetCategoryID { get; private set; }
        /// <summary>
        /// False after ClearData, and set true only at the end of a LoadData call, once the grid
        /// has been filled.
        /// </summary>
        public bool DataLoaded { get; private set; }
        /// <summary>
        /// True when the caller's date list was used, false when all dates of the subject were
        /// used.
        /// </summary>
        public bool IsDateLimited { get; private set; }

        /// <summary>The summary row's bold font, made once and disposed with the control.</summary>
        private System.Drawing.Font summaryFont;

        public UCStatisticsForSetCategory(){
            InitializeComponent();

            // ClearData touches the label and grid, so it must run after InitializeComponent has
            // created them.
            ClearData();
        }

        /// <summary>This method is used to load data for an activity from a specific subject and subject group on a user selected interval of dates.</summary>
        /// <param name="SubjectID">Subject id</param>
        /// <param name="Dates">Date</param>
        /// <param name="SetCategoryID">Set category id</param>
        public void LoadData(int SubjectID, IEnumerable<DateTime> Dates, int SetCategoryID){
            ClearData();

            // A null list becomes an empty sequence, so the query loop does nothing, no code rows
            // are added and only the summary row appears.
            if (Dates == null) Dates = (from date in new List<DateTime>(1) select date).AsEnumerable();

            this.SubjectID = SubjectID;
            // Stores a copy, so the later Dates.Count() used for percentages is not affected by
            // changes to the caller's collection.
            this.Dates = (from date in new List<DateTime>(Dates) select date).AsEnumerable();
            this.SetCategoryID = SetCategoryID;

            IsDateLimited = true;

            //Get category data

            lblCategory.Text = new ApplicationDatabaseDataSetTableAdapters.Set_CategoriesTableAdapter().GetLocalizedDescriptionForID(SetCategoryID);

            //Get activity data

            Dictionary<string, SetCodeDataEntries> entries = new Dictionary<string, SetCodeDataEntries>();

            ApplicationDatabaseDataSetTableAdapters.Set_Day_Data_CodesTableAdapter codesAdapter = new ApplicationDatabaseDataSetTableAdapters.Set_Day_Data_CodesTableAdapter();
            ApplicationDatabaseDataSetTableAdapters.Set_Day_Data_for_Subject__Date_and_CategoryTableAdapter subjectDateCategoryAdapter = new ApplicationDatabaseDataSetTableAdapters.Set_Day_Data_for_Subject__Date_and_CategoryTableAdapter();

            foreach (DateTime date in Dates){
                ApplicationDatabaseDataSet._Set_Day_Data_for_Subject__Date_and_CategoryDataTable data = subjectDateCategoryAdapter.GetData(SubjectID, date, SetCategoryID);

                foreach (ApplicationDatabaseDataSet._Set_Day_Data_for_Subject__Date_and_CategoryRow dataRow in data){
                    // Rows with the same combined code string share one accumulator; that string
                    // is both the dictionary key and the displayed code.
                    string dataCode = codesAdapter.GetCombinedCodes(dataRow.Set_Day_Data_ID);
                
                    if (!entries.ContainsKey(dataCode)) entries.Add(dataCode, new SetCodeDataEntries());

                    entries[dataCode].AddEntry(date, dataRow.Duration);
                }
            }

            //Display data

            DisplaySetCodeDataEntries(entries);

            DataLoaded = true;
        }

        /// <summary>This method is used to load data for an activity from a specific subject and subject group on all possible dates.</summary>
        /// <param name="SubjectID">Subject id</param>
        /// <param name="SetCategoryID">Set category id</param>
        public void LoadData(int SubjectID, int SetCategoryID){
            ClearData();

            this.SubjectID = SubjectID;

            // The adapter query runs once here, but the Select is deferred, so each later
            // Dates.Count() walks the returned table again.
            Dates = new ApplicationDatabaseDataSetTableAdapters.Days_for_SubjectsTableAdapter().GetDataForSubject(SubjectID).Cast<ApplicationDatabaseDataSet.Days_for_SubjectsRow>().Select(row => row.Date);

            this.SetCategoryID = SetCategoryID;

            IsDateLimited = false;

            //Get category data

            lblCategory.Text = new ApplicationDatabaseDataSetTableAdapters.Set_CategoriesTableAdapter().GetLocalizedDescriptionForID(SetCategoryID);

            //Get activity data

            Dictionary<string, SetCodeDataEntries> entries = new Dictionary<string, SetCodeDataEntries>();

            ApplicationDatabaseDataSetTableAdapters.Set_Day_Data_CodesTableAdapter codesAdapter = new ApplicationDatabaseDataSetTableAdapters.Set_Day_Data_CodesTableAdapter();

            // A single query returns all rows for the subject and category, each carrying its own
            // date, instead of one query per date.
            ApplicationDatabaseDataSet.Set_Day_DataDataTable data = new ApplicationDatabaseDataSetTableAdapters.Set_Day_DataTableAdapter().GetDataForSubjectAndSetCategory(SubjectID, SetCategoryID);

            foreach (ApplicationDatabaseDataSet.Set_Day_DataRow dataRow in data){
                string dataCode = codesAdapter.GetCombinedCodes(dataRow.ID);
                
                if (!entries.ContainsKey(dataCode)) entries.Add(dataCode, new SetCodeDataEntries());

                entries[dataCode].AddEntry(dataRow.Date, dataRow.Duration);
            }

            //Display data

            DisplaySetCodeDataEntries(entries);

            // Like the date-limited overload, this one marks the data as loaded only after the grid
            // is filled.
            DataLoaded = true;
        }

        private void DisplaySetCodeDataEntries(Dictionary<string, SetCodeDataEntries> entries){
            //Clear DataGridView

            dgwStatisticsForSetCategory.Rows.Clear();

            //Get code keys

            List<string> codes = new List<string>(entries.Keys);
            // Rows appear in the default string sort order of their codes.
            codes.Sort();

            //Calculate occurence and time sums

            int occurenceSum = entries.Sum(entry => entry.Value.Occurences);
            // These sums are the denominators of the two percentage columns, e.g. codes occurring
            // 3 and 1 times show 75.00 and 25.00. The mean column uses integer division with half
            // rounded up: total 10 over 4 occurrences gives (10+2)/4 = 3, total 9 gives (9+2)/4 =
            // 2. Percent of dates is the code's distinct day count divided by the number of stored
            // dates.
            int timeSum = entries.Sum(entry => entry.Value.TotalDuration);

            //Fill data in DataGridView

            foreach (string code in codes) dgwStatisticsForSetCategory.Rows.Add(new object[]{ code, entries[code].Occurences, (double)entries[code].Occurences / (double)occurenceSum * 100.0, entries[code].TotalDuration, (double)entries[code].TotalDuration / (double)timeSum * 100.0, entries[code].MinDuration, (entries[code].TotalDuration + (entries[code].Occurences / 2)) / entries[code].Occurences, entries[code].MaxDuration, entries[code].DayCount, (double)entries[code].DayCount / (double)Dates.Count() * 100.0 });

            //Add summary row

            dgwStatisticsForSetCategory.Rows.Add(new object[]{ UIResources.DataGridView_Summary_AllCodes, occurenceSum, 100, timeSum, 100, null, null, null, null, null });
            // AllowUserToAddRows is false, so the last row is the summary row just added. The bold
            // font is built once from the grid's default font, reused on later loads and disposed
            // with the control.
            dgwStatisticsForSetCategory.Rows[dgwStatisticsForSetCategory.Rows.Count - 1].DefaultCellStyle.Font = summaryFont ?? (summaryFont = new System.Drawing.Font(dgwStatisticsForSetCategory.DefaultCellStyle.Font, System.Drawing.FontStyle.Bold));
        }

        /// <summary>This method is used to clear all statistics data and reset user controls.</summary>
        public void ClearData(){
            DataLoaded = false;

            lblCategory.Text = null;

            dgwStatisticsForSetCategory.Rows.Clear();
        }

        /// <summary>This method is used for printing purposes.</summary>
        /// <param name="printerSettings">Printer settings</param>
        /// <param name="pageSettings">Page settings</param>
        /// <param name="subjectTitle">Subject title</param>
        public void Print(PrinterSettings printerSettings, PageSettings pageSettings, string subjectTitle){
            // Uses the label's current text, so printing after ClearData gives an empty category
            // in the title.
            string title = string.Format(UIResources.PrintTableStatistics_SubjectGroupDateTitleSetCategory_Title, subjectTitle, lblCategory.Text);

            //Print

            PrintDocument printDocument = new PrintDocument();
            printDocument.DefaultPageSettings = pageSettings;
            printDocument.PrinterSettings = printerSettings;
            printDocument.DocumentName = title;
            // Prints the grid as currently displayed, headed by a title block whose color and font
            // come from the application settings.
            PrintingDataGridViewProvider.Create(printDocument, dgwStatisticsForSetCategory, true, false, false, new TitlePrintBlock(title, Properties.Settings.Default.Print_Table_Title_Color, Properties.Settings.Default.Print_Table_Title_Font), null, null);
            printDocument.Print();
        }

        /// <summary>
        /// Accumulates count, total, minimum, maximum and distinct dates for one code as AddEntry
        /// is called per data row.
        /// </summary>
        protected class SetCodeDataEntries{
            /// <summary>
            /// Maps each date to its number of entries; only the number of keys is read, through
            /// DayCount.
            /// </summary>
            protected IDictionary<DateTime, int> dateTable = new Dictionary<DateTime, int>();

            public int Occurences { get; private set; }
            public int TotalDuration { get; private set; }
            public int MinDuration { get; private set; }
            public int MaxDuration { get; private set; }
            public int DayCount { get { return dateTable.Count; } }

            public void AddEntry(DateTime date, int time){
                Occurences++;
                TotalDuration += time;

                // Minimum and maximum start at zero, so the first entry sets both; e.g. 30 then 10
                // gives min 10 and max 30, not min 0.
                if (time < MinDuration || Occurences == 1) MinDuration = time;
                if (time > MaxDuration || Occurences == 1) MaxDuration = time;
                // Two entries on the same date raise Occurences by two but DayCount by one.
                if (dateTable.ContainsKey(date)){ dateTable[date]++; }else{ dateTable[date] = 1; }
            }
        }
    }
}
