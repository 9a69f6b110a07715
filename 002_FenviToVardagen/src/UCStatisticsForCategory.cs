using FenviTo.Vardagen;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FenviTo.Vardagen {
	/// <summary>
	/// Implements a DataGridView to display the statistics for a subject, a collection of
	/// dates or a single day, for a specific evaluation category.
	/// </summary>
	public partial class UCStatisticsForCategory : UserControl {
		public UCStatisticsForCategory() {
			InitializeComponent();

			ClearData();

			// Any change of the detail level reloads the current data, so the table always matches
			// the selected level.
			DisplayDetailLevel.CurrentDetailLevelChanged += new EventHandler<DetailLevel.DetailLevelChangedEventArgs>(DisplayDetailLevel_CurrentDetailLevelChanged);
		}

		/// <summary>
		/// The subject whose data is currently loaded.
		/// </summary>
		public int SubjectID { get; private set; }

		/// <summary>
		/// The dates the currently loaded data covers.
		/// </summary>
		public IEnumerable<DateTime> Dates { get; private set; }

		/// <summary>
		/// The evaluation category whose data is currently loaded.
		/// </summary>
		public int CategoryID { get; private set; }

		/// <summary>
		/// Whether any data is currently loaded.
		/// </summary>
		public bool DataLoaded { get; private set; }

		/// <summary>
		/// Whether the currently loaded data is restricted to a set of dates.
		/// </summary>
		public bool IsDateLimited { get; private set; }

		/// <summary>
		/// Starts at Int32.MaxValue, so until it is lowered no row is filtered out by detail level.
		/// </summary>
		public readonly DetailLevel DisplayDetailLevel = new DetailLevel(Int32.MaxValue);

		/// <summary>
		/// The summary row's bold font, made once and disposed with the control.
		/// </summary>
		private Font summaryFont;

		/// <summary>
		/// Displays all data currently loaded (SubjecID, Dates and CategoryID), if any.
		/// </summary>
		private void DisplayDetailLevel_CurrentDetailLevelChanged(object sender, DetailLevel.DetailLevelChangedEventArgs e) {
			// Reloads only when something has been loaded, using whichever overload produced the
			// current data.
			if (DataLoaded) {
				if (IsDateLimited) { LoadData(SubjectID, Dates, CategoryID); }
				else { LoadData(SubjectID, CategoryID); }
			}
		}

		/// <summary>
		/// Loads data for the specified subject, categroy and restricted to a set of dates,
		/// and displays it.
		/// </summary>
		public void LoadData(int SubjectID, IEnumerable<DateTime> Dates, int CategoryID) {
			ClearData();

			// A null set of dates is treated as empty, which yields only the summary row.
			if (Dates == null) { Dates = new List<DateTime>(1); }

			this.SubjectID = SubjectID;
			// A private copy is kept so later changes to the caller's collection cannot alter what
			// a reload on detail level change will query.
			this.Dates = new List<DateTime>(Dates);
			this.CategoryID = CategoryID;

			IsDateLimited = true;
			// Set before display, so a reload triggered by a detail level change replays this
			// overload with the stored arguments.
			DataLoaded = true;

			lblCategory.Text = new ApplicationDatabaseDataSetTableAdapters.CategoriesTableAdapter().GetLocalizedDescriptionForID(CategoryID);

			Dictionary<int, CodeDataEntries> CodeDataEntries = new Dictionary<int, CodeDataEntries>();

			ApplicationDatabaseDataSetTableAdapters.Day_Data_for_Subject__Date_and_CategoryTableAdapter Day_Data_for_Subject__Date_and_Category_TableAdapter = new ApplicationDatabaseDataSetTableAdapters.Day_Data_for_Subject__Date_and_CategoryTableAdapter();
			foreach (DateTime Date in Dates) {
				ApplicationDatabaseDataSet._Day_Data_for_Subject__Date_and_CategoryDataTable Day_Data_for_Subject__Date_and_Category_DataTable = Day_Data_for_Subject__Date_and_Category_TableAdapter.GetData(SubjectID, Date, CategoryID);
				// Rows above the current detail level are removed before counting, so every total
				// reflects only what is displayed.
				ApplicationDatabaseDataSetTableAdapters.Day_Data_for_Subject__Date_and_CategoryTableAdapter.FilterToDetailLevel(Day_Data_for_Subject__Date_and_Category_DataTable, DisplayDetailLevel.CurrentDetailLevel);
				foreach (ApplicationDatabaseDataSet._Day_Data_for_Subject__Date_and_CategoryRow Day_Data_for_Subject__Date_and_Category_DataRow in Day_Data_for_Subject__Date_and_Category_DataTable) {
					// The dictionary is keyed by code. The first row seen for a code creates its
					// accumulator and later rows add to it.
					if (!CodeDataEntries.ContainsKey(Day_Data_for_Subject__Date_and_Category_DataRow.Code)) { CodeDataEntries.Add(Day_Data_for_Subject__Date_and_Category_DataRow.Code, new CodeDataEntries()); }
					CodeDataEntries[Day_Data_for_Subject__Date_and_Category_DataRow.Code].AddEntry(Date, Day_Data_for_Subject__Date_and_Category_DataRow.Duration);
				}
			}

			DisplayCodeDataEntries(CodeDataEntries);
		}

		/// <summary>
		/// Loads data for the specified subject and categroy, and displays it.
		/// </summary>
		public void LoadData(int SubjectID, int CategoryID) {
			ClearData();

			this.SubjectID = SubjectID;
			// Dates here is a deferred LINQ query over the fetched table. Dates.Count() in
			// DisplayCodeDataEntries re-enumerates it, and its value is the denominator for the
			// percent-of-dates column.
			this.Dates = (new ApplicationDatabaseDataSetTableAdapters.Days_for_SubjectsTableAdapter().GetDataForSubject(SubjectID)).Cast<ApplicationDatabaseDataSet.Days_for_SubjectsRow>().Select(row => row.Date);
			this.CategoryID = CategoryID;

			IsDateLimited = false;

			lblCategory.Text = new ApplicationDatabaseDataSetTableAdapters.CategoriesTableAdapter().GetLocalizedDescriptionForID(CategoryID);

			Dictionary<int, CodeDataEntries> CodeDataEntries = new Dictionary<int, CodeDataEntries>();

			ApplicationDatabaseDataSet.Day_Data_for_Subject_and_CategoryDataTable Day_Data_for_Subject_and_Category_DataTable = new ApplicationDatabaseDataSetTableAdapters.Day_Data_for_Subject_and_CategoryTableAdapter().GetData(SubjectID, CategoryID);
			ApplicationDatabaseDataSetTableAdapters.Day_Data_for_Subject_and_CategoryTableAdapter.FilterToDetailLevel(Day_Data_for_Subject_and_Category_DataTable, DisplayDetailLevel.CurrentDetailLevel);
			foreach (ApplicationDatabaseDataSet.Day_Data_for_Subject_and_CategoryRow Day_Data_for_Subject_and_Category_DataRow in Day_Data_for_Subject_and_Category_DataTable) {
				if (!CodeDataEntries.ContainsKey(Day_Data_for_Subject_and_Category_DataRow.Code)) { CodeDataEntries.Add(Day_Data_for_Subject_and_Category_DataRow.Code, new CodeDataEntries()); }
				CodeDataEntries[Day_Data_for_Subject_and_Category_DataRow.Code].AddEntry(Day_Data_for_Subject_and_Category_DataRow.Date, Day_Data_for_Subject_and_Category_DataRow.Duration);
			}

			DisplayCodeDataEntries(CodeDataEntries);

			// Unlike the date-limited overload, DataLoaded is set only after display, so a detail
			// level change raised during loading does not trigger a reload.
			DataLoaded = true;
		}

		/// <summary>
		/// Eumerates the CodeDataEntries that shall be diplayed on the DataGridView,
		/// eventually recalculating the percentage for the total.
		/// </summary>
		private void DisplayCodeDataEntries(Dictionary<int, CodeDataEntries> entries) {
			dgwStatisticsForCategory.Rows.Clear();

			List<int> CodeList = new List<int>(entries.Keys);
			CodeList.Sort();
			// Totals are summed over every code first so each row's percentages share the same
			// denominators. When no rows pass the filter both totals are zero, no code rows are
			// added and only the summary row appears.
			int allOccurences = entries.Sum(entry => entry.Value.Occurences);
			int allTotalTime = entries.Sum(entry => entry.Value.TotalDuration);

			foreach (int code in CodeList) {
				dgwStatisticsForCategory.Rows.Add(new object[] {
					code,
					entries[code].Occurences,
					(Double)entries[code].Occurences / (Double)allOccurences * 100.0,
					entries[code].TotalDuration,
					(Double)entries[code].TotalDuration / (Double)allTotalTime * 100.0,
					entries[code].MinDuration,
					(entries[code].TotalDuration + (entries[code].Occurences >> 1)) / entries[code].Occurences, // Add half of occurences before rounding
					entries[code].MaxDuration,
					entries[code].DayCount,
					(Double)entries[code].DayCount / (Double)Dates.Count() * 100.0});
			}
			// The summary row fills only the first five columns. Its percentages are fixed at 100
			// because each column's code rows are shares of these same totals.
			dgwStatisticsForCategory.Rows.Add(new object[] { UIResources.DataGridView_Summary_AllCodes, allOccurences, 100, allTotalTime, 100 });
			// The summary row is the last one added, so Count - 1 addresses it.
			dgwStatisticsForCategory.Rows[dgwStatisticsForCategory.Rows.Count-1].DefaultCellStyle.Font = summaryFont ?? (summaryFont = new Font(dgwStatisticsForCategory.DefaultCellStyle.Font, FontStyle.Bold));
		}

		/// <summary>
		/// Resets the user control's contents.
		/// </summary>
		public void ClearData() {
			DataLoaded = false;

			lblCategory.Text = null;
			dgwStatisticsForCategory.Rows.Clear();
		}

		/// <summary>
		/// Prints the current contents of the dgwStatisticsForCategory.
		/// </summary>
		public void Print(System.Drawing.Printing.PrinterSettings printerSettings, System.Drawing.Printing.PageSettings pageSettings, String subjectTitle) {
			string title = String.Format(UIResources.PrintTableStatistics_SubjectGroupDateTitleCategory_Title, subjectTitle, lblCategory.Text);

			System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument();
			printDocument.DefaultPageSettings = pageSettings;
			printDocument.PrinterSettings = printerSettings;
			printDocument.DocumentName = title;

			Printing.DataGridViewPrint.Tools.PrintingDataGridViewProvider.Create(printDocument, dgwStatisticsForCategory
					, true // Everything
					, false // Cut off long strings rather than wrapping (to shorter strings on another line)
					, false // Each X mm page width becomes one page (in some weird and definitely unwanted cases, false could be better)
					, new Printing.DataGridViewPrint.Tools.TitlePrintBlock(title, Properties.Settings.Default.Print_Table_Title_Color, Properties.Settings.Default.Print_Table_Title_Font)
					, null // No header
					, null // No footer
				);

			printDocument.Print();
		}

		/// <summary>
		/// The evaluation codes and their statistics.
		/// </summary>
		protected class CodeDataEntries {

			/// <summary>
			/// Returns how many occurences the code has.
			/// </summary>
			public int Occurences { get; private set; }

			/// <summary>
			/// Returns the total duration for the code.
			/// </summary>
			public int TotalDuration { get; private set; }

			/// <summary>
			/// Returns the duration of the shortest occurence for the procs code.
			/// </summary>
			public int MinDuration { get; private set; }

			/// <summary>
			/// Returns the duration of the longest occurence for the procs code.
			/// </summary>
			public int MaxDuration { get; private set; }

			/// <summary>
			/// How many distinct dates this code occurred at.
			/// </summary>
			public int DayCount { get { return dateTable.Count; } }

			/// <summary>
			/// Increments the counters for the specified code, and updates min and max duration.
			/// </summary>
			public void AddEntry(DateTime date, int time) {

				// Increment code occurence
				++Occurences;

				// Add time
				TotalDuration += time;

				// min/max
				if ((time < MinDuration) || (Occurences == 1)) { MinDuration = time; }
				// The first entry seeds both min and max, because their starting value of 0 would
				// otherwise win against any positive duration.
				if ((time > MaxDuration) || (Occurences == 1)) { MaxDuration = time; }

				// New date?
				if (dateTable.ContainsKey(date)) { ++dateTable[date]; }
				else { dateTable[date] = 1; }
			}

			/// <summary>
			/// Dictionary with one entry for every date this evalutation code occurred at,
			/// each entry indicating the number of times it occurred at the date is holds as
			/// key.
			/// </summary>
			protected IDictionary<DateTime, int> dateTable = new Dictionary<DateTime, int>();
		}
	}

}
