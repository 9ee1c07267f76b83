/*
 * Extension helpers fetch one DataRow from a DataSet or DataTable: either the first row, or the
 * first row that matches a CASE_ID filter.
 */
using System;
using System.Data;
using System.Linq;

namespace west
{
    public static class DataExtensionMethods
    {
        public static DataRow FirstRowOfTable(this DataSet ds, string tableName)
        {
            return (ds.Tables[tableName].Rows[0]);
        }

        public static DataRow FirstRow(this DataTable table)
        {
            return (table.Rows[0]);
        }

        public static DataRow SelectRowFromTable(this DataSet ds, string tableName, string case_id)
        {
            // case_id is inserted without quotes, so "42" gives the filter expression CASE_ID=42.
            string search = string.Format("CASE_ID={0}", case_id);
            DataRow[] rows = ds.Tables[tableName].Select(search);
            // If nothing matches, this throws instead of returning null. If several rows match,
            // only the first is returned.
            if (rows.Length == 0)
                throw new ArgumentException(string.Format("Case ID {0} not found in database.", case_id));
            return rows[0];
        }

    }
}
