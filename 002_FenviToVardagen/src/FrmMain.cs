/*
 * Shows the subjects, the dates of the selected subject, and one of two views of that selection,
 * chosen in the Display menu. Changing the subject reloads its dates and clears the date choice.
 * Any date change rebuilds the view through ShowView. After OK, each edit dialog re-enters the
 * chain LoadSubjects, LoadDates, ShowView, so the saved subject or date is reselected with fresh
 * data. The detail level box writes its level into both views' own DetailLevel objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters;

namespace FenviTo.Vardagen
{
    /// <summary>
    /// The main window: the subjects and their dates on the left, the day tables or the statistics
    /// of the selection on the right.
    /// </summary>
    public class FrmMain : Form
    {
        private MenuStrip theMenuStrip;
        private ToolStripComboBox cbxDetailLevel;
        private ToolStripMenuItem mnuDayTables;
        private ToolStripMenuItem mnuStatistics;
        private DataGridView dgvSubjects;
        private ListBox lbxDates;
        private UCDayDataTablesForSubjectAndDate ucDayDataTables;
        private UCStatisticsForSubject ucStatistics;
        private PrintDialog thePrintDialog;

        public FrmMain()
        {
            InitializeComponent();
            // Index 0 is the unlimited level, followed by levels 1 to 5. The handler is wired in
            // InitializeComponent, so selecting index 0 already sends the unlimited level to both
            // views.
            cbxDetailLevel.Items.Add(new DetailLevel(int.MaxValue));
            for (int level = 1; level <= 5; level++) { cbxDetailLevel.Items.Add(new DetailLevel(level)); }
            cbxDetailLevel.SelectedIndex = 0;
            LoadSubjects(null);
        }

        /// <summary>
        /// The ID of the selected subject, or null.
        /// </summary>
        private int? SelectedSubjectID
        {
            // CurrentRow is null when the grid has no rows, for example when no subjects exist.
            get { return dgvSubjects.CurrentRow == null ? null : (int?)((DataRowView)dgvSubjects.CurrentRow.DataBoundItem)["ID"]; }
        }

        private List<DateTime> SelectedDates
        {
            get { return lbxDates.SelectedItems.Cast<DateTime>().ToList(); }
        }

        private void LoadSubjects(int? selectID)
        {
            dgvSubjects.DataSource = new Subjects_Combined_Name_and_GroupTableAdapter().GetData();
            foreach (DataGridViewRow row in dgvSubjects.Rows)
            {
                // An int compared with a null int? is false, so LoadSubjects(null) moves no
                // current cell and leaves it where the rebinding put it.
                if ((int)((DataRowView)row.DataBoundItem)["ID"] == selectID) { dgvSubjects.CurrentCell = row.Cells[0]; }
            }
            LoadDates(null);
        }

        private void LoadDates(DateTime? selectDate)
        {
            lbxDates.Items.Clear();
            if (SelectedSubjectID.HasValue)
            {
                foreach (ApplicationDatabaseDataSet.Days_for_SubjectsRow row in new Days_for_SubjectsTableAdapter().GetDataForSubject(SelectedSubjectID.Value))
                {
                    // The matching date is selected as it is added; each selection change raises
                    // SelectedIndexChanged and so ShowView.
                    lbxDates.Items.Add(row.Date);
                    if (row.Date == selectDate) { lbxDates.SelectedItem = row.Date; }
                }
            }
            ShowView();
        }

        /// <summary>
        /// Loads the chosen view for the selection.
        /// </summary>
        private void ShowView()
        {
            // Both views are cleared first, so a view with nothing to show stays empty instead of
            // keeping the previous subject's data.
            ucDayDataTables.Visible = mnuDayTables.Checked;
            ucStatistics.Visible = mnuStatistics.Checked;
            ucDayDataTables.ClearData();
            ucStatistics.ClearData();
            if (!SelectedSubjectID.HasValue) { return; }
            // The day tables need exactly one date; with none or several they stay cleared.
            if (mnuDayTables.Checked && SelectedDates.Count == 1) { ucDayDataTables.LoadData(SelectedSubjectID.Value, SelectedDates[0]); }
            if (mnuStatistics.Checked)
            {
                // With no date selected the statistics cover every day of the subject, otherwise
                // only the selected dates.
                if (SelectedDates.Count == 0) { ucStatistics.LoadData(SelectedSubjectID.Value); }
                else { ucStatistics.LoadData(SelectedSubjectID.Value, SelectedDates); }
            }
        }

        private bool CheckSelection(bool needsOneDate)
        {
            if (!SelectedSubjectID.HasValue)
            {
                MessageBox.Show(this, UIResources.NoSubjectSelectedErrorMessage_Text, UIResources.NoSubjectSelectedErrorMessage_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (needsOneDate && SelectedDates.Count != 1)
            {
                // The text tells apart no date from several dates; both use the same caption.
                MessageBox.Show(this, SelectedDates.Count == 0 ? UIResources.NoSubjectAndDateSelectedErrorMessage_Text : UIResources.NoSubjectAndMultipleDatesSelectedErrorMessage_Text1,
                    UIResources.NoSubjectAndDateSelectedErrorMessage_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void EditSubject(bool isNew)
        {
            // A new subject needs no selection; editing needs a selected subject.
            if (!isNew && !CheckSelection(false)) { return; }
            using (FrmSubject frmSubject = new FrmSubject())
            {
                if (!isNew) { frmSubject.LoadSubjectData(SelectedSubjectID.Value); }
                if (frmSubject.ShowDialog(this) == DialogResult.OK) { LoadSubjects(frmSubject.SubjectID); }
            }
        }

        private void EnterDayData(bool isNew)
        {
            // A new day needs only a subject; editing needs exactly one selected date, because the
            // dialog opens that date.
            if (!CheckSelection(!isNew)) { return; }
            using (FrmEnterDayData frmEnterDayData = isNew ? new FrmEnterDayData(SelectedSubjectID.Value) : new FrmEnterDayData(SelectedSubjectID.Value, SelectedDates[0]))
            {
                // Reloading the dates reselects the date that was saved, which may differ from the
                // one opened.
                if (frmEnterDayData.ShowDialog(this) == DialogResult.OK) { LoadDates(frmEnterDayData.Date); }
            }
        }

        private void Print()
        {
            // Printing the day tables needs one date, as ShowView does; printing the statistics
            // needs only a subject.
            if (!CheckSelection(mnuDayTables.Checked)) { return; }
            thePrintDialog.Document = new System.Drawing.Printing.PrintDocument();
            if (thePrintDialog.ShowDialog(this) != DialogResult.OK) { return; }
            if (mnuDayTables.Checked) { ucDayDataTables.Print(thePrintDialog.PrinterSettings, thePrintDialog.Document.DefaultPageSettings); }
            else { ucStatistics.Print(thePrintDialog.PrinterSettings, thePrintDialog.Document.DefaultPageSettings); }
        }

        private void ChooseView(ToolStripMenuItem item)
        {
            // Checking one item unchecks the other, so exactly one view is checked and shown.
            mnuDayTables.Checked = item == mnuDayTables;
            mnuStatistics.Checked = item == mnuStatistics;
            ShowView();
        }

        private void cbxDetailLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            int level = ((DetailLevel)cbxDetailLevel.SelectedItem).CurrentDetailLevel;
            ucDayDataTables.DisplayDetailLevel.CurrentDetailLevel = level;
            ucStatistics.DisplayDetailLevel.CurrentDetailLevel = level;
        }

        private void InitializeComponent()
        {
            theMenuStrip = new MenuStrip();
            cbxDetailLevel = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, ToolTipText = "Niveau de détail" };
            mnuDayTables = new ToolStripMenuItem("Tables de la journée", null, (s, e) => ChooseView(mnuDayTables)) { Checked = true };
            mnuStatistics = new ToolStripMenuItem("Statistiques", null, (s, e) => ChooseView(mnuStatistics));
            dgvSubjects = new DataGridView
            {
                Dock = DockStyle.Fill, AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                RowHeadersVisible = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, Name = "dgvSubjects"
            };
            dgvSubjects.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "FullName", HeaderText = "Personne" });
            dgvSubjects.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "GroupName", HeaderText = "Groupe" });
            lbxDates = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, FormatString = "d", FormattingEnabled = true, Name = "lbxDates" };
            ucDayDataTables = new UCDayDataTablesForSubjectAndDate { Dock = DockStyle.Fill };
            ucStatistics = new UCStatisticsForSubject { Dock = DockStyle.Fill, Visible = false };
            thePrintDialog = new PrintDialog { UseEXDialog = true };

            theMenuStrip.Items.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem("&Fichier", null,
                    new ToolStripMenuItem("&Options...", null, (s, e) => { using (FrmOptions frmOptions = new FrmOptions()) { frmOptions.ShowDialog(this); } }),
                    new ToolStripMenuItem("&Imprimer...", null, (s, e) => Print()),
                    new ToolStripMenuItem("&Quitter", null, (s, e) => Close())),
                new ToolStripMenuItem("&Personnes", null,
                    new ToolStripMenuItem("&Nouvelle personne...", null, (s, e) => EditSubject(true)),
                    new ToolStripMenuItem("Éditer la &personne...", null, (s, e) => EditSubject(false))),
                new ToolStripMenuItem("&Journées", null,
                    new ToolStripMenuItem("&Nouvelle journée...", null, (s, e) => EnterDayData(true)),
                    new ToolStripMenuItem("Éditer la &journée...", null, (s, e) => EnterDayData(false))),
                new ToolStripMenuItem("&Codes", null,
                    new ToolStripMenuItem("Éditer les &codes...", null, (s, e) => { using (FrmEditCodes frmEditCodes = new FrmEditCodes()) { frmEditCodes.ShowDialog(this); } ShowView(); })),
                new ToolStripMenuItem("&Affichage", null, mnuDayTables, mnuStatistics),
                cbxDetailLevel });
            cbxDetailLevel.SelectedIndexChanged += cbxDetailLevel_SelectedIndexChanged;
            dgvSubjects.SelectionChanged += (s, e) => LoadDates(null);
            lbxDates.SelectedIndexChanged += (s, e) => ShowView();
            lbxDates.DoubleClick += (s, e) => EnterDayData(false);

            SplitContainer splitSubjectsAndDates = new SplitContainer { Size = new System.Drawing.Size(300, 676), Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 400 };
            splitSubjectsAndDates.Panel1.Controls.Add(dgvSubjects);
            splitSubjectsAndDates.Panel2.Controls.Add(lbxDates);
            SplitContainer splitMain = new SplitContainer { Size = new System.Drawing.Size(1100, 676), Dock = DockStyle.Fill, SplitterDistance = 300 };
            splitMain.Panel1.Controls.Add(splitSubjectsAndDates);
            splitMain.Panel2.Controls.Add(ucDayDataTables);
            splitMain.Panel2.Controls.Add(ucStatistics);

            Controls.Add(splitMain);
            Controls.Add(theMenuStrip);
            MainMenuStrip = theMenuStrip;
            ClientSize = new System.Drawing.Size(1100, 700);
            Name = "FrmMain";
            Text = "FenviTo Vardagen";
        }
    }
}
