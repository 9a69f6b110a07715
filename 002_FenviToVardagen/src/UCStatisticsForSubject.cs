using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace FenviTo.Vardagen
{
  /// <summary>
  /// Shows the statistics of a subject
  /// </summary>
  public partial class UCStatisticsForSubject : UserControl
  {
    private const string STRING_FOR_NULL_VALUE = "-";
    public readonly DetailLevel DisplayDetailLevel = new DetailLevel(int.MaxValue);

    /// <summary>
    /// Gets the SubjectID
    /// </summary>
    public int SubjectID { get; private set; }

    /// <summary>
    /// Gets the date/s displayed; null, when no date was sent to LoadData (in this case all dates are included)
    /// </summary>
    public IEnumerable<DateTime> Dates { get; private set; }

    /// <summary>
    /// Returns true when data has already been loaded
    /// </summary>
    public
    bool DataLoaded { get; private set; }

    /// <summary>
    /// True when the statistics is limited to certain dates -- is true, when dates are sent to LoadData
    /// </summary>
    public bool IsDateLimited { get; private set; }

    /// <summary>
    /// Constructor. Initializes the class, but no data is loaded with this.
    /// </summary> 
    public UCStatisticsForSubject()
    {
      // This call is required by the Windows Form Designer.
      InitializeComponent();

      DisplayDetailLevel.CurrentDetailLevelChanged += DisplayDetailLevel_CurrentDetailLevelChanged;
      // The handler is called once by hand so the header label and any existing tables show the
      // starting level right away, not only after the first change.
      DisplayDetailLevel_CurrentDetailLevelChanged(DisplayDetailLevel, new DetailLevel.DetailLevelChangedEventArgs(DisplayDetailLevel.CurrentDetailLevel, DisplayDetailLevel.CurrentDetailLevel));
    }

    private void DisplayDetailLevel_CurrentDetailLevelChanged(object sender, DetailLevel.DetailLevelChangedEventArgs e)
    {
      DetailLevel dl = (DetailLevel)sender;
      this.lblDetailLevel.Text = dl.ToString();

      // Iterate through all our children:
      foreach (Control c in this.pnlMain.Controls)
      {
        // Only those of type UCStatisticsForCategory should be affected:
        if (c is UCStatisticsForCategory)
        {
          ((UCStatisticsForCategory)c).DisplayDetailLevel.CurrentDetailLevel = DisplayDetailLevel.CurrentDetailLevel;
        }
      }
    }

    /// <summary>
    /// Loads data for a certain subjectID and dates.
    /// </summary>
    /// <param name="SubjectID">SubjectID to show data for</param>
    /// <param name="Dates">Date/s to show data for</param>
    /// <remarks>To not load data for any specific date, use the sibling procedure LoadData(SubjectID) for that.</remarks>
    public void LoadData(int SubjectID, IEnumerable<DateTime> Dates)
    {
      if (Dates == null)
      {
        throw new ArgumentNullException("Dates", "Dates enumeration cannot be null");
      }

      // Clearing first removes all old tables, so a load that throws further on leaves the panel
      // empty and DataLoaded false.
      this.ClearData();
      this.SubjectID = SubjectID;
      this.Dates = Dates;
      // IsDateLimited and Dates are set before the tables are created because
      // CreateStatisticsForCategories reads this.Dates when limitToDates is true.
      this.IsDateLimited = true;

      // firstDate is only read when exactly one date was enumerated, so this starting value never
      // reaches the header.
      DateTime firstDate = DateTime.Now;
      int datesCount = 0;
      List<int> sequenceCategories = new List<int>();
      List<int> setCategories = new List<int>();

      // Dates is enumerated here and again by every category table, so it must give the same
      // sequence each time it is enumerated.
      foreach (DateTime currentDate in Dates)
      {
        datesCount++;
        if (datesCount == 1)
        {
          firstDate = currentDate;
        }

        ApplicationDatabaseDataSetTableAdapters.Categories_for_SubjectTableAdapter adapterSequenceCategories = new ApplicationDatabaseDataSetTableAdapters.Categories_for_SubjectTableAdapter();
        foreach (ApplicationDatabaseDataSet.Categories_for_SubjectRow row in adapterSequenceCategories.GetDataForSubjectAndDate(SubjectID, currentDate))
        {
          sequenceCategories.Add(row.ID);
        }

        ApplicationDatabaseDataSetTableAdapters.Set_Categories_for_SubjectTableAdapter adapterSetCategories = new ApplicationDatabaseDataSetTableAdapters.Set_Categories_for_SubjectTableAdapter();
        foreach (ApplicationDatabaseDataSet.Set_Categories_for_SubjectRow row in adapterSetCategories.GetDataForSubjectAndDate(SubjectID, currentDate))
        {
          setCategories.Add(row.ID);
        }
      }

      DataTable dtSubject = new ApplicationDatabaseDataSetTableAdapters.Subjects_Combined_Name_and_GroupTableAdapter().GetDataForSubjectID(SubjectID);
      {
        // Row 0 is read without a count check, so a subject ID that returns no rows makes this
        // line throw after the old data has already been cleared.
        ApplicationDatabaseDataSet.Subjects_Combined_Name_and_GroupRow row = dtSubject.Rows[0] as ApplicationDatabaseDataSet.Subjects_Combined_Name_and_GroupRow;
        this.lblSubject.Text = row.IsFullNameNull() ? STRING_FOR_NULL_VALUE : row.FullName;
        this.lblGroup.Text = row.IsGroupNameNull() ? STRING_FOR_NULL_VALUE : row.GroupName;
        // One date shows that date in long form, no dates show the null marker, and several dates
        // show the count, for example 3 dates gives the multiple-dates text formatted with 3.
        this.lblDate.Text = (datesCount == 1) ? firstDate.ToLongDateString() : (datesCount == 0) ? STRING_FOR_NULL_VALUE : string.Format(UIResources.MultipleDatesText, datesCount);
        this.lblDetailLevel.Text = DisplayDetailLevel.ToString();
        this.placeHeaderLabels();

        this.CreateStatisticsForCategories(SubjectID, sequenceCategories, setCategories, true);
        this.DataLoaded = true;
      }
    }

    /// <summary>
    /// Loads data for a certain subjectID
    /// </summary>
    /// <param name="SubjectID">SubjectID to show data for</param>
    public void LoadData(int SubjectID)
    {
      // Without dates, every category for the subject is loaded and the date label shows the
      // all-dates text.
      this.ClearData();
      this.SubjectID = SubjectID;
      this.Dates = null;
      this.IsDateLimited = false;

      List<int> sequenceCategories = new List<int>();
      ApplicationDatabaseDataSetTableAdapters.Categories_for_SubjectTableAdapter adapterSequenceCategories = new ApplicationDatabaseDataSetTableAdapters.Categories_for_SubjectTableAdapter();
      foreach (ApplicationDatabaseDataSet.Categories_for_SubjectRow row in adapterSequenceCategories.GetData(SubjectID))
      {
        sequenceCategories.Add(row.ID);
      }
      {
        List<int> setCategories = new List<int>();
        ApplicationDatabaseDataSetTableAdapters.Set_Categories_for_SubjectTableAdapter adapterSetCategories = new ApplicationDatabaseDataSetTableAdapters.Set_Categories_for_SubjectTableAdapter();
        foreach (ApplicationDatabaseDataSet.Set_Categories_for_SubjectRow row in adapterSetCategories.GetData(SubjectID))
        {
          setCategories.Add(row.ID);
        }
        {
          DataTable dtSubject = new ApplicationDatabaseDataSetTableAdapters.Subjects_Combined_Name_and_GroupTableAdapter().GetDataForSubjectID(SubjectID);
          ApplicationDatabaseDataSet.Subjects_Combined_Name_and_GroupRow row = dtSubject.Rows[0] as ApplicationDatabaseDataSet.Subjects_Combined_Name_and_GroupRow;
          this.lblSubject.Text = row.IsFullNameNull() ? STRING_FOR_NULL_VALUE : row.FullName;
          this.lblGroup.Text = row.IsGroupNameNull() ? STRING_FOR_NULL_VALUE : row.GroupName;
          this.lblDate.Text = UIResources.AllDatesText;
          this.lblDetailLevel.Text = DisplayDetailLevel.ToString();
          this.placeHeaderLabels();

          this.CreateStatisticsForCategories(SubjectID, sequenceCategories, setCategories, false);
          this.DataLoaded = true;
        }
      }
    }

    /// <summary>
    /// Actually serves the two public LoadData procedures. Not to be called directly since it contains neither sanity checks nor clearing of previous data.
    /// </summary>
    /// <param name="SubjectID">Subject ID to which we load data</param>
    /// <param name="sequenceCategories">Sequence categories we load (can be null)</param>
    /// <param name="setCategories">Set categories we load (can be null)</param>
    /// <param name="limitToDates">If true, the Dates property is used to further limits the set of data to load</param>
    private void CreateStatisticsForCategories(int SubjectID, List<int> sequenceCategories, List<int> setCategories, bool limitToDates)
    {
      // Null lists are treated as empty, which gives a header with no tables.
      if (sequenceCategories == null)
      { sequenceCategories = new List<int>(); }

      if (setCategories == null)
      { setCategories = new List<int>(); }

      // To get rid of duplicates:
      sequenceCategories.Sort();
      // Sorting puts equal IDs next to each other, so comparing with the previous entry is enough
      // to create one table per distinct category. A category found on several dates is added once
      // per date to the list, for example 4, 7, 4, which becomes 4, 4, 7 and yields two tables.
      for (int i = 0; i < sequenceCategories.Count; i++)
      {
        if ((i == 0) || (sequenceCategories[i]) != sequenceCategories[i - 1])
        {
          UCStatisticsForCategory newCategoryStatistics = new UCStatisticsForCategory();
          // The level is copied before LoadData so the new table is loaded with the panel's
          // current level; later changes reach it through the level-changed handler.
          newCategoryStatistics.DisplayDetailLevel.CurrentDetailLevel = DisplayDetailLevel.CurrentDetailLevel;
          if (limitToDates)
          {
            newCategoryStatistics.LoadData(SubjectID, this.Dates, sequenceCategories[i]);
          }
          else
          {
            newCategoryStatistics.LoadData(SubjectID, sequenceCategories[i]);
          }
          // Each table fills the height left under the header. Tables added later get the same
          // value again in the Resize handler, so the two formulas have to stay equal.
          newCategoryStatistics.Height = Height - this.pnlHeader.Height - this.pnlMain.Margin.Top - this.pnlMain.Margin.Bottom;
          this.pnlMain.Controls.Add(newCategoryStatistics);
        }
      }

      // To get rid of duplicates:
      setCategories.Sort();
      // Set categories are de-duplicated the same way as sequence categories, by sorting and
      // skipping an ID equal to its predecessor.
      for (int i = 0; i < setCategories.Count; i++)
      {
        if ((i == 0) || (setCategories[i]) != setCategories[i - 1])
        {
          UCStatisticsForSetCategory newCategoryStatistics = new UCStatisticsForSetCategory();
          if (limitToDates)
          {
            newCategoryStatistics.LoadData(SubjectID, this.Dates, setCategories[i]);
          }
          else
          {
            newCategoryStatistics.LoadData(SubjectID, setCategories[i]);
          }
          newCategoryStatistics.Height = Height - this.pnlHeader.Height - this.pnlMain.Margin.Top - this.pnlMain.Margin.Bottom;
          this.pnlMain.Controls.Add(newCategoryStatistics);
        }
      }
    }

    /// <summary>
    /// Clears all data in this control
    /// </summary>
    public void ClearData()
    {
      // Removing from the end keeps the remaining indices valid while the collection shrinks.
      for (int i = this.pnlMain.Controls.Count - 1; i >= 0; i--)
      {
        Control c = this.pnlMain.Controls[i];
        this.pnlMain.Controls.RemoveAt(i);
        c.Dispose();
      }
      this.lblSubject.Text = STRING_FOR_NULL_VALUE;
      this.lblGroup.Text = STRING_FOR_NULL_VALUE;
      this.lblDate.Text = STRING_FOR_NULL_VALUE;
      this.placeHeaderLabels();
      this.DataLoaded = false;
    }

    /// <summary>
    /// The header labels are laid out as one row, each one starting after the right edge and
    /// margins of the one before it, so this must run again whenever the width of a label's text
    /// changes.
    /// </summary>
    private void placeHeaderLabels()
    {
      this.lblSubject.Left = this.lblSubjectHeader.Right + this.lblSubjectHeader.Margin.Right + this.lblSubject.Margin.Left;
      this.lblGroupHeader.Left = this.lblSubject.Right + this.lblSubject.Margin.Right + this.lblGroupHeader.Margin.Left;
      this.lblGroup.Left = this.lblGroupHeader.Right + this.lblGroupHeader.Margin.Right + this.lblGroupHeader.Margin.Left;
      this.lblDateHeader.Left = this.lblGroup.Right + this.lblGroup.Margin.Right + this.lblDateHeader.Margin.Left;
      this.lblDate.Left = this.lblDateHeader.Right + this.lblDateHeader.Margin.Right + this.lblDate.Margin.Left;
      this.lblDetailLevelHeader.Left = this.lblDate.Right + this.lblDate.Margin.Right + this.lblDate.Margin.Left;
      this.lblDetailLevel.Left = this.lblDetailLevelHeader.Right + this.lblDetailLevelHeader.Margin.Right + this.lblDetailLevelHeader.Margin.Left;
    }

    private void UCStatisticsForSubject_Resize(object sender, EventArgs e)
    {
      // Correct the height of all panels of statistics categories within:
      foreach (Control c in this.pnlMain.Controls)
      {
        // Every child of pnlMain is resized, whichever type it is.
        c.Height = Height - this.pnlHeader.Height - this.pnlMain.Margin.Top - this.pnlMain.Margin.Bottom;
      }
    }

    /// <summary>
    /// Prints all data, shows the printer dialog or the preview, depending on the arguments sent
    /// </summary>
    /// <param name="printerSettings">Contains the printer settings entered earlier</param>
    /// <param name="pageSettings">Contains the page settings entered earlier</param>
    public void Print(PrinterSettings printerSettings, PageSettings pageSettings)
    {
      // Printing before any load, or after ClearData, is rejected.
      if (!this.DataLoaded)
      {
        throw new InvalidOperationException("No data loaded");
      }

      // The title is built from the header labels as they are shown, so a missing name, group or
      // date appears as the null marker.
      string title = String.Format(UIResources.PrintTableStatistics_SubjectGroupDate_Title, this.lblSubject.Text, this.lblGroup.Text, this.lblDate.Text);

      // Tables print in the order they were added: all sequence categories by ascending ID, then
      // all set categories.
      foreach (Control c in this.pnlMain.Controls)
      {

        if (c is UCStatisticsForCategory)
        {
          ((UCStatisticsForCategory)c).Print(printerSettings, pageSettings, title);
        }
        if (c is UCStatisticsForSetCategory)
        {
          ((UCStatisticsForSetCategory)c).Print(printerSettings, pageSettings, title);
        }
      }
    }
  }
}
