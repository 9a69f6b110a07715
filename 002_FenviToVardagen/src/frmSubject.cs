/*
 * A dialog creates or edits one subject record: given and family name, birth year, sex and an
 * optional group, stored through the typed table adapters. On load it fills the sex list from the
 * enumeration and the group list from the database, then shows an existing subject if SubjectID is
 * already set. LoadSubjectData sets that ID and fills the fields. Nothing is written until the
 * form closes with OK; then a new group may be inserted first, and the subject row is inserted or
 * updated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters;

namespace FenviTo.Vardagen
{
	public partial class FrmSubject : Form
	{
		public int? SubjectID { get; private set; }

		public FrmSubject()
		{
			InitializeComponent();
		}

	    private void FrmSubject_Load(object sender, EventArgs e) {
	        Array genders = Enum.GetValues(typeof (SexEnumeration));
	        var comboSource = new List<object>(genders.Length);
	        // The loop unboxes each value as byte, so the enumeration's underlying type must be
	        // byte; each entry pairs that byte with its localized text.
	        foreach (byte gender in genders) comboSource.Add(new {Sex = gender, Description = LocalizedDescription.GetDescription((SexEnumeration) gender)});
	        cbxSex.DataSource = comboSource;
	        cbxSex.ValueMember = "Sex";
	        cbxSex.DisplayMember = "Description";

			groupsTableAdapter.Fill(applicationDatabaseDataSet.Groups);
			// Mono leaves the list unselected after the fill while the binding source stands on its
			// first row, the group that saving takes.
			cbxExistingGroup.SelectedIndex = groupsBindingSource.Position;
			// With no groups stored, the existing-group choice stays disabled.
			rbtnExistingGroup.Enabled = lblExistingGroup.Enabled = cbxExistingGroup.Enabled = cbxExistingGroup.Items.Count > 0;

			// Runs again here because the sex and group lists only get their data in this handler.
			if (SubjectID != null) LoadSubjectData(SubjectID.Value);

		}

		private void frmAddSubject_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
			{
				ApplicationDatabaseDataSet.GroupsRow group = null;

				if (rbtnNewGroup.Checked)
				{
					var groupsTableAdapter = new GroupsTableAdapter();
					ApplicationDatabaseDataSet.GroupsDataTable objectTable = groupsTableAdapter.GetData();
					group = objectTable.AddGroupsRow(txtNewGroupName.Text, txtNewGroupDescription.Text, txtNewGroupLocation.Text);
					groupsTableAdapter.Update(group);
					// The group just inserted is read back by its name to get the stored row with
					// its ID.
					group = (ApplicationDatabaseDataSet.GroupsRow)groupsTableAdapter.GetDataForID(groupsTableAdapter.GetIdForName(group.Name).Value).Rows[0];
				}
				else if (rbtnExistingGroup.Checked)
				{
					group = (ApplicationDatabaseDataSet.GroupsRow)((DataRowView)groupsBindingSource.Current).Row;
				}

				var tableAdapter = new SubjectsTableAdapter();
				ApplicationDatabaseDataSet.SubjectsDataTable table = tableAdapter.GetData();

				if (SubjectID == null)
				{
					// Only the picker's year is kept, so 15 June 1987 is saved as 1 January 1987.
					// A null group leaves the subject without one.
					ApplicationDatabaseDataSet.SubjectsRow row = table.AddSubjectsRow(txtGivenName.Text, txtFamilyName.Text, new DateTime(dtpYOB.Value.Year, 1, 1), group, (byte)cbxSex.SelectedValue);
					tableAdapter.Update(table);
					// After the insert, callers can read the new subject's ID from SubjectID.
					SubjectID = row.ID;
				}
				else
				{
					ApplicationDatabaseDataSet.SubjectsRow Row = new SubjectsTableAdapter().GetDataForID(SubjectID.Value)[0];

					Row.Given_Name = txtGivenName.Text;
					Row.Family_Name = txtFamilyName.Text;
					Row.Date_of_Birth = new DateTime(dtpYOB.Value.Year, 1, 1);
					if (group != null) Row.Group_ID = group.ID; else Row.SetGroup_IDNull();
					Row.Sex = (byte)cbxSex.SelectedValue;
					tableAdapter.Update(Row);
				}
			}
		}

		public void LoadSubjectData(int SubjectID)
		{
			this.SubjectID = SubjectID;

			ApplicationDatabaseDataSet.SubjectsRow Row = new SubjectsTableAdapter().GetDataForID(SubjectID)[0];

			txtGivenName.Text = Row.Given_Name;
			txtFamilyName.Text = Row.Family_Name;
			dtpYOB.Value = DateTime.Now; dtpYOB.Value = Row.Date_of_Birth;
			if (Row.IsGroup_IDNull()) rbtnNoGroup.Checked = true;
			else 
			{ 
				rbtnExistingGroup.Checked = true; 
				cbxExistingGroup.SelectedValue = Row.Group_ID; 
			}
			// A subject with no stored sex is shown as the value 0.
			cbxSex.SelectedValue = Row.IsSexNull() ? (byte)0 : Row.Sex;

		    Text = UIResources.FrmSubject_EditSubject_Title;
		}
	}
}
