/*
 * Counts the rows of one table and returns the count as text. The database type is read from
 * pars[0] and the table name from pars[1].
 */
using CreatePinYinMa.Model;
using System;
using System.Linq;

namespace CreatePinYinMa.DAL
{
    class DALGetRowCount
    {
        public string RowCount(string[] pars)
        { 

             string sql;
             string dataBaseType =  pars[0];
             string tableName =  pars[1];
             string rowCount;
            // Every branch sends the same Count(*) text and differs only in the helper that runs
            // it. A table holding 42 rows comes back as "42".
            if (dataBaseType.Contains("SQLSERVER"))
            {
                sql = "Select Count(*) From " + tableName;
                SqlHelper helper_SQLSERVER = new SqlHelper();
                rowCount = helper_SQLSERVER.SqlQueryOneValue(sql).ToString();
            }
            else if (dataBaseType.Contains("ORACLE"))
            {
                sql = "Select Count(*) From " + tableName;
                OracleHelper helper_ORACLE = new OracleHelper();
                rowCount = helper_ORACLE.OraQueryOneValue(sql).ToString();
            }
            else//access
            { 
                sql = "Select Count(*) From " + tableName;
                AccessHelper helper_ACCESS = new AccessHelper();
                rowCount = helper_ACCESS.SqlQueryOneValue(sql).ToString();
            }

            return rowCount;

        }


    }
}
