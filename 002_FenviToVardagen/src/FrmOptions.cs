/*
 * Shows the application's shared settings in a property grid as an edit dialog, keeping each
 * change so it can be rolled back. The Load handler binds the grid, records every setting's
 * current value and clears the undo stack. Each grid edit then pushes an UndoSetting holding that
 * setting's previous value and refreshes the recorded value. On close, the OK result saves the
 * settings; any other result pops and undoes every entry, newest first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Configuration;

using FenviTo.Vardagen.Properties;

namespace FenviTo.Vardagen
{
    public class FrmOptions : Form
    {
        /// <summary>
        /// Holds one setting's name and prior value and writes that value back into the same
        /// settings object on Undo; a second Undo on the same entry throws.
        /// </summary>
        private class UndoSetting
        {
            private ApplicationSettingsBase settings;
            private string propertyName;
            private bool undone;
            private Object oldValue;

            public UndoSetting(ApplicationSettingsBase settings, string propertyName, Object oldValue)
            {
                this.settings = settings;
                this.propertyName = propertyName;
                this.oldValue = oldValue;
                this.undone = false;
            }

            public void Undo()
            {
                if (undone)
                {
                    throw new InvalidOperationException("Already undone!");
                }
                settings[propertyName] = oldValue;
                undone = true;
            }

            /// <summary>
            /// True until Undo has run once.
            /// </summary>
            protected bool CanUndo
            {
                get { return undone == false; }
            }
        }

        internal Settings settings;
        /// <summary>
        /// Newest change on top, so popping undoes changes in reverse order and a setting changed
        /// twice ends at the value it had before its first change.
        /// </summary>
        private Stack<UndoSetting> undoStack;
        // The value of each setting before its last change. Mono's PropertyGrid reports the new
        // value as the event's OldValue, so the old one is kept here.
        private Dictionary<string, Object> values = new Dictionary<string, Object>();

        private IContainer components;
        private Panel panel2;
        private PropertyGrid thePropertyGrid;
        private Panel panel1;
        private Button btnCancel;
        private Button btnOK;
        
        /// <summary>
        /// The number of times something has been changed.
        /// </summary>
        public int ChangeCount
        {
            get
            {
                // Counts recorded changes, not distinct settings: editing one property twice gives
                // 2, and the count falls to 0 after UndoAll.
                return undoStack.Count;
            }
        }

        public FrmOptions()
        {
            InitializeComponent();
            // Settings.Default is the shared instance, so edits reach the rest of the program at
            // once; only the undo on close takes them back out.
            settings = Settings.Default;
            undoStack = new Stack<UndoSetting>();
            thePropertyGrid.PropertyValueChanged += thePropertyGrid_PropertyValueChanged;
        }

        private void thePropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            string name = e.ChangedItem.PropertyDescriptor.Name;
            // The previous value comes from the recorded values when the name is known; the
            // event's OldValue is used only for names that were never recorded.
            undoStack.Push(new UndoSetting(settings, name, values.ContainsKey(name) ? values[name] : e.OldValue));
            // Recording the new value makes it the previous value for the next edit: changing A
            // from 1 to 2 to 3 pushes entries holding 1 and then 2, and undoing both leaves 1.
            values[name] = settings[name];
        }

        private void frmSettings_Load(object sender, EventArgs e)
        {
            thePropertyGrid.SelectedObject = settings;
            // Every property is recorded before any edit, so the first change of each setting has
            // a known previous value.
            foreach (SettingsProperty property in settings.Properties) { values[property.Name] = settings[property.Name]; }
            // Discard undo actions caused by loading
            undoStack.Clear();
        }

        /// <summary>
        /// Perform undo on all cached settings.
        /// </summary>
        protected void UndoAll()
        {
            while (undoStack.Count > 0)
            {
                undoStack.Pop().Undo();
            }
        }

        private void FrmOptions_FormClosed(object sender, FormClosedEventArgs e)
        {
            // btnOK sets DialogResult to OK; Cancel or any other close reverts every change
            // instead of saving.
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                settings.Save();
            }
            else
            {
                // undo all the changes
                UndoAll();
            }
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmOptions));
            this.panel2 = new Panel();
            this.thePropertyGrid = new PropertyGrid();
            this.panel1 = new Panel();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.thePropertyGrid);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // thePropertyGrid
            // 
            this.thePropertyGrid.AccessibleDescription = null;
            this.thePropertyGrid.AccessibleName = null;
            resources.ApplyResources(this.thePropertyGrid, "thePropertyGrid");
            this.thePropertyGrid.BackgroundImage = null;
            this.thePropertyGrid.Font = null;
            this.thePropertyGrid.Name = "thePropertyGrid";
            this.thePropertyGrid.PropertySort = PropertySort.Alphabetical;
            this.thePropertyGrid.ToolbarVisible = false;
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // FrmOptions
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = null;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.Name = "FrmOptions";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.frmSettings_Load);
            this.FormClosed += new FormClosedEventHandler(this.FrmOptions_FormClosed);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
