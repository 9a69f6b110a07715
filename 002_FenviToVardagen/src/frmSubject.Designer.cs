using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenviTo.Vardagen
{
	partial class FrmSubject
	{
		private IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSubject));
			txtGivenName = new TextBox();
			label1 = new Label();
			label2 = new Label();
			txtFamilyName = new TextBox();
			btnCancel = new Button();
			btnOK = new Button();
			label3 = new Label();
			dtpYOB = new DateTimePicker();
			groupBox1 = new GroupBox();
			label7 = new Label();
			txtNewGroupLocation = new TextBox();
			label6 = new Label();
			txtNewGroupDescription = new TextBox();
			lblExistingGroup = new Label();
			label4 = new Label();
			txtNewGroupName = new TextBox();
			cbxExistingGroup = new ComboBox();
			groupsBindingSource = new BindingSource(components);
			applicationDatabaseDataSet = new ApplicationDatabaseDataSet();
			rbtnNewGroup = new RadioButton();
			rbtnExistingGroup = new RadioButton();
			rbtnNoGroup = new RadioButton();
			groupsTableAdapter = new FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters.GroupsTableAdapter();
			label5 = new Label();
			cbxSex = new ComboBox();
			groupBox1.SuspendLayout();
			((ISupportInitialize)groupsBindingSource).BeginInit();
			((ISupportInitialize)applicationDatabaseDataSet).BeginInit();
			SuspendLayout();
			// 
			// txtGivenName
			// 
			txtGivenName.AccessibleDescription = null;
			txtGivenName.AccessibleName = null;
			resources.ApplyResources(txtGivenName, "txtGivenName");
			txtGivenName.BackgroundImage = null;
			txtGivenName.Font = null;
			txtGivenName.Name = "txtGivenName";
			// 
			// label1
			// 
			label1.AccessibleDescription = null;
			label1.AccessibleName = null;
			resources.ApplyResources(label1, "label1");
			label1.Font = null;
			label1.Name = "label1";
			// 
			// label2
			// 
			label2.AccessibleDescription = null;
			label2.AccessibleName = null;
			resources.ApplyResources(label2, "label2");
			label2.Font = null;
			label2.Name = "label2";
			// 
			// txtFamilyName
			// 
			txtFamilyName.AccessibleDescription = null;
			txtFamilyName.AccessibleName = null;
			resources.ApplyResources(txtFamilyName, "txtFamilyName");
			txtFamilyName.BackgroundImage = null;
			txtFamilyName.Font = null;
			txtFamilyName.Name = "txtFamilyName";
			// 
			// btnCancel
			// 
			btnCancel.AccessibleDescription = null;
			btnCancel.AccessibleName = null;
			resources.ApplyResources(btnCancel, "btnCancel");
			btnCancel.BackgroundImage = null;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Font = null;
			btnCancel.Name = "btnCancel";
			btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			btnOK.AccessibleDescription = null;
			btnOK.AccessibleName = null;
			resources.ApplyResources(btnOK, "btnOK");
			btnOK.BackgroundImage = null;
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Font = null;
			btnOK.Name = "btnOK";
			btnOK.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			label3.AccessibleDescription = null;
			label3.AccessibleName = null;
			resources.ApplyResources(label3, "label3");
			label3.Font = null;
			label3.Name = "label3";
			// 
			// dtpYOB
			// 
			dtpYOB.AccessibleDescription = null;
			dtpYOB.AccessibleName = null;
			resources.ApplyResources(dtpYOB, "dtpYOB");
			dtpYOB.BackgroundImage = null;
			dtpYOB.CalendarFont = null;
			dtpYOB.Checked = false;
			dtpYOB.Font = null;
			dtpYOB.Format = DateTimePickerFormat.Custom;
			dtpYOB.Name = "dtpYOB";
			dtpYOB.ShowUpDown = true;
			// 
			// groupBox1
			// 
			groupBox1.AccessibleDescription = null;
			groupBox1.AccessibleName = null;
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.BackgroundImage = null;
			groupBox1.Controls.Add(label7);
			groupBox1.Controls.Add(txtNewGroupLocation);
			groupBox1.Controls.Add(label6);
			groupBox1.Controls.Add(txtNewGroupDescription);
			groupBox1.Controls.Add(lblExistingGroup);
			groupBox1.Controls.Add(label4);
			groupBox1.Controls.Add(txtNewGroupName);
			groupBox1.Controls.Add(cbxExistingGroup);
			groupBox1.Controls.Add(rbtnNewGroup);
			groupBox1.Controls.Add(rbtnExistingGroup);
			groupBox1.Controls.Add(rbtnNoGroup);
			groupBox1.Font = null;
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			// 
			// label7
			// 
			label7.AccessibleDescription = null;
			label7.AccessibleName = null;
			resources.ApplyResources(label7, "label7");
			label7.Font = null;
			label7.Name = "label7";
			// 
			// txtNewGroupLocation
			// 
			txtNewGroupLocation.AccessibleDescription = null;
			txtNewGroupLocation.AccessibleName = null;
			resources.ApplyResources(txtNewGroupLocation, "txtNewGroupLocation");
			txtNewGroupLocation.BackgroundImage = null;
			txtNewGroupLocation.Font = null;
			txtNewGroupLocation.Name = "txtNewGroupLocation";
			// 
			// label6
			// 
			label6.AccessibleDescription = null;
			label6.AccessibleName = null;
			resources.ApplyResources(label6, "label6");
			label6.Font = null;
			label6.Name = "label6";
			// 
			// txtNewGroupDescription
			// 
			txtNewGroupDescription.AccessibleDescription = null;
			txtNewGroupDescription.AccessibleName = null;
			resources.ApplyResources(txtNewGroupDescription, "txtNewGroupDescription");
			txtNewGroupDescription.BackgroundImage = null;
			txtNewGroupDescription.Font = null;
			txtNewGroupDescription.Name = "txtNewGroupDescription";
			// 
			// lblExistingGroup
			// 
			lblExistingGroup.AccessibleDescription = null;
			lblExistingGroup.AccessibleName = null;
			resources.ApplyResources(lblExistingGroup, "lblExistingGroup");
			lblExistingGroup.Font = null;
			lblExistingGroup.Name = "lblExistingGroup";
			// 
			// label4
			// 
			label4.AccessibleDescription = null;
			label4.AccessibleName = null;
			resources.ApplyResources(label4, "label4");
			label4.Font = null;
			label4.Name = "label4";
			// 
			// txtNewGroupName
			// 
			txtNewGroupName.AccessibleDescription = null;
			txtNewGroupName.AccessibleName = null;
			resources.ApplyResources(txtNewGroupName, "txtNewGroupName");
			txtNewGroupName.BackgroundImage = null;
			txtNewGroupName.Font = null;
			txtNewGroupName.Name = "txtNewGroupName";
			// 
			// cbxExistingGroup
			// 
			cbxExistingGroup.AccessibleDescription = null;
			cbxExistingGroup.AccessibleName = null;
			resources.ApplyResources(cbxExistingGroup, "cbxExistingGroup");
			cbxExistingGroup.BackgroundImage = null;
			cbxExistingGroup.DataSource = groupsBindingSource;
			cbxExistingGroup.DisplayMember = "Name";
			cbxExistingGroup.DropDownStyle = ComboBoxStyle.DropDownList;
			cbxExistingGroup.Font = null;
			cbxExistingGroup.FormattingEnabled = true;
			cbxExistingGroup.Name = "cbxExistingGroup";
			cbxExistingGroup.ValueMember = "ID";
			// 
			// groupsBindingSource
			// 
			groupsBindingSource.DataMember = "Groups";
			groupsBindingSource.DataSource = applicationDatabaseDataSet;
			// 
			// applicationDatabaseDataSet
			// 
			applicationDatabaseDataSet.DataSetName = "ApplicationDatabaseDataSet";
			applicationDatabaseDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// rbtnNewGroup
			// 
			rbtnNewGroup.AccessibleDescription = null;
			rbtnNewGroup.AccessibleName = null;
			resources.ApplyResources(rbtnNewGroup, "rbtnNewGroup");
			rbtnNewGroup.BackgroundImage = null;
			rbtnNewGroup.Font = null;
			rbtnNewGroup.Name = "rbtnNewGroup";
			rbtnNewGroup.UseVisualStyleBackColor = true;
			// 
			// rbtnExistingGroup
			// 
			rbtnExistingGroup.AccessibleDescription = null;
			rbtnExistingGroup.AccessibleName = null;
			resources.ApplyResources(rbtnExistingGroup, "rbtnExistingGroup");
			rbtnExistingGroup.BackgroundImage = null;
			rbtnExistingGroup.Font = null;
			rbtnExistingGroup.Name = "rbtnExistingGroup";
			rbtnExistingGroup.UseVisualStyleBackColor = true;
			// 
			// rbtnNoGroup
			// 
			rbtnNoGroup.AccessibleDescription = null;
			rbtnNoGroup.AccessibleName = null;
			resources.ApplyResources(rbtnNoGroup, "rbtnNoGroup");
			rbtnNoGroup.BackgroundImage = null;
			rbtnNoGroup.Checked = true;
			rbtnNoGroup.Font = null;
			rbtnNoGroup.Name = "rbtnNoGroup";
			rbtnNoGroup.TabStop = true;
			rbtnNoGroup.UseVisualStyleBackColor = true;
			// 
			// groupsTableAdapter
			// 
			groupsTableAdapter.ClearBeforeFill = true;
			// 
			// label5
			// 
			label5.AccessibleDescription = null;
			label5.AccessibleName = null;
			resources.ApplyResources(label5, "label5");
			label5.Font = null;
			label5.Name = "label5";
			// 
			// cbxSex
			// 
			cbxSex.AccessibleDescription = null;
			cbxSex.AccessibleName = null;
			resources.ApplyResources(cbxSex, "cbxSex");
			cbxSex.BackgroundImage = null;
			cbxSex.DropDownStyle = ComboBoxStyle.DropDownList;
			cbxSex.Font = null;
			cbxSex.FormattingEnabled = true;
			cbxSex.Name = "cbxSex";
			// 
			// FrmSubject
			// 
			AcceptButton = btnOK;
			AccessibleDescription = null;
			AccessibleName = null;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			BackgroundImage = null;
			CancelButton = btnCancel;
			Controls.Add(cbxSex);
			Controls.Add(label5);
			Controls.Add(groupBox1);
			Controls.Add(dtpYOB);
			Controls.Add(label3);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			Controls.Add(label2);
			Controls.Add(txtFamilyName);
			Controls.Add(label1);
			Controls.Add(txtGivenName);
			Font = null;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = null;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FrmSubject";
			ShowInTaskbar = false;
			Load += new System.EventHandler(FrmSubject_Load);
			FormClosed += new FormClosedEventHandler(frmAddSubject_FormClosed);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((ISupportInitialize)groupsBindingSource).EndInit();
			((ISupportInitialize)applicationDatabaseDataSet).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		private TextBox txtGivenName;
		private Label label1;
		private Label label2;
		private TextBox txtFamilyName;
		private Button btnCancel;
		private Button btnOK;
		private Label label3;
		private DateTimePicker dtpYOB;
		private GroupBox groupBox1;
		private RadioButton rbtnNewGroup;
		private RadioButton rbtnExistingGroup;
		private RadioButton rbtnNoGroup;
		private Label lblExistingGroup;
		private Label label4;
		private TextBox txtNewGroupName;
		private ComboBox cbxExistingGroup;
		private Label label7;
		private TextBox txtNewGroupLocation;
		private Label label6;
		private TextBox txtNewGroupDescription;
		private ApplicationDatabaseDataSet applicationDatabaseDataSet;
		private BindingSource groupsBindingSource;
		private FenviTo.Vardagen.ApplicationDatabaseDataSetTableAdapters.GroupsTableAdapter groupsTableAdapter;
		private Label label5;
		private ComboBox cbxSex;
	}
}
