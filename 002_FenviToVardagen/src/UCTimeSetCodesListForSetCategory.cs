/*
 * Shows a read-only grid of day-data entries for one subject, date and set category, giving each
 * entry's time, duration, combined codes and descriptions, and can print that grid. LoadData keeps
 * the three keys, puts the category's localized description in the header label, fills the dataset
 * table, then copies each row into the grid by hand with per-entry lookups. ClearData empties the
 * label, the table and the grid. Print takes its title from the label text, so it reflects the
 * last load.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenviTo.Vardagen
{
    public partial class UCTimeSetCodesListForSetCategory : UserControl
    {
        public int SubjectID { get; private set; }
        public DateTime Date { get; private set; }
        public int SetCategoryID { get; private set; }
        public bool DataLoaded { get; private set; }

        public bool ReadOnly
        {
            get
            {
                return dgwSetDayDataForSetGroup.ReadOnly;
            }
            set
            {
                // The grid starts read-only. Turning it off also lets users add and delete rows,
                // and turning it on stops both; setting the current value changes nothing.
                if (value != dgwSetDayDataForSetGroup.ReadOnly)
                {
                    dgwSetDayDataForSetGroup.ReadOnly = value;
                    dgwSetDayDataForSetGroup.AllowUserToAddRows = !dgwSetDayDataForSetGroup.ReadOnly;
                    dgwSetDayDataForSetGroup.AllowUserToDeleteRows = !dgwSetDayDataForSetGroup.ReadOnly;
                }
            }
        }

        public UCTimeSetCodesListForSetCategory()
        {
            InitializeComponent();

            // The control starts empty, with DataLoaded false, until LoadData runs.
            ClearData();
        }

        public void LoadData(int SubjectID, DateTime Date, int SetCategoryID)
        {
            this.SubjectID = SubjectID;
            this.Date = Date;
            this.SetCategoryID = SetCategoryID;

            ApplicationDatabaseDataSetTableAdapters.Set_CategoriesTableAdapter dtaSetCategories = new ApplicationDatabaseDataSetTableAdapters.Set_CategoriesTableAdapter();
            lblCategory.Text = dtaSetCategories.GetLocalizedDescriptionForID(SetCategoryID);

            // The designer sets ClearBeforeFill on this adapter, so the table holds only rows for
            // these three keys.
            set_Day_Data_for_Subject__Date_and_CategoryTableAdapter.Fill(applicationDatabaseDataSet._Set_Day_Data_for_Subject__Date_and_Category, SubjectID, Date, SetCategoryID);

            ApplicationDatabaseDataSetTableAdapters.Set_Day_Data_CodesTableAdapter dtaSetDayDataCodes = new ApplicationDatabaseDataSetTableAdapters.Set_Day_Data_CodesTableAdapter();

            foreach (ApplicationDatabaseDataSet._Set_Day_Data_for_Subject__Date_and_CategoryRow row in applicationDatabaseDataSet._Set_Day_Data_for_Subject__Date_and_Category)
            {
                // Values go in the grid's column order: ID, time, duration, codes, description.
                // Each entry costs two more queries, so 10 entries make 20 lookups.
                dgwSetDayDataForSetGroup.Rows.Add(row.Set_Day_Data_ID, row.Time, row.Duration, dtaSetDayDataCodes.GetCombinedCodes(row.Set_Day_Data_ID), dtaSetDayDataCodes.GetLocalizedCombinedDescriptions(row.Set_Day_Data_ID));
            }

            DataLoaded = true;
        }

        public void ClearData()
        {
            lblCategory.Text = "";

            applicationDatabaseDataSet._Set_Day_Data_for_Subject__Date_and_Category.Clear();
            dgwSetDayDataForSetGroup.Rows.Clear();

            DataLoaded = false;
        }

        public void Print(System.Drawing.Printing.PrinterSettings printerSettings, System.Drawing.Printing.PageSettings pageSettings, string subjectTitle)
        {
            // Before LoadData, or after ClearData, the category part of the title is empty.
            string title = string.Format(UIResources.PrintTableCategory_SubjectGroupDateTitleCategory_Title, subjectTitle, lblCategory.Text);
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            pd.DefaultPageSettings = pageSettings;
            pd.PrinterSettings = printerSettings;
            pd.DocumentName = title;

            Printing.DataGridViewPrint.Tools.PrintingDataGridViewProvider.Create(pd, dgwSetDayDataForSetGroup,
                true, false, false, new Printing.DataGridViewPrint.Tools.TitlePrintBlock(title, Properties.Settings.Default.Print_Table_Title_Color, Properties.Settings.Default.Print_Table_Title_Font), null, null);
            pd.Print();
        }
    }
}
