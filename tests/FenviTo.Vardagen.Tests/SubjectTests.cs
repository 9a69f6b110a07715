/*
 * Tests the subject form end to end by driving its controls as a user would, closing it with OK or
 * Cancel, and then reading the stored rows back through the table adapters. Each test first builds
 * a fresh database copy, so rows seeded or saved in one test never reach another. The new-subject
 * tests call Show before filling fields, while the edit test calls LoadSubjectData first, as the
 * main window does. Saved dates of birth keep only the year, so a 15 June 1984 entry reads back as
 * 1 January 1984.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters;
using Xunit;

namespace FenviTo.Vardagen.Tests
{
    /// <summary>
    /// The tests share the AppDomain's DataDirectory, which TestDatabase redirects, so this
    /// collection runs them one at a time; parallel runs could point one test's adapters at another
    /// test's database.
    /// </summary>
    [Collection("Database")]
    public class SubjectTests
    {
        /// <summary>
        /// Fills in names, a mid-year date of birth and the sex as a user would.
        /// </summary>
        private static void Enter(FrmSubject form, string givenName, string familyName, DateTime dateOfBirth, SexEnumeration sex)
        {
            Controls.Field<TextBox>(form, "txtGivenName").Text = givenName;
            Controls.Field<TextBox>(form, "txtFamilyName").Text = familyName;
            Controls.Field<DateTimePicker>(form, "dtpYOB").Value = dateOfBirth;
            // The combo box's values are the stored bytes, not the enum, so the value is cast
            // before it is assigned.
            Controls.Field<ComboBox>(form, "cbxSex").SelectedValue = (byte)sex;
        }

        private static void Close(FrmSubject form, DialogResult result)
        {
            // DialogResult is set before Close so the form's closing step can tell OK from Cancel:
            // OK stores the subject and Cancel stores nothing.
            form.DialogResult = result;
            form.Close();
        }

        [Fact]
        public void NewSubject_WithNewGroup_StoresGroupAndSubject()
        {
            // The instance is discarded because only its constructor matters: it copies the
            // database to a new temporary folder, points DataDirectory at it and updates it.
            new TestDatabase();
            // An older group of the same name must not take the subject.
            GroupsTableAdapter groupsTableAdapter = new GroupsTableAdapter();
            groupsTableAdapter.Update(groupsTableAdapter.GetData().AddGroupsRow("Groupe A", "Ancien groupe", "Malmö"));
            using (FrmSubject form = new FrmSubject())
            {
                form.Show();
                Enter(form, "Anna", "Berg", new DateTime(1984, 6, 15), SexEnumeration.Female);
                Controls.Field<RadioButton>(form, "rbtnNewGroup").Checked = true;
                Controls.Field<TextBox>(form, "txtNewGroupName").Text = "Groupe A";
                Controls.Field<TextBox>(form, "txtNewGroupDescription").Text = "Premier groupe";
                Controls.Field<TextBox>(form, "txtNewGroupLocation").Text = "Lund";
                Close(form, DialogResult.OK);

                // SubjectID is nullable and is read with Value only after an OK close.
                ApplicationDatabaseDataSet.SubjectsRow subject = new SubjectsTableAdapter().GetDataForID(form.SubjectID.Value)[0];
                // The group is found through the subject's Group_ID, so finding "Premier groupe"
                // and "Lund" proves the subject joined the new row rather than the older "Groupe
                // A".
                ApplicationDatabaseDataSet.GroupsRow group = groupsTableAdapter.GetDataForID(subject.Group_ID)[0];
                Assert.Equal("Premier groupe", group["Description"]);
                Assert.Equal("Lund", group["Location"]);
                // Only the year is kept: the entered 1984-06-15 is stored as 1984-01-01.
                Assert.Equal(new DateTime(1984, 1, 1), subject.Date_of_Birth);
                Assert.Equal((byte)SexEnumeration.Female, subject.Sex);
                // The combined view joins the given and family names with a space, giving "Anna
                // Berg".
                ApplicationDatabaseDataSet.Subjects_Combined_Name_and_GroupRow combined = new Subjects_Combined_Name_and_GroupTableAdapter().GetDataForSubjectID(form.SubjectID.Value)[0];
                Assert.Equal("Anna Berg", combined.FullName);
                Assert.Equal("Groupe A", combined.GroupName);
            }
        }

        [Fact]
        public void NewSubject_WithExistingGroup_ShowsFirstGroupAndStoresTheChosenOne()
        {
            new TestDatabase();
            GroupsTableAdapter groupsTableAdapter = new GroupsTableAdapter();
            ApplicationDatabaseDataSet.GroupsDataTable groups = groupsTableAdapter.GetData();
            groupsTableAdapter.Update(groups.AddGroupsRow("Beta", "", ""));
            groupsTableAdapter.Update(groups.AddGroupsRow("Alpha", "", ""));
            using (FrmSubject form = new FrmSubject())
            {
                form.Show();
                ComboBox groupList = Controls.Field<ComboBox>(form, "cbxExistingGroup");
                // "Alpha" was added after "Beta" yet shows first, so the list is ordered by name
                // rather than by insertion.
                Assert.Equal("Alpha", groupList.Text);
                Enter(form, "Erik", "Dahl", new DateTime(1990, 1, 1), SexEnumeration.Male);
                Controls.Field<RadioButton>(form, "rbtnExistingGroup").Checked = true;
                // In that name order, index 0 is Alpha and index 1 is Beta.
                groupList.SelectedIndex = 1;
                Close(form, DialogResult.OK);

                // GetIdForName returns a nullable ID; the subject must point at Beta, the chosen
                // group, not the Alpha shown at first.
                Assert.Equal(groupsTableAdapter.GetIdForName("Beta"), new SubjectsTableAdapter().GetDataForID(form.SubjectID.Value)[0].Group_ID);
            }
        }

        [Fact]
        public void NewSubject_Cancel_StoresNothing()
        {
            new TestDatabase();
            using (FrmSubject form = new FrmSubject())
            {
                form.Show();
                Enter(form, "Anna", "Berg", new DateTime(1984, 6, 15), SexEnumeration.Female);
                Controls.Field<RadioButton>(form, "rbtnNewGroup").Checked = true;
                Controls.Field<TextBox>(form, "txtNewGroupName").Text = "Groupe A";
                Close(form, DialogResult.Cancel);
            }
            // Checked after the form is disposed: even the new group typed before Cancel must not
            // be stored.
            Assert.Empty(new SubjectsTableAdapter().GetData());
            Assert.Empty(new GroupsTableAdapter().GetData());
        }

        [Fact]
        public void EditSubject_LoadsSubjectAndStoresChangesWithNoGroup()
        {
            new TestDatabase();
            GroupsTableAdapter groupsTableAdapter = new GroupsTableAdapter();
            ApplicationDatabaseDataSet.GroupsDataTable groups = groupsTableAdapter.GetData();
            groupsTableAdapter.Update(groups.AddGroupsRow("Alpha", "", ""));
            ApplicationDatabaseDataSet.GroupsRow group = groups.AddGroupsRow("Groupe B", "", "");
            groupsTableAdapter.Update(group);
            // The new group's ID is looked up by name so the subject row below can be built from a
            // freshly fetched parent row.
            int groupID = groupsTableAdapter.GetIdForName("Groupe B").Value;
            SubjectsTableAdapter subjectsTableAdapter = new SubjectsTableAdapter();
            ApplicationDatabaseDataSet.SubjectsDataTable subjects = subjectsTableAdapter.GetData();
            ApplicationDatabaseDataSet.SubjectsRow subject = subjects.AddSubjectsRow("Erik", "Dahl", new DateTime(1990, 1, 1), groupsTableAdapter.GetDataForID(groupID)[0], (byte)SexEnumeration.Male);
            subjectsTableAdapter.Update(subjects);

            using (FrmSubject form = new FrmSubject())
            {
                // As the main window does: loaded before it is shown.
                form.LoadSubjectData(subject.ID);
                form.Show();
                // Loading a subject switches the form's title to the edit title.
                Assert.Equal(UIResources.FrmSubject_EditSubject_Title, form.Text);
                Assert.Equal("Dahl", Controls.Field<TextBox>(form, "txtFamilyName").Text);
                // Only the year is compared because the stored date is always the first of
                // January.
                Assert.Equal(1990, Controls.Field<DateTimePicker>(form, "dtpYOB").Value.Year);
                Assert.Equal((byte)SexEnumeration.Male, Controls.Field<ComboBox>(form, "cbxSex").SelectedValue);
                Assert.True(Controls.Field<RadioButton>(form, "rbtnExistingGroup").Checked);
                Assert.Equal(groupID, Controls.Field<ComboBox>(form, "cbxExistingGroup").SelectedValue);

                Enter(form, "Erika", "Dahlberg", new DateTime(1991, 3, 3), SexEnumeration.Other);
                // Choosing no group must clear the subject's existing group.
                Controls.Field<RadioButton>(form, "rbtnNoGroup").Checked = true;
                Close(form, DialogResult.OK);
            }

            ApplicationDatabaseDataSet.SubjectsRow stored = new SubjectsTableAdapter().GetDataForID(subject.ID)[0];
            Assert.Equal("Erika", stored.Given_Name);
            Assert.Equal("Dahlberg", stored.Family_Name);
            // The entered 1991-03-03 is stored with only its year kept, as 1991-01-01.
            Assert.Equal(new DateTime(1991, 1, 1), stored.Date_of_Birth);
            Assert.Equal((byte)SexEnumeration.Other, stored.Sex);
            Assert.True(stored.IsGroup_IDNull());
            // The combined view must also report no group name once the subject has no group.
            Assert.True(new Subjects_Combined_Name_and_GroupTableAdapter().GetDataForSubjectID(subject.ID)[0].IsGroupNameNull());
        }

        [Theory]
        [InlineData(SexEnumeration.NotSpecified, 0, "Non spécifié")]
        [InlineData(SexEnumeration.Male, 1, "Homme")]
        [InlineData(SexEnumeration.Female, 2, "Femme")]
        [InlineData(SexEnumeration.Other, 3, "Autre")]
        public void SexEnumeration_HasStoredValueAndLocalizedDescription(SexEnumeration sex, byte stored, string description)
        {
            // Each member's numeric value is what the Sex column stores, for example Female is 2.
            Assert.Equal(stored, (byte)sex);
            Assert.Equal(description, LocalizedDescription.GetDescription(sex));
        }
    }
}
