namespace FenviTo.Vardagen
{
    /// <summary>
    /// The codes editor showing only the codes of one category.
    /// </summary>
    public class FrmEditCodesForCategory : FrmEditCodes
    {
        public FrmEditCodesForCategory(int categoryID)
        {
            // The filter stays on the binding source when Load fills the codes table.
            FilterCodesToCategory(categoryID);
        }
    }

    public partial class FrmEditCodes
    {
        /// <summary>
        /// Lets the grid show only the codes of the given category.
        /// </summary>
        protected void FilterCodesToCategory(int categoryID)
        {
            this.codesBindingSource.Filter = "[" + this.applicationDatabaseDataSet.Codes.Category_IDColumn.ColumnName + "] = " + categoryID;
        }
    }
}
