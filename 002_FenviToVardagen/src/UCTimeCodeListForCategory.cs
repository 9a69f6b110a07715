/*
 * Lists one subject's day data for one category in a read-only grid, limited to a detail level,
 * and prints that grid. LoadData keeps its arguments, so a change of the detail level can load the
 * same day again; before the first LoadData, a level change does nothing. Print sends the grid, as
 * it was last loaded, to the printer, titled with the subject title and the category label.
 */
using System;
using System.Windows.Forms;
using FenviTo.Common;

namespace FenviTo.Vardagen
{
    public partial class UCTimeCodeListForCategory : UserControl
    {
        /// <summary>
        /// The arguments of the last LoadData, kept for the reload on a detail level change.
        /// </summary>
        private int subjectID;
        private DateTime date;
        private int categoryID;
        private bool dataLoaded;

        /// <summary>
        /// Starts at int.MaxValue, so until it is lowered every code is listed.
        /// </summary>
        public readonly DetailLevel DisplayDetailLevel = new DetailLevel(int.MaxValue);

        public UCTimeCodeListForCategory()
        {
            InitializeComponent();

            // A change of the detail level reloads the loaded day, so the list matches the level.
            DisplayDetailLevel.CurrentDetailLevelChanged += new EventHandler<DetailLevel.DetailLevelChangedEventArgs>(DisplayDetailLevel_CurrentDetailLevelChanged);
        }

        private void DisplayDetailLevel_CurrentDetailLevelChanged(object sender, DetailLevel.DetailLevelChangedEventArgs e)
        {
            // Until the first LoadData there is no day to reload, so the change is ignored.
            if (dataLoaded) { LoadData(subjectID, date, categoryID); }
        }

        public void LoadData(int SubjectID, DateTime Date, int CategoryID)
        {
            subjectID = SubjectID;
            date = Date;
            categoryID = CategoryID;

            // This label text is also the category part of the print title.
            lblCategory.Text = new ApplicationDatabaseDataSetTableAdapters.CategoriesTableAdapter().GetLocalizedDescriptionForID(CategoryID);

            // Codes deeper than the detail level are removed before the rows are listed.
            ApplicationDatabaseDataSet._Day_Data_for_Subject__Date_and_CategoryDataTable table = new ApplicationDatabaseDataSetTableAdapters.Day_Data_for_Subject__Date_and_CategoryTableAdapter().GetData(SubjectID, Date, CategoryID);
            ApplicationDatabaseDataSetTableAdapters.Day_Data_for_Subject__Date_and_CategoryTableAdapter.FilterToDetailLevel(table, DisplayDetailLevel.CurrentDetailLevel);

            // Cleared first, so a reload replaces the old rows instead of adding to them.
            dgwDayDataForCategory.Rows.Clear();
            foreach (ApplicationDatabaseDataSet._Day_Data_for_Subject__Date_and_CategoryRow row in table)
            {
                // The description column shows the Swedish text under a Swedish UI culture and the
                // other text otherwise.
                dgwDayDataForCategory.Rows.Add(row.Time, row.Code, row.Duration, Globalization.IsSwedishUICulture() ? row.Description_sv : row.Description);
            }

            dataLoaded = true;
        }

        public void Print(System.Drawing.Printing.PrinterSettings printerSettings, System.Drawing.Printing.PageSettings pageSettings, string subjectTitle)
        {
            string title = string.Format(UIResources.PrintTableCategory_SubjectGroupDateTitleCategory_Title, subjectTitle, lblCategory.Text);
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            pd.DefaultPageSettings = pageSettings;
            pd.PrinterSettings = printerSettings;
            pd.DocumentName = title;

            // Prints every row, cuts long texts off instead of wrapping them, and puts columns
            // wider than the page on pages of their own; only the first page of each column band
            // carries the title, with no header or footer.
            Printing.DataGridViewPrint.Tools.PrintingDataGridViewProvider.Create(pd, dgwDayDataForCategory,
                true, false, false, new Printing.DataGridViewPrint.Tools.TitlePrintBlock(title, Properties.Settings.Default.Print_Table_Title_Color, Properties.Settings.Default.Print_Table_Title_Font), null, null);
            pd.Print();
        }
    }
}
