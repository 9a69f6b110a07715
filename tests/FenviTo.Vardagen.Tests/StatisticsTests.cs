/*
 * Fills two days of sequence and set data through the table adapters before each test, then opens
 * the main window. The tests read the tables that its day-tables and statistics views build, cell
 * by cell, through their private fields. They choose dates in the dates list and a detail level in
 * the tool strip, switch to statistics through the menu item, and print a view to a file. Dispose
 * closes the window after each test.
 */
using System;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters;
using Xunit;
using static FenviTo.Vardagen.Tests.Controls;

namespace FenviTo.Vardagen.Tests
{
    /// <summary>
    /// The day tables and statistics of the main window, on two stored days: Activities (category 1) with the
    /// codes 1 EAT, 2 meal (child of 1) and 3 breakfast (child of 2), and 16 sleep; Places (category 2); and
    /// Togetherness (set category 1).
    /// </summary>
    [Collection("Database")]
    public class StatisticsTests : IDisposable
    {
        /// <summary>
        /// Day1 is first in the dates list (index 0) and Day2 second, as the tests' selections
        /// show.
        /// </summary>
        private static readonly DateTime Day1 = new DateTime(2024, 3, 4), Day2 = new DateTime(2024, 3, 5);
        private readonly FrmMain form;

        public StatisticsTests()
        {
            new TestDatabase();
            TableAdapterBase.Scalar("INSERT INTO Groups (Name) VALUES (@p0)", "Groupe A");
            TableAdapterBase.Scalar("INSERT INTO Subjects ([Given Name], [Family Name], [Date of Birth], [Group ID]) VALUES (@p0, @p1, @p2, 1)", "Anna", "Berg", new DateTime(1980, 5, 4));
            CodesTableAdapter codes = new CodesTableAdapter();
            // Code 2's parent becomes code 1 and code 3's parent becomes code 2, making a
            // three-level chain that the detail level cuts. GetIDForCode takes the code first,
            // then the category.
            TableAdapterBase.Scalar("UPDATE Codes SET [Parent ID] = @p0 WHERE ID = @p1", codes.GetIDForCode(1, 1), codes.GetIDForCode(2, 1));
            TableAdapterBase.Scalar("UPDATE Codes SET [Parent ID] = @p0 WHERE ID = @p1", codes.GetIDForCode(2, 1), codes.GetIDForCode(3, 1));
            // Each tuple is day, category, code, start in hours and duration in minutes, so 8.2 is
            // 08:12 and 8.5 is 08:30.
            foreach (var (day, category, code, time, duration) in new[] {
                (Day1, 1, 16, 7.0, 60), (Day1, 1, 2, 8.0, 20), (Day1, 1, 3, 8.2, 10), (Day1, 1, 1, 12.0, 40), (Day1, 2, 1, 7.0, 90), (Day1, 2, 3, 8.5, 480),
                (Day2, 1, 16, 7.5, 30), (Day2, 1, 2, 8.0, 30), (Day2, 1, 1, 19.0, 60), (Day2, 2, 1, 7.5, 60) })
            {
                // Subject ID 1 refers to the subject inserted above.
                new Day_DataTableAdapter().Insert(1, day, codes.GetIDForCode(code, category).Value, day.AddHours(time), duration);
            }
            foreach (var (day, time, duration, letters) in new[] { (Day1, 7, 30, "ab"), (Day1, 12, 40, "a"), (Day2, 8, 20, "ba") })
            {
                new Set_Day_DataTableAdapter().Insert(1, day, day.AddHours(time), duration, 1);
                // The row's ID is looked up by subject, date, set category and start time. One
                // code row is then added per letter, so "ab" links codes a and b.
                int id = new Set_Day_DataTableAdapter().GetIDForSubjectDateCategoryStartTime(1, day, 1, day.AddHours(time)).Value;
                foreach (char letter in letters) { new Set_Day_Data_CodesTableAdapter().Insert(id, new Set_CodesTableAdapter().GetIDForCode(letter.ToString(), 1).Value); }
            }
            form = new FrmMain();
            form.Show();
            // Lets pending messages run so the window has loaded before a test reads it.
            Application.DoEvents();
        }

        /// <summary>
        /// xUnit calls Dispose after each test, closing that test's window.
        /// </summary>
        public void Dispose() { form.Close(); form.Dispose(); }

        /// <summary>Selects the dates in the dates list, as a user does with Ctrl+click.</summary>
        private void SelectDates(params int[] indices)
        {
            ListBox dates = Field<ListBox>(form, "lbxDates");
            // Clearing first makes the selection exactly the given indices; passing none leaves
            // nothing selected.
            dates.ClearSelected();
            foreach (int index in indices) { dates.SetSelected(index, true); }
        }

