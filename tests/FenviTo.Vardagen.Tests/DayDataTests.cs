/*
 * Drives the day-data entry form the way a user does, through reflection, synthesized mouse events
 * and text typed into the grid's editing control. It then checks what the table adapters read back
 * from the database and what a reopened form shows. The constructor gives each test a fresh test
 * database with one subject. EnterDay fills two sequence categories and one set category, then
 * closes with OK. Stored and Rows flatten database rows and grid rows into strings such as
 * "08:30|3|225", so a whole day compares in one assertion. Message boxes the form raises are
 * answered by a timer that polls the open forms.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters;
using Xunit;
using static FenviTo.Vardagen.Tests.Controls;

namespace FenviTo.Vardagen.Tests
{
    /// <summary>
    /// xUnit does not run test classes of the same collection in parallel, so tests that share the
    /// database run one at a time.
    /// </summary>
    [Collection("Database")]
    public class DayDataTests
    {
        /// <summary>
        /// A fixed date, which the Entered string spells out as 2024-03-05.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 3, 5);
        private readonly int subjectID;

        /// <summary>
        /// xUnit creates a new instance for every test, so every test starts from a new
        /// TestDatabase with one inserted subject.
        /// </summary>
        public DayDataTests()
        {
            new TestDatabase();
            TableAdapterBase.Scalar("INSERT INTO Subjects ([Given Name], [Family Name], [Date of Birth]) VALUES ('Anna', 'Berg', @p0)", new DateTime(1950, 1, 1));
            // The subject just inserted has the largest ID, and NewDay and Stored use it.
            subjectID = Convert.ToInt32(TableAdapterBase.Scalar("SELECT MAX(ID) FROM Subjects"));
        }

        /// <summary>
        /// Runs a non-public event handler directly, with the object as sender and EventArgs.Empty,
        /// instead of clicking its button.
        /// </summary>
        private static void Call(object o, string name)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { o, EventArgs.Empty });
        }

        /// <summary>
        /// Finds the tab by its displayed text, and Single requires exactly one page to match. It
        /// then selects the tab, as a click on it would.
        /// </summary>
        private static TabPage Tab(FrmEnterDayData form, string text)
        {
            TabControl tabs = Field<TabControl>(form, "tcMain");
            TabPage page = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == text);
            tabs.SelectTab(page);
            return page;
        }

        private static DataGridView Grid(TabPage page)
        {
            // Sequence categories get a UCDayDataEdit as the page's first control, and set
            // categories get a UCSetDayDataEdit. Both wrap an inner editor whose grid field is
            // named dgwTimeCodes.
            Control editor = page.Controls[0] is UCDayDataEdit edit ? (Control)edit.DayDataEditForCategory : ((UCSetDayDataEdit)page.Controls[0]).SetDayDataEditForCategory;
            return Field<DataGridView>(editor, "dgwTimeCodes");
        }

        /// <summary>Clicks a cell of the grid, as the mouse does.</summary>
        private static void Click(DataGridView grid, int column, int row)
        {
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            // A point two pixels inside the cell's top-left corner, so the grid's own hit test
            // lands in this cell.
            MouseEventArgs args = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0);
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
            {
                // Calling the protected mouse handlers makes the grid change its current cell and
                // end any edit, as a real click does.
                typeof(DataGridView).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { args });
            }
        }

        /// <summary>Clicks into the grid's new row, types the values into its cells, then clicks the next new row.</summary>
        private static void TypeRow(DataGridView grid, params string[] values)
        {
            // Kept because NewRowIndex moves down once typing into the new row makes the grid add
            // another one.
            int row = grid.NewRowIndex;
            Click(grid, 1, row);
            for (int i = 0; i < values.Length; i++)
            {
                // Each cell is clicked and put into edit mode, and its text is set in the editing
                // control. The value is committed when a later click leaves the cell.
                Click(grid, i, row);
                grid.BeginEdit(true);
                grid.EditingControl.Text = values[i];
            }
            // Clicking the row that is now the new row leaves the typed row, so its last cell is
            // committed and the form can check the row. A row the form refuses keeps the current
            // cell, as the last test checks.
            Click(grid, 0, grid.NewRowIndex);
        }

        private static string Rows(DataGridView grid)
        {
            // Takes only the first three cells (time, code and duration) of each row other than
            // the new row. Times show as HH:mm and empty cells as empty strings, for example
            // "08:30|3|225 12:15|5|705".
            return string.Join(" ", grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Take(3).Select(c => c.Value is DateTime t ? t.ToString("HH:mm") : Convert.ToString(c.Value)))));
        }

        /// <summary>Answers the next message box with the given button and returns its text when read.</summary>
        private static Func<string> AnswerMessageBox(DialogResult answer)
        {
            string text = null;
            // A Windows Forms timer ticks on the UI thread, so it still fires while the code under
            // test waits for the message box to close.
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                // Until such a form is open, each tick does nothing.
                if (box == null) return;
                // Disposing the timer at the first box found means only the next box is answered;
                // a later box needs another call.
                timer.Dispose();
                text = box.Text;
                // Setting DialogResult closes a form shown modally and hands that result back to
                // the code that showed it.
                box.DialogResult = answer;
            };
            timer.Start();
            // Read after the box has been answered; null means no box appeared.
            return () => text;
        }

        /// <summary>
        /// A form made with only the subject ID starts a new entry. The calendar is set after Show,
        /// on the visible form.
        /// </summary>
        private FrmEnterDayData NewDay(DateTime date)
        {
            FrmEnterDayData form = new FrmEnterDayData(subjectID);
            form.Show();
            Field<MonthCalendar>(form, "dateCalendar").SetDate(date);
            return form;
        }

        /// <summary>
        /// The form may refuse to close, after a question or an error. DoEvents runs pending
        /// messages, and a form that is still visible means the close was cancelled.
        /// </summary>
        private static bool CloseWithOK(FrmEnterDayData form)
        {
            form.DialogResult = DialogResult.OK;
            form.Close();
            Application.DoEvents();
            return form.IsDisposed || !form.Visible;
        }

        private string Stored(DateTime date)
        {
            // Lists the sequence rows of categories 1 and 2 with full date and time, then, after "
            // / ", the set rows of set category 1 with their combined codes. A day with no data
            // gives " / ".
            string sequence = string.Join(" ", new[] { 1, 2 }.SelectMany(c => new Day_Data_for_Subject__Date_and_CategoryTableAdapter().GetData(subjectID, date, c))
                .Select(r => r.Time.ToString("yyyy-MM-dd HH:mm") + "|" + r.Code + "|" + r.Duration));
            string set = string.Join(" ", new Set_Day_Data_for_Subject__Date_and_CategoryTableAdapter().GetData(subjectID, date, 1)
                .Select(r => r.Time.ToString("HH:mm") + "|" + new Set_Day_Data_CodesTableAdapter().GetCombinedCodes(r.Set_Day_Data_ID) + "|" + r.Duration));
            return sequence + " / " + set;
        }

        private void EnterDay(DateTime date)
        {
            FrmEnterDayData form = NewDay(date);
            // Times are typed without a colon; "830" is stored as 08:30.
            TypeRow(Grid(Tab(form, "Activities")), "830", "3");
            TypeRow(Grid(Tab(form, "Activities")), "1215", "5");
            Tab(form, "Catégories");
            // Category 2 has no tab until its page is created from the Catégories tab; the new tab
            // is then found by its text.
            Field<ComboBox>(form, "cbxCategories").SelectedValue = 2;
            Call(form, "btnCreateCategoryPage_Click");
            TypeRow(Grid(Tab(form, "Places and movements")), "1000", "7");
            // Set category 1 adds the Togetherness tab, whose codes are letters.
            Field<ComboBox>(form, "cbxSetCategories").SelectedValue = 1;
            Call(form, "btnCreateSetCategoryPage_Click");
            TypeRow(Grid(Tab(form, "Togetherness")), "900", "ab");
            TypeRow(Grid(Tab(form, "Togetherness")), "1300", "c");
            Assert.True(CloseWithOK(form));
        }

        /// <summary>
        /// Each duration runs in minutes from a row's time to the next time in its category, and
        /// the last one runs to midnight. So 08:30 to 12:15 is 225 and 12:15 to 24:00 is 705. 10:00
        /// to midnight is 840. 09:00 to 13:00 is 240, and 13:00 to midnight is 660.
        /// </summary>
        private const string Entered = "2024-03-05 08:30|3|225 2024-03-05 12:15|5|705 2024-03-05 10:00|7|840 / 09:00|ab|240 13:00|c|660";

        [Fact]
        public void NewDay_IsStoredAndLoadsBack()
        {
            EnterDay(Day);

            Assert.Equal(Entered, Stored(Day));
            // The constructor that takes a date loads the stored day into the tabs.
            using (FrmEnterDayData form = new FrmEnterDayData(subjectID, Day))
            {
                form.Show();
                Assert.Equal("08:30|3|225 12:15|5|705", Rows(Grid(Tab(form, "Activities"))));
                Assert.Equal("10:00|7|840", Rows(Grid(Tab(form, "Places and movements"))));
                Assert.Equal("09:00|ab|240 13:00|c|660", Rows(Grid(Tab(form, "Togetherness"))));
            }
        }

        [Fact]
        public void EditedDay_WithAnotherDate_MovesThere()
        {
            EnterDay(Day);
            FrmEnterDayData form = new FrmEnterDayData(subjectID, Day);
            form.Show();
            // Only the date changes. On OK the whole day moves, leaving nothing on the old date.
            Field<MonthCalendar>(form, "dateCalendar").SetDate(Day.AddDays(1));

            Assert.True(CloseWithOK(form));

            Assert.Equal(" / ", Stored(Day));
            Assert.Equal(Entered.Replace("03-05", "03-06"), Stored(Day.AddDays(1)));
        }

        [Fact]
        public void EditedDay_TimeTypedOverAStoredTime_IsStored()
        {
            EnterDay(Day);
            FrmEnterDayData form = new FrmEnterDayData(subjectID, Day);
            form.Show();
            DataGridView grid = Grid(Tab(form, "Activities"));
            // Row 1's time, 12:15, is replaced by 13:00, and clicking row 0 commits it. Both
            // durations are recomputed: 08:30 to 13:00 is 270, and 13:00 to midnight is 660.
            Click(grid, 0, 1);
            grid.BeginEdit(true);
            grid.EditingControl.Text = "1300";
            Click(grid, 0, 0);

            Assert.True(CloseWithOK(form));
            Assert.StartsWith("2024-03-05 08:30|3|270 2024-03-05 13:00|5|660 ", Stored(Day));
        }

        [Fact]
        public void SecondNewEntry_ForTheSameDay_AsksAndReplaces()
        {
            EnterDay(Day);
            FrmEnterDayData form = NewDay(Day);
            // A second new entry for a date that already has data. Its 20:00 row runs to midnight,
            // which gives 240 in the expected result.
            TypeRow(Grid(Tab(form, "Activities")), "2000", "7");

            Func<string> question = AnswerMessageBox(DialogResult.No);
            // Answering No keeps the form open and shows the Date tab.
            Assert.False(CloseWithOK(form));
            Assert.Equal(UIResources.EnterDayDataConflictExistingData_ReplaceQuery_Caption, question());
            Assert.Equal("tpDate", Field<TabControl>(form, "tcMain").SelectedTab.Name);

            // Answering Yes replaces the whole day: the earlier sequence and set rows are gone,
            // and only the new row remains.
            AnswerMessageBox(DialogResult.Yes);
            Assert.True(CloseWithOK(form));
            Assert.Equal("2024-03-05 20:00|7|240 / ", Stored(Day));
        }

        [Fact]
        public void Durations_RunToTheNextCodedRowOrMidnight()
        {
            using (FrmEnterDayData form = NewDay(Day))
            {
                UCDayDataEdit edit = (UCDayDataEdit)Tab(form, "Activities").Controls[0];
                DataGridView grid = Grid(Tab(form, "Activities"));
                // Rows are typed out of time order; "915" and "9:15" both give 09:15.
                TypeRow(grid, "0800", "3");
                TypeRow(grid, "1100", "7");
                TypeRow(grid, "915", "5");
                TypeRow(grid, "9:15", "6");
                Func<string> entries = () => string.Join(" ", edit.DayDataEditForCategory.GetValidEntryRows()
                    .Select(r => r.Time.ToString("HH:mm") + "|" + r.Code + "|" + r.Duration));

                // Rows at equal times share the span to the next coded row; the last one runs to midnight.
                Assert.Equal("08:00|3|75 11:00|7|780 09:15|5|105 09:15|6|105", entries());

                // The row moves before the rows that ended at it, which then run to midnight.
                Click(grid, 0, 1);
                grid.BeginEdit(true);
                grid.EditingControl.Text = "900";
                Click(grid, 0, 0);
                // After 11:00 becomes 09:00, 08:00 to 09:00 is 60 and 09:00 to 09:15 is 15. The
                // two 09:15 rows, now the latest, run to midnight: 885 minutes.
                Assert.Equal("08:00|3|60 09:00|7|15 09:15|5|885 09:15|6|885", entries());
            }
        }

        [Theory]
        [InlineData("Activities", "3", "5", "7")]
        [InlineData("Togetherness", "a", "b", "c")]
        public void RowWithoutTime_IsLeftOutOfTheDurations(string tab, string first, string second, string third)
        {
            using (FrmEnterDayData form = NewDay(Day))
            {
                // The set category page is created in both cases so that the Togetherness tab
                // exists for the second data row.
                Field<ComboBox>(form, "cbxSetCategories").SelectedValue = 1;
                Call(form, "btnCreateSetCategoryPage_Click");
                DataGridView grid = Grid(Tab(form, tab));
                TypeRow(grid, "", first);
                TypeRow(grid, "0900", second);
                TypeRow(grid, "1000", third);

                // The user deletes the last row: the row before it runs to midnight again.
                grid.Rows.RemoveAt(2);
                // The row without a time keeps an empty time and duration. The 09:00 row runs to
                // midnight: 900 minutes.
                Assert.Equal("|" + first + "| 09:00|" + second + "|900", Rows(grid));
            }
        }

        [Theory]
        [InlineData("Activities", "0800", "999")]
        [InlineData("Togetherness", "0800", "az")]
        public void UnknownCode_IsRefusedOnItsTab(string tab, string time, string code)
        {
            FrmEnterDayData form = NewDay(Day);
            Field<ComboBox>(form, "cbxSetCategories").SelectedValue = 1;
            Call(form, "btnCreateSetCategoryPage_Click");
            TypeRow(Grid(Tab(form, tab)), time, code);
            // Leaving the tab first shows that a refused close switches back to the tab that holds
            // the unknown code.
            Tab(form, "Date");

            Func<string> error = AnswerMessageBox(DialogResult.OK);
            Assert.False(CloseWithOK(form));

            Assert.NotNull(error());
            Assert.Equal(tab, Field<TabControl>(form, "tcMain").SelectedTab.Text);
            Assert.Equal(" / ", Stored(Day));
            // Disposed here because the refused close left the form open.
            form.Dispose();
        }

        [Fact]
        public void TimeThatDoesNotParse_ShowsTheRowErrorAndKeepsTheRow()
        {
            using (FrmEnterDayData form = NewDay(Day))
            {
                DataGridView grid = Grid(Tab(form, "Activities"));
                Func<string> error = AnswerMessageBox(DialogResult.OK);
                // Only the time is typed, and "25x" does not parse as a time.
                TypeRow(grid, "25x");

                Assert.Equal(UIResources.DataGridView_RowErrorMessage_Caption, error());
                Assert.Equal(0, grid.CurrentCell.RowIndex);
                // The row stays current and its time cell stays empty, so the user can type the
                // time again.
                Assert.Null(grid.Rows[0].Cells[0].Value);
            }
        }
    }
}
