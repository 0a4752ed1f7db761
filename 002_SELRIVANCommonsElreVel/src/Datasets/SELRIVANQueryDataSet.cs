using System;
using System.Data;
using System.Globalization;
using System.Text;

using SELRIVAN.Commons.ElreVel.Commons;

namespace SELRIVAN.Commons.ElreVel.Datasets
{
    /// <summary>
    /// 抽出条件の一覧。AddFilter で条件を積み、GetFilter で DataView.RowFilter /
    /// DataTable.Compute 用の条件式（AND 結合）を得る。
    /// </summary>
    [Serializable]
    public class SELRIVANQueryDataSet : DataSet
    {
        private DataTable _FilterTable;

        public SELRIVANQueryDataSet()
        {
            this.DataSetName = "SELRIVANQueryDataSet";
            this._FilterTable = new DataTable("FilterTable");
            this._FilterTable.Columns.Add("ColumnName", typeof(string));
            this._FilterTable.Columns.Add("FilterMethod", typeof(SELRIVANCommon.FilterMethodEnum));
            this._FilterTable.Columns.Add("Value", typeof(object));
            this.Tables.Add(this._FilterTable);
        }

        /// <summary>
        /// 抽出条件を追加する
        /// </summary>
        /// <param name="columnName">列名</param>
        /// <param name="filterMethod">比較方法</param>
        /// <param name="value">値（null は NULL との比較）</param>
        public void AddFilter(string columnName, SELRIVANCommon.FilterMethodEnum filterMethod, object value)
        {
            this._FilterTable.Rows.Add(columnName, filterMethod, (value == null) ? DBNull.Value : value);
        }

        /// <summary>
        /// 抽出条件式を取得する
        /// </summary>
        public string GetFilter()
        {
            StringBuilder filter = new StringBuilder();
            foreach (DataRow row in this._FilterTable.Rows)
            {
                if (filter.Length > 0)
                {
                    filter.Append(" AND ");
                }
                string column = "[" + ((string)row["ColumnName"]).Replace("]", "\\]") + "]";
                object value = row["Value"];
                // 比較方法は Equals のみ
                if (value == DBNull.Value)
                {
                    filter.Append(column + " IS NULL");
                }
                else
                {
                    filter.Append(column + " = " + GetFilterValue(value));
                }
            }
            return filter.ToString();
        }

        /// <summary>
        /// 条件式に書く値の表記
        /// </summary>
        private static string GetFilterValue(object value)
        {
            if (value is DateTime)
            {
                return "#" + ((DateTime)value).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            }
            if (value is IConvertible && !(value is string) && !(value is char))
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            return "'" + Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
        }
    }
}
