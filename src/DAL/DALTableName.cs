/*
 * Lists table names for the database type of a connection entry. SQL Server names come from
 * INFORMATION_SCHEMA, Oracle names from ALL_Tables for the user of the entry, and any other type
 * from the OleDb schema through AccessHelper. On the Access path, only schema rows whose
 * Table_Type is TABLE are kept.
 */
using CreatePinYinMa.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OracleClient;

namespace CreatePinYinMa.DAL
{
    public class DALTableName
    {
        public IEnumerable<ModelTableName> SqlSelectMore(ModelConnStr m)
        {
            string tabSql;

            DataTable tableNameList = new DataTable();

            // These two tests are exact and case-sensitive, unlike the Contains test below. Any
            // other value, for example "sqlserver", takes the Access branch.
            if (m.DataBaseType == "SQLSERVER")
            {
                tabSql = "Select Table_Name From INFORMATION_SCHEMA.TABLES Order by Table_Name";
                SqlHelper sql_SQLSERVER = new SqlHelper();
                tableNameList = sql_SQLSERVER.SqlQueryDataTable(tabSql);
            }
            else if (m.DataBaseType == "ORACLE")
            {
                tabSql = "Select Table_Name From ALL_Tables where Owner= :oracleUserName Order by Table_Name";
                OracleHelper helper_ORACLE = new OracleHelper();
                // The single parameter goes through the params array and supplies the
                // :oracleUserName marker.
                tableNameList = helper_ORACLE.OraQueryDataTable(tabSql, new OracleParameter("oracleUserName", m.DataBaseUserName));
            }
            else//access
            {
                AccessHelper helper_ACCESS = new AccessHelper();
                tableNameList = helper_ACCESS.GetTableNameList();
            }

            List<ModelTableName> list = new List<ModelTableName>();
            foreach (DataRow dr in tableNameList.Rows)
            {
                // Table_Name also matches TABLE_NAME from the OleDb schema, because DataRow name
                // lookup falls back to ignoring case.
                string tableName = dr["Table_Name"].ToString();
                ModelTableName xm = new ModelTableName();

                if (m.DataBaseType.Contains("ACCESS"))
                {
                    // This keeps ordinary tables and drops rows of every other type that
                    // GetSchema("Tables") returns.
                    if (dr["Table_Type"].ToString()=="TABLE")
                    {
                        xm.TableName = tableName;
                        list.Add(xm);
                    }
                    
                }
                else
                {
                    xm.TableName = tableName;
                    list.Add(xm);
                }
                
            }
            return list;

        }


    }
}
