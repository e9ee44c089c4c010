/*
 * Runs schema lookups, scalar queries and row-by-row code conversion against an Access-style
 * database over OleDb. It uses the connection string in the static PublicMethod.ConnStr, which
 * must be set before any call. Each method opens its own connection and disposes it before
 * returning. DALTableName, DALColumnName and DALGetRowCount use the schema and scalar methods.
 * SqlDataReader reads the text and key of every row, derives a pinyin code through PublicMethod
 * and a wubi code through GetWuBiMa, and writes both back with one parameterized update per row
 * through the private SqlQueryNon.
 */
using CreatePinYinMa.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;

namespace CreatePinYinMa.DAL
{

    public class AccessHelper
    {
        //获得表名称
        public DataTable GetTableNameList()
        {
            OleDbConnection conn = new OleDbConnection(PublicMethod.ConnStr);
            try
            {
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }
                // GetSchema("Tables") returns one row per schema entry, with TABLE_NAME and
                // TABLE_TYPE among its columns. DALTableName keeps only the rows whose type is
                // TABLE, so views and other entries never reach the table list.
                DataTable tableNameList = conn.GetSchema("Tables");
                return tableNameList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Close runs only when the connection opened; Dispose runs even if Open threw.
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
                // Dispose sits outside the state check so the connection is released even when
                // Open threw and the state never became Open.
                conn.Dispose();
            }
        }

        //执行一个查询，返回第一行第一列的值
        public object SqlQueryOneValue(string sql)
        {
            using (OleDbConnection conn = new OleDbConnection(PublicMethod.ConnStr))
            {
                conn.Open();
                using (OleDbCommand command = conn.CreateCommand())
                {
                    command.CommandText = sql;
                    // Returns the first column of the first row, or null when the query yields no
                    // rows; DALGetRowCount calls ToString on it for its Count(*) result.
                    return command.ExecuteScalar();
                }
            }
        }

        //获得列名称
        public DataTable GetColumnNameList(string tableName)
        {
            using (OleDbConnection conn = new OleDbConnection(PublicMethod.ConnStr))
            {
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }
                using (OleDbCommand command = conn.CreateCommand())
                {
                    // The restriction array is ordered catalog, schema, table, column, so putting
                    // tableName third limits the result to that table's columns, and each null
                    // leaves its part unrestricted.
                    DataTable columnNameList = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, tableName, null });
                    return columnNameList;
                }
            }
        }

        //转换拼音码
        public static void SqlDataReader(ModelZhuanPinYinCS m)
        {
            string tableName = m.TableName;
            string haiZi_ZiDuan = m.ZiDuan_HaiZi;
            string pinYinMa_ZiDuan = m.ZiDuan_PinYinMa;
            string wuBiMa_ZiDuan = m.ZiDuan_WuBiMa;
            string zhuJian_ZiDuan = m.ZiDuan_ZhuJian;
           
           // With text column NAME, key ID and table GOODS this gives "Select NAME,ID From GOODS".
           string sql = string.Format("Select {0},{1} From {2}", haiZi_ZiDuan, zhuJian_ZiDuan, tableName);

            string strPinYin;
            string strWuBi;
            string haiZi;
            object zhuJian;
            using (OleDbConnection conn = new OleDbConnection(PublicMethod.ConnStr))
            {
                conn.Open();

                PublicMethod pinYin = new PublicMethod();
                GetWuBiMa wuBi = new GetWuBiMa();
                using (OleDbCommand cmd = new OleDbCommand(sql, conn))
                {
                    OleDbDataReader dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            // Removes ASCII spaces and full-width ideographic spaces before
                            // conversion, so "张 三" is converted as "张三".
                            haiZi = dr[0].ToString().Replace(" ", "").Replace("　", "");
                            // The key keeps the type it has in the database, so the where
                            // parameter is compared in that same type.
                            zhuJian = dr[1];
                            strPinYin = pinYin.PinYinMa(haiZi);
                            strWuBi = wuBi.WuBiMa(haiZi);

                            // A new parameter list and new SQL text are built for each row,
                            // because the values change from row to row.
                            List<OleDbParameter> pars = new List<OleDbParameter>();
                            StringBuilder sqlBuilder = new StringBuilder();
                            sqlBuilder.Append("update ").Append(tableName).Append(" set ");
                            // OleDb binds ? markers by position, so the parameters are added in
                            // the same order as their markers appear: pinyin first, then wubi,
                            // then the key.
                            if (!string.IsNullOrWhiteSpace(pinYinMa_ZiDuan))
                            {
                                sqlBuilder.Append(pinYinMa_ZiDuan).Append("=?");
                                pars.Add(new OleDbParameter("pinYin", strPinYin));
                            }

                            if (!string.IsNullOrWhiteSpace(wuBiMa_ZiDuan))
                            {
                                // The comma is written only when a pinyin assignment came first.
                                // With PY, WB and key ID on table T the text is "update T set
                                // PY=?,WB=? where ID=?". With only WB it is "update T set WB=?
                                // where ID=?".
                                if (!string.IsNullOrWhiteSpace(pinYinMa_ZiDuan)) sqlBuilder.Append(",");
                                sqlBuilder.Append(wuBiMa_ZiDuan).Append("=?");
                                pars.Add(new OleDbParameter("wuBi", strWuBi));
                            }


                            sqlBuilder.Append(" where ").Append(zhuJian_ZiDuan).Append("=?");
                            pars.Add(new OleDbParameter("zhuJian", zhuJian));
                            // Each update runs on its own connection opened by SqlQueryNon, while
                            // this connection stays held by the open reader.
                            SqlQueryNon(sqlBuilder.ToString(), pars.ToArray());

                        }
                    }
                }
            }
        }






        //不带返回值的执行命令
        public static void SqlQueryNon(string sql)
        {

            // Runs a statement without parameters and discards any result, on a connection it
            // opens and closes itself.
            using (OleDbConnection conn = new OleDbConnection(PublicMethod.ConnStr))
            {
                conn.Open();
                using (OleDbCommand cmd = new OleDbCommand(sql, conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        //带参数的执行命令
        private static void SqlQueryNon(string sql, OleDbParameter[] p)
        {
            // Called only from SqlDataReader, which must supply the parameters in the order of the
            // ? markers in sql.
            using (OleDbConnection conn = new OleDbConnection(PublicMethod.ConnStr))
            {
                conn.Open();
                using (OleDbCommand cmd = new OleDbCommand(sql, conn))
                {
                    cmd.Parameters.AddRange(p);
                    cmd.ExecuteNonQuery();
                }
            }
        }



    }//end class
}//end namespace
