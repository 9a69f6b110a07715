/*
 * Drives the codes editor form through its grid, navigator buttons and closing, then reads the
 * codes back through CodesTableAdapter to see what was saved. A typical test sets parents directly
 * in the database with SetParents and calls Open. It then calls Answer just before the step that
 * shows a message box and ends with Close and a DialogResult. Rows are found by code ID, and new
 * rows take the negative IDs -1 and -2. The Database collection keeps xUnit from running these
 * tests in parallel with other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters;
using Xunit;

namespace FenviTo.Vardagen.Tests
{
    /// <summary>
    /// The codes editor as the main window opens it: the form is shown, its grid and navigator are used as a user
    /// would, and the database is read back through the adapters. Message boxes are answered by a timer.
    /// </summary>
    [Collection("Database")]
    public class CodesTests
    {
        /// <summary>
        /// These are IDs of codes in the test database. Breakfast's code is 3, as the append-zero
        /// test shows.
        /// </summary>
        private const int Meal = 3, Breakfast = 4, Lunch = 5, Snack = 6;

        private FrmEditCodes form;
        private DataGridView grid;
        /// <summary>
        /// Holds the text of the message box last answered by Answer, with its string fields joined
        /// by |. It stays null if no box was answered.
        /// </summary>
        private string lastMessage;

        private T Field<T>(string name) { return Controls.Field<T>(form, name); }

        /// <summary>
        /// Gives null when no stored code has the ID, which the delete tests use to check removal.
        /// </summary>
        private static ApplicationDatabaseDataSet.CodesRow Stored(int id) { return new CodesTableAdapter().GetDataForID(id).FirstOrDefault(); }

        /// <summary>
        /// Takes pairs of code ID and parent ID: SetParents(Breakfast, Meal, Lunch, Breakfast) puts
        /// Breakfast under Meal and Lunch under Breakfast. The change is written to the database
        /// before the form loads it.
        /// </summary>
        private static void SetParents(params int[] idAndParent)
        {
            ApplicationDatabaseDataSet.CodesDataTable codes = new CodesTableAdapter().GetData();
            for (int i = 0; i < idAndParent.Length; i += 2) { codes.First(row => row.ID == idAndParent[i])["Parent ID"] = idAndParent[i + 1]; }
            new CodesTableAdapter().Update(codes);
        }

        private void Open()
        {
            form = new FrmEditCodes();
            grid = Field<DataGridView>("theDataGridView");
            form.Show();
            // DoEvents after Show lets the form finish loading and binding before a test looks at
            // grid rows.
            Application.DoEvents();
        }

        /// <summary>
        /// Matches on the ID of the bound row rather than on grid position, so row order doesn't
        /// matter. First throws if no row has the ID.
        /// </summary>
        private DataGridViewRow Row(int id) { return grid.Rows.Cast<DataGridViewRow>().First(row => (int)((DataRowView)row.DataBoundItem)["ID"] == id); }

        /// <summary>
        /// The column's index is taken from the form's column field, so the tests don't depend on
        /// column order.
        /// </summary>
        private DataGridViewCell Cell(int id, string column) { return Row(id).Cells[Field<DataGridViewColumn>(column).Index]; }

        /// <summary>Answers the next message box with the given button.</summary>
        private void Answer(DialogResult result)
        {
            // A message box is modal and runs its own message loop, so this timer keeps ticking
            // while the code under test waits in it. The timer polls every 50 ms until a box is
            // open.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.GetType().Name.Contains("MessageBox"));
                if (box == null) { return; }
                // The timer is disposed at the first box found, so each call answers only one
                // message.
                timer.Dispose();
                // Mono's message box draws its text, kept in a field.
                lastMessage = string.Join("|", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(field => field.FieldType == typeof(string)).Select(field => field.GetValue(box)));
                // Setting DialogResult on the modal box closes it with that button.
                box.DialogResult = result;
            };
            timer.Start();
        }

        private void Close(DialogResult result)
        {
            // The form's closing logic acts on this result. After a failed save the form stays
            // open, which FailedSaveKeepsTheDialogOpenWithTheMessage checks.
            form.DialogResult = result;
            form.Close();
            Application.DoEvents();
        }

        /// <summary>Makes the cell current and gives it a value as the grid does when an edit is committed.</summary>
        private void Edit(int id, string column, object value)
        {
            grid.CurrentCell = Cell(id, column);
            grid.CurrentCell.Value = value;
        }

        [Fact]
        public void GridShowsEveryCodeWithCategoryAndParentByDescription()
        {
            new TestDatabase();
            // Only Breakfast gets a parent, so Meal's parent cell is empty while Breakfast's shows
            // Meal by its description.
            SetParents(Breakfast, Meal);
            Open();

            Assert.Equal(new CodesTableAdapter().GetData().Rows.Count, grid.Rows.Count);
            Assert.Equal("Activities", Cell(Breakfast, "colCategory").FormattedValue);
            Assert.Equal("meal", Cell(Breakfast, "colParent").FormattedValue);
            Assert.Equal("", Cell(Meal, "colParent").FormattedValue);
            Close(DialogResult.Cancel);
        }

        [Fact]
        public void OkStoresDeletedCodeWithItsSubCodesEditedCodeAndNewCodes()
        {
            new TestDatabase();
            SetParents(Breakfast, Meal, Lunch, Breakfast);
            Open();

            // Meal has Breakfast below it and Lunch below Breakfast. Deleting Meal after the
            // confirmation removes all three, down two levels.
            Row(Meal).Selected = true;
            Answer(DialogResult.Yes);
            Field<ToolStripButton>("bindingNavigatorDeleteItem").PerformClick();
            Edit(Snack, "colDescription", "snack edited");
            Field<ToolStripButton>("bindingNavigatorAddNewItem").PerformClick();
            Edit(-1, "colCategory", 2);
            Edit(-1, "colCode", 999);
            Edit(-1, "colDescription", "new place");
            Edit(-1, "colDescriptionSv", "ny plats");
            Edit(-1, "colParent", 547);
            // A second new code commits the first; every row that the grid then shows is a code and can be entered.
            Field<ToolStripButton>("bindingNavigatorAddNewItem").PerformClick();
            Application.DoEvents();
            Edit(-2, "colCategory", 1);
            Edit(-2, "colCode", 998);
            Edit(-2, "colDescription", "new activity");
            Edit(-2, "colDescriptionSv", "ny aktivitet");
            grid.CurrentCell = grid.Rows[0].Cells[0];
            Application.DoEvents();
            Assert.Equal(Field<BindingSource>("codesBindingSource").Count, grid.RowCount);
            // Making each row current in turn checks that no row refuses to be entered before the
            // form is closed with OK.
            for (int i = 0; i < grid.RowCount; i++) { grid.CurrentCell = grid.Rows[i].Cells[0]; }
            Close(DialogResult.OK);

            // The confirmation text names the deleted code.
            Assert.Contains("meal", lastMessage);
            Assert.Null(Stored(Meal));
            Assert.Null(Stored(Breakfast));
            Assert.Null(Stored(Lunch));
            Assert.Equal("snack edited", Stored(Snack).Description);
            // New codes are looked up by code and category because the test can't know their
            // stored IDs.
            ApplicationDatabaseDataSet.CodesRow added = Stored((int)new CodesTableAdapter().GetIDForCode(999, 2));
            Assert.Equal(new object[] { "new place", "ny plats", 547 }, new object[] { added.Description, added.Description_sv, added.Parent_ID });
            Assert.Equal("new activity", Stored((int)new CodesTableAdapter().GetIDForCode(998, 1)).Description);
        }

        [Fact]
        public void RefusedCodeInANewRowShowsOneMessageAndStaysToBeCorrected()
        {
            new TestDatabase();
            Open();
            // Boxes are kept in a HashSet because the same box may still be open on a later tick
            // and must be counted once.
            HashSet<Form> boxes = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                // Every message box is answered and counted.
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(open => open.GetType().Name.Contains("MessageBox")).ToArray()) { boxes.Add(box); box.DialogResult = DialogResult.OK; }
                };
                timer.Start();

                Field<ToolStripButton>("bindingNavigatorAddNewItem").PerformClick();
                Edit(-1, "colCategory", 2);
                grid.CurrentCell = Cell(-1, "colCode");
                grid.BeginEdit(true);
                // abc isn't a number, so it is refused when the cell is left.
                grid.EditingControl.Text = "abc";
                grid.CurrentCell = Cell(-1, "colDescription");
                Application.DoEvents();

                Assert.Single(boxes);
                // After the refusal, the new row stays current and the typed text is kept for
                // correcting.
                Assert.Equal(new object[] { -1, "abc" }, new object[] { ((DataRowView)grid.CurrentRow.DataBoundItem)["ID"], grid.EditingControl.Text });
                grid.EditingControl.Text = "903";
                grid.CurrentCell = Cell(-1, "colDescription");
                Application.DoEvents();
                // Once the edit ends, the grid shows one row a code and the current cell stays.
                Assert.Equal(new object[] { Field<BindingSource>("codesBindingSource").Count, Cell(-1, "colDescription") }, new object[] { grid.RowCount, grid.CurrentCell });
                Edit(-1, "colDescription", "new place");
                Edit(-1, "colDescriptionSv", "ny plats");
                Close(DialogResult.OK);
            }

            // There is still one box after closing, so saving the corrected row raised no further
            // message.
            Assert.Single(boxes);
            Assert.Equal("new place", Stored((int)new CodesTableAdapter().GetIDForCode(903, 2)).Description);
        }

        /// <summary>
        /// Answering Yes and then closing with OK multiplies each code by 10: Breakfast's 3 becomes
        /// 30, and the code of ID 569 goes from 630 to 6300. Answering No, or cancelling the form,
        /// leaves both codes as stored.
        /// </summary>
        [Theory]
        [InlineData(DialogResult.Yes, DialogResult.OK, 30)]
        [InlineData(DialogResult.Yes, DialogResult.Cancel, 3)]
        [InlineData(DialogResult.No, DialogResult.OK, 3)]
        public void AppendZeroMultipliesEveryCodeByTenAfterConfirmationAndOk(DialogResult answer, DialogResult close, int breakfastCode)
        {
            new TestDatabase();
            Open();

            // A code deleted before in the same session is left out.
            Row(Snack).Selected = true;
            Answer(DialogResult.Yes);
            Field<ToolStripButton>("bindingNavigatorDeleteItem").PerformClick();
            Answer(answer);
            Field<Button>("btnAppendZeroToCodes").PerformClick();
            Close(close);

            Assert.Equal(breakfastCode, Stored(Breakfast).Code);
            Assert.Equal(breakfastCode == 30 ? 6300 : 630, Stored(569).Code);
        }

        [Theory]
        [InlineData(Breakfast)]
        [InlineData(Meal)]
        public void LoopMadeByEditingIsRefusedWithTheMessage(int parent)
        {
            new TestDatabase();
            SetParents(Breakfast, Meal);
            Open();

            // Parent Breakfast closes a loop through Breakfast, which is under Meal. Parent Meal
            // makes a loop of one.
            Edit(Meal, "colParent", parent);
            Answer(DialogResult.OK);
            // Leaving the row commits the edit, and that is where the loop is refused. This is why
            // the answer is set up just before.
            grid.CurrentCell = Cell(Snack, "colCode");
            Close(DialogResult.OK);

            Assert.Contains(UIResources.DataTable_UpdateCodesTable_CircularDependentRowEdit_Text, lastMessage);
            // The refused edit isn't saved: Meal keeps no parent and Breakfast stays under Meal.
            Assert.True(Stored(Meal).IsParent_IDNull());
            Assert.Equal(Meal, Stored(Breakfast).Parent_ID);
        }

        [Fact]
        public void LoopFoundAfterSavingIsBrokenAndReported()
        {
            new TestDatabase();
            Open();

            // Together the two edits put Meal and Breakfast under each other. The loop isn't
            // refused during editing but is found when saving.
            Edit(Meal, "colParent", Breakfast);
            Edit(Breakfast, "colParent", Meal);
            grid.CurrentCell = Cell(Snack, "colCode");
            Answer(DialogResult.OK);
            Close(DialogResult.OK);

            Assert.Contains(string.Format(UIResources.DataTable_UpdateCodesTable_CircularDependentAfterSave_Text, 2), lastMessage);
            Assert.False(form.Visible);
            // After the report the loop is broken in the database, and the form has closed.
            Assert.False(new CodesTableAdapter().IsCircularDependent(Meal) || new CodesTableAdapter().IsCircularDependent(Breakfast));
        }

        [Fact]
        public void FailedSaveKeepsTheDialogOpenWithTheMessage()
        {
            new TestDatabase();
            Open();

            Field<ToolStripButton>("bindingNavigatorAddNewItem").PerformClick();
            // A new code with only a category fails on save with the database's NOT NULL message.
            Edit(-1, "colCategory", 1);
            Answer(DialogResult.OK);
            Close(DialogResult.OK);

            Assert.True(form.Visible);
            Assert.Contains("NOT NULL", lastMessage);
            Close(DialogResult.Cancel);
        }

        [Theory]
        [InlineData(1, Meal)]
        [InlineData(2, null)]
        public void ChangingTheCategoryOfANewCodeDropsAParentOfAnotherCategory(int category, int? parent)
        {
            new TestDatabase();
            Open();

            Field<ToolStripButton>("bindingNavigatorAddNewItem").PerformClick();
            Edit(-1, "colCategory", 1);
            Edit(-1, "colParent", Meal);
            // Setting category 1 again keeps Meal as the parent, while category 2 drops it. The
            // resulting DBNull reads as null through as int?.
            Edit(-1, "colCategory", category);

            Assert.Equal(parent, ((DataRowView)Row(-1).DataBoundItem)["Parent ID"] as int?);
            Close(DialogResult.Cancel);
        }
    }
}
