/*
 * Lists the column names of one table, choosing a SQL Server, Oracle or OleDb lookup by the
 * database type in the parameter array. Each branch fills a DataTable that has a Column_Name
 * column, or COLUMN_NAME from the OleDb schema. The final loop turns each row into a
 * ModelColumnName.
 */
using CreatePinYinMa.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Data.OleDb;

namespace CreatePinYinMa.DAL
{
    class DALColumnName
    {
        public IEnumerable<ModelColumnName> SqlSelectMore(string[] pars)
        {

            string colSql;
            // pars must hold at least three entries, in the order type, table and Oracle owner,
            // because all three are read before branching, even where the owner goes unused.
            string dataBaseType = pars[0];
            string tableName = pars[1];
            string oracleUserName = pars[2];

            DataTable columnNameList = new DataTable();
            // Contains matches the type as a substring, so a label that includes "SQLSERVER" also
            // takes this branch. Any type matching neither tag falls through to the OleDb branch.
            if (dataBaseType.Contains("SQLSERVER"))
            {
                colSql = "Select Column_Name From INFORMATION_SCHEMA.COLUMNS where Table_Name=@tableName";
                SqlParameter[] par = new SqlParameter[] { new SqlParameter("tableName", SqlDbType.VarChar) };
                par[0].Value = tableName;
                SqlHelper helper_SQLSERVER = new SqlHelper();
                columnNameList = helper_SQLSERVER.SqlQueryDataTable(colSql, par);
            }
            else if (dataBaseType.Contains("ORACLE"))
            {
                colSql = "Select Column_Name From All_Tab_Columns where Table_Name = :tableName And Owner= :oracleUserName";
                OracleParameter[] par = new OracleParameter[] { 
                    new OracleParameter("tableName", SqlDbType.VarChar), 
                    new OracleParameter("oracleUserName", SqlDbType.VarChar) 
                };
                par[0].Value = tableName;
                // The Oracle lookup is limited to the owner, so a table with the same name under
                // another user contributes no columns.
                par[1].Value = oracleUserName;
                OracleHelper helper_ORACLE = new OracleHelper();
                columnNameList = helper_ORACLE.OraQueryDataTable(colSql, par);
            }
            else//access
            {
                AccessHelper helper_ACCESS = new AccessHelper();
                columnNameList = helper_ACCESS.GetColumnNameList(tableName);
            }

            List<ModelColumnName> list = new List<ModelColumnName>();
            foreach (DataRow dr in columnNameList.Rows)
            {
                ModelColumnName m = new ModelColumnName();
                // DataRow lookup by name falls back to ignoring case when only one column matches,
                // so this also reads the uppercase COLUMN_NAME of the OleDb schema table.
                m.ColumnName = dr["Column_Name"].ToString();
                list.Add(m);
            }
            return list;

        }

    }
}