        /// <summary>The tables shown in the view's panel.</summary>
        private Control[] Tables(string view)
        {
            // The view is named by its field in the main window, and its tables are the controls
            // in its pnlMain panel.
            return Field<FlowLayoutPanel>(Field<UserControl>(form, view), "pnlMain").Controls.Cast<Control>().ToArray();
        }

        /// <summary>The category label and the rows of a table, each row as its cells joined by '|'.</summary>
        private static string[] Rows(Control table, string grid)
        {
            // Doubles show with two decimals and times as HH:mm, both culture-free, so rows
            // compare as fixed strings; an empty cell gives an empty string.
            return new[] { Field<Label>(table, "lblCategory").Text }.Concat(Field<DataGridView>(table, grid).Rows.Cast<DataGridViewRow>().Select(row => string.Join("|", row.Cells.Cast<DataGridViewCell>()
                .Select(cell => cell.Value is double ? ((double)cell.Value).ToString("0.00", CultureInfo.InvariantCulture) : cell.Value is DateTime ? ((DateTime)cell.Value).ToString("HH:mm") : Convert.ToString(cell.Value, CultureInfo.InvariantCulture))))).ToArray();
        }

        [Fact]
        public void DayTables_ShowOneListPerCategoryWithDataThatDay()
        {
            SelectDates(1);

            Control[] tables = Tables("ucDayDataTables");
            // Only Day2's Activities rows appear, each with time, code, duration and the code's
            // description.
            Assert.Equal(new[] { "Activities", "07:30|16|30|sleep", "08:00|2|30|meal", "19:00|1|60|EAT" }, Rows(tables[0], "dgwDayDataForCategory"));
            Assert.Equal(new[] { "Places and movements", "07:30|1|60|the home indoors" }, Rows(tables[1], "dgwDayDataForCategory"));
            Assert.Equal(new[] { "Togetherness", "3|08:00|20|ab|Alpha, Beta" }, Rows(tables[2], "dgwSetDayDataForSetGroup"));
            Assert.Equal(3, tables.Length);
            UserControl view = Field<UserControl>(form, "ucDayDataTables");
            // The header shows subject, group, selected date and detail level, which is unlimited
            // by default.
            Assert.Equal(new[] { "Anna Berg", "Groupe A", Day2.ToLongDateString(), "Illimité" },
                new[] { "lblSubject", "lblGroup", "lblDate", "lblDetailLevel" }.Select(name => Field<Label>(view, name).Text));
            // The lists, side by side, fill the height left under the header and the horizontal scroll bar.
            Assert.True(Field<FlowLayoutPanel>(view, "pnlMain").HorizontalScroll.Visible);
            Assert.False(Field<FlowLayoutPanel>(view, "pnlMain").VerticalScroll.Visible);
        }

        /// <summary>
        /// The columns are code, entries, share of entries, minutes, share of minutes, shortest,
        /// average and longest duration, days with the code, and share of days. With no dates or
        /// both dates selected, all data counts. Code 1 has 40 and 60 minutes: 2 entries, 100 of
        /// 250 minutes (40.00), average 50, on 2 of 2 days. Day1 alone has 4 entries and 130
        /// minutes, so code 1 gives 40 of 130, or 30.77. Set data counts letter combinations, with
        /// "ba" counted as "ab".
        /// </summary>
        [Theory]
        [InlineData(new int[0], "Tous",
            new[] { "1|2|28.57|100|40.00|40|50|60|2|100.00", "2|2|28.57|50|20.00|20|25|30|2|100.00", "3|1|14.29|10|4.00|10|10|10|1|50.00", "16|2|28.57|90|36.00|30|45|60|2|100.00", "Tous|7|100|250|100|||||" },
            new[] { "a|1|33.33|40|44.44|40|40|40|1|50.00", "ab|2|66.67|50|55.56|20|25|30|2|100.00", "Tous|3|100|90|100|||||" })]
        [InlineData(new[] { 0 }, null,
            new[] { "1|1|25.00|40|30.77|40|40|40|1|100.00", "2|1|25.00|20|15.38|20|20|20|1|100.00", "3|1|25.00|10|7.69|10|10|10|1|100.00", "16|1|25.00|60|46.15|60|60|60|1|100.00", "Tous|4|100|130|100|||||" },
            new[] { "a|1|50.00|40|57.14|40|40|40|1|100.00", "ab|1|50.00|30|42.86|30|30|30|1|100.00", "Tous|2|100|70|100|||||" })]
        [InlineData(new[] { 0, 1 }, "2 dates différentes",
            new[] { "1|2|28.57|100|40.00|40|50|60|2|100.00", "2|2|28.57|50|20.00|20|25|30|2|100.00", "3|1|14.29|10|4.00|10|10|10|1|50.00", "16|2|28.57|90|36.00|30|45|60|2|100.00", "Tous|7|100|250|100|||||" },
            new[] { "a|1|33.33|40|44.44|40|40|40|1|50.00", "ab|2|66.67|50|55.56|20|25|30|2|100.00", "Tous|3|100|90|100|||||" })]
        public void Statistics_CountCodesAndLetterCombinationsOverTheChosenDates(int[] dates, string dateText, string[] activities, string[] togetherness)
        {
            // Switches the main window to the statistics view before the dates are chosen.
            Field<ToolStripMenuItem>(form, "mnuStatistics").PerformClick();
            SelectDates(dates);

            Control[] tables = Tables("ucStatistics");
            Assert.Equal(new[] { "Activities" }.Concat(activities), Rows(tables[0], "dgwStatisticsForCategory"));
            // Index 2 because the Places table sits between the two.
            Assert.Equal(new[] { "Togetherness" }.Concat(togetherness), Rows(tables[2], "dgwStatisticsForSetCategory"));
            Assert.Equal(3, tables.Length);
            // With no date selected the label shows Tous, and with two dates it shows their count;
            // with one date it shows that date.
            Assert.Equal(dateText ?? Day1.ToLongDateString(), Field<Label>(Field<UserControl>(form, "ucStatistics"), "lblDate").Text);
        }

