/*
 * Checks that cancelling the options form restores settings changed through its property grid,
 * even when one setting was changed twice.
 */
using System.Reflection;
using System.Windows.Forms;
using FenviTo.Vardagen.Properties;
using Xunit;

namespace FenviTo.Vardagen.Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// Changes a setting the way the property grid does when the user edits its value.
        /// </summary>
        private static void EditInGrid(FrmOptions form, string name, object value)
        {
            PropertyGrid grid = Controls.Field<PropertyGrid>(form, "thePropertyGrid");
            GridItem root = grid.SelectedGridItem;
            // SelectedGridItem can be any entry, so the search starts from the root.
            while (root.Parent != null) { root = root.Parent; }
            foreach (GridItem category in root.GridItems)
            {
                GridItem item = category.Label == name ? category : null;
                // A label may match a category or one of its children; the last match in a
                // category is set, and every category is searched.
                foreach (GridItem child in category.GridItems) { if (child.Label == name) { item = child; } }
                // SetValue is called by reflection with the new value, as the grid does after an
                // edit.
                if (item != null) { item.GetType().GetMethod("SetValue", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(item, new object[] { value, null }); }
            }
        }

        [Fact]
        public void Cancel_RestoresEveryChange()
        {
            string before = Settings.Default.PreferedCulture;
            using (FrmOptions form = new FrmOptions())
            {
                form.Show();
                EditInGrid(form, "PreferedCulture", "sv-SE");
                EditInGrid(form, "PreferedCulture", "fr-FR");
                Assert.Equal("fr-FR", Settings.Default.PreferedCulture);
                // Every edit counts, so two edits of one setting give 2.
                Assert.Equal(2, form.ChangeCount);

                form.DialogResult = DialogResult.Cancel;
                form.Close();
            }
            // After Cancel, the value from before both edits is back, not only the one from before
            // the last edit.
            Assert.Equal(before, Settings.Default.PreferedCulture);
        }
    }
}
