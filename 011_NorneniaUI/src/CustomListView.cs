/*
 * A ListView whose column widths and column display order can be read and written as
 * comma-separated strings, one number per column in Columns order. Both public properties share
 * one getter and one setter helper, and a private enum selects which column attribute they handle.
 * Values are matched to columns by position and applied only to columns that already exist. The
 * setters therefore only take effect once the columns have been added.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Nornenia.UI
{
    public class CustomListView : ListView
    {
        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public CustomListView()
        {
            InitializeComponent();
        }
        public CustomListView(System.ComponentModel.IContainer container)
        {
            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);

            InitializeComponent();
        }

        #region Display Indexes

        [DefaultValueAttribute("")]
        public string DisplayIndexes
        {
            get { return GetPropertiesValue(CustomProperties.DisplayIndexes); }
            set { SetPropertiesValue(CustomProperties.DisplayIndexes, value); }
        }

        #endregion

        #region Column Widths

        [DefaultValueAttribute("")]
        public string ColumnWidths
        {
            get { return GetPropertiesValue(CustomProperties.ColumnWidths); }
            set { SetPropertiesValue(CustomProperties.ColumnWidths, value); }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Appends each column's value plus a comma, then trims trailing commas. Widths 60, 120 and
        /// 80 give "60,120,80". A list with no columns gives an empty string.
        /// </summary>
        private string GetPropertiesValue(CustomProperties cp)
        {
            string sRet = string.Empty;

            for (int count = 0; count < this.Columns.Count; count++)
            {
                if (CustomProperties.ColumnWidths.Equals(cp))
                {
                    sRet += this.Columns[count].Width.ToString();
                    sRet += ",";
                }
                else if (CustomProperties.DisplayIndexes.Equals(cp))
                {
                    sRet += this.Columns[count].DisplayIndex.ToString();
                    sRet += ",";
                }
            }

            sRet = sRet.TrimEnd(',');

            return sRet;
        }

        /// <summary>
        /// Entry i applies to column i. Extra entries are ignored, and missing or non-numeric
        /// entries leave that column unchanged. On three columns, "50,x" sets only column 0's width
        /// to 50. The value must be non-null because Split is called on it.
        /// </summary>
        private void SetPropertiesValue(CustomProperties cp, string value)
        {
            string[] splitedValue = value.Split(',');

            for (int count = 0; count < this.Columns.Count; count++)
            {
                int itemValue;
                if (count < splitedValue.Length)
                {
                    if (int.TryParse(splitedValue[count], out itemValue))
                    {
                        if (CustomProperties.ColumnWidths.Equals(cp))
                        {
                            this.Columns[count].Width = itemValue;
                        }
                        else if (CustomProperties.DisplayIndexes.Equals(cp))
                        {
                            // Display indexes are assigned one column at a time in Columns order.
                            this.Columns[count].DisplayIndex = itemValue;
                        }
                    }
                }
            }
        }

        #endregion

        #region Component Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary>
        /// Selects which column attribute the shared helpers read or write.
        /// </summary>
        private enum CustomProperties
        {
            DisplayIndexes = 0,
            ColumnWidths = 1,
        }
    }
}