        [Fact]
        public void DetailLevel_LeavesOutDeeperCodesAndReloadsBothViews()
        {
            SelectDates(0);
            ToolStripComboBox detailLevel = Field<ToolStripComboBox>(form, "cbxDetailLevel");
            // Index 2 keeps two levels, so breakfast (code 3, at the third level) is left out of
            // the Day1 table.
            detailLevel.SelectedIndex = 2;
            Assert.Equal(new[] { "Activities", "07:00|16|60|sleep", "08:00|2|20|meal", "12:00|1|40|EAT" }, Rows(Tables("ucDayDataTables")[0], "dgwDayDataForCategory"));
            Assert.Equal("2", Field<Label>(Field<UserControl>(form, "ucDayDataTables"), "lblDetailLevel").Text);

            Field<ToolStripMenuItem>(form, "mnuStatistics").PerformClick();
            SelectDates();
            detailLevel.SelectedIndex = 1;
            // At level 1, codes 2 and 3 are left out rather than added to code 1. Code 1 still has
            // 100 minutes, now out of 190, which is 52.63.
            Assert.Equal(new[] { "Activities", "1|2|50.00|100|52.63|40|50|60|2|100.00", "16|2|50.00|90|47.37|30|45|60|2|100.00", "Tous|4|100|190|100|||||" },
                Rows(Tables("ucStatistics")[0], "dgwStatisticsForCategory"));
            Assert.Equal("1", Field<Label>(Field<UserControl>(form, "ucStatistics"), "lblDetailLevel").Text);

            detailLevel.SelectedIndex = 0;
            // Index 0 is unlimited again, giving four codes plus the Tous row.
            Assert.Equal(5, Field<DataGridView>(Tables("ucStatistics")[0], "dgwStatisticsForCategory").Rows.Count);
        }

        [Fact]
        public void Reloading_DisposesTheTablesOfTheLastLoad()
        {
            SelectDates(0);
            Control[] dayTables = Tables("ucDayDataTables");
            SelectDates(1);
            Field<ToolStripMenuItem>(form, "mnuStatistics").PerformClick();
            Control[] statistics = Tables("ucStatistics");
            // Each reload replaces the tables, and the ones from the earlier loads must be
            // disposed.
            SelectDates(0);

            Assert.All(dayTables.Concat(statistics), table => Assert.True(table.IsDisposed));
        }

        [Theory]
        [InlineData("ucDayDataTables", new[] { 0 })]
        [InlineData("ucStatistics", new int[0])]
        public void Print_PrintsEveryTableOfTheView(string view, int[] dates)
        {
            if (view == "ucStatistics") { Field<ToolStripMenuItem>(form, "mnuStatistics").PerformClick(); }
            SelectDates(dates);
            // A unique file name in the temporary folder.
            string file = Path.Combine(Path.GetTempPath(), "vardagen-print-" + Guid.NewGuid().ToString("N"));
            // What the main window passes on after the print dialog, printing to a file instead of the printer.
            PrintDocument document = new PrintDocument();
            document.PrinterSettings.PrintToFile = true;
            document.PrinterSettings.PrintFileName = file;

            object control = Field<UserControl>(form, view);
            // Print is found by reflection because the field is typed as UserControl.
            control.GetType().GetMethod("Print").Invoke(control, new object[] { document.PrinterSettings, document.DefaultPageSettings });

            // A non-empty file shows that something was printed.
            Assert.True(new FileInfo(file).Length > 0);
            File.Delete(file);
        }
    }
}
