/*
 * Runs queries and updates against SQL Server through SqlClient. It uses the connection string in
 * the static PublicMethod.ConnStr, which must be set before any call. SqlQueryDataTable and
 * SqlQueryOneValue serve DALTableName, DALColumnName and DALGetRowCount. SqlDataReader reads the
 * text and key of each row, derives pinyin and wubi codes through PublicMethod and GetWuBiMa, and
 * writes them back with one @-parameter update per row through the private SqlQueryNon. Every
 * method opens its own connection and disposes it before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using CreatePinYinMa.Model;

namespace CreatePinYinMa.DAL
{
    public class SqlHelper
    {
        
        //执行一个查询，返回一个DataTable
        public DataTable SqlQueryDataTable(string sql, params SqlParameter[] p)
        {
            using (SqlConnection conn = new SqlConnection(PublicMethod.ConnStr))
            {
                conn.Open();
                using (SqlCommand command = conn.CreateCommand())
                {
                    // CommandTimeout is counted in seconds, so 15000 lets a query run for a little
                    // over four hours.
                    command.CommandTimeout = 15000;
                    command.CommandText = sql;
                    // A null or empty p skips binding, so callers may pass no parameters at all.
                    if (p != null && p.Length > 0)
                    {
                        command.Parameters.AddRange(p);
                    }
                    DataTable dt = new DataTable();
                    SqlDataAdapter adapter = new SqlDataAdapter(command);
                    adapter.Fill(dt);
                    return dt;
                }
            }
        }


        //执行一个查询，返回第一行第一列的值
        public object SqlQueryOneValue(string sql)
        {
            using (SqlConnection conn = new SqlConnection(PublicMethod.ConnStr))
            {
                conn.Open();
                using (SqlCommand command = conn.CreateCommand())
                {
                    command.CommandText = sql;
                    // Returns the first column of the first row, or null when the query yields no
                    // rows. This method sets no timeout, so the default timeout applies.
                    return command.ExecuteScalar();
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

            // With text column NAME, key ID and table GOODS this gives "Select NAME,ID From
            // GOODS".
            string sql = string.Format("Select {0},{1} From {2}", haiZi_ZiDuan, zhuJian_ZiDuan, tableName);

            string strPinYin;
            string strWuBi;
            string haiZi;
            object zhuJian;
            using (SqlConnection conn = new SqlConnection(PublicMethod.ConnStr))
            {
                conn.Open();

                PublicMethod pinYin = new PublicMethod();
                GetWuBiMa wuBi = new GetWuBiMa();
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    // While this reader stays open, SqlClient will not run another command on the
                    // same connection unless multiple active result sets are enabled, so the
                    // updates below use separate connections.
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            // Removes ASCII spaces and full-width ideographic spaces before
                            // conversion, so "张 三" is converted as "张三".
                            haiZi = dr[0].ToString().Replace(" ", "").Replace("　", "");
                            // The key keeps the type it has in the database, so the @zhuJian
                            // parameter is compared in that same type.
                            zhuJian = dr[1];
                            strPinYin = pinYin.PinYinMa(haiZi);
                            strWuBi = wuBi.WuBiMa(haiZi);

                            // A new parameter list and new SQL text are built for each row,
                            // because the values change from row to row.
                            List<SqlParameter> pars = new List<SqlParameter>();
                            StringBuilder sqlBuilder = new StringBuilder();
                            sqlBuilder.Append("update ").Append(tableName).Append(" set ");
                            if (!string.IsNullOrWhiteSpace(pinYinMa_ZiDuan))
                            {
                                sqlBuilder.Append(pinYinMa_ZiDuan).Append("=@pinYin");
                                pars.Add(new SqlParameter("pinYin", strPinYin));
                            }

                            if (!string.IsNullOrWhiteSpace(wuBiMa_ZiDuan))
                            {
                                // The comma is written only when a pinyin assignment came first.
                                // With PY, WB and key ID on table T the text is "update T set
                                // PY=@pinYin,WB=@wuBi where ID=@zhuJian". With only WB it is
                                // "update T set WB=@wuBi where ID=@zhuJian".
                                if (!string.IsNullOrWhiteSpace(pinYinMa_ZiDuan)) sqlBuilder.Append(",");
                                sqlBuilder.Append(wuBiMa_ZiDuan).Append("=@wuBi");
                                pars.Add(new SqlParameter("wuBi", strWuBi));
                            }

                            sqlBuilder.Append(" where ").Append(zhuJian_ZiDuan).Append("=@zhuJian");
                            pars.Add(new SqlParameter("zhuJian", zhuJian));
                            // Each update runs on its own connection opened by SqlQueryNon, one
                            // round trip per row read.
                            SqlQueryNon(sqlBuilder.ToString(), pars.ToArray());
                        }
                    }
                }
            }
        }






        //不带返回值的执行命令
        public static void SqlQueryNon(string sql)
        {

            using (SqlConnection conn = new SqlConnection(PublicMethod.ConnStr))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    // A statement may run for up to three minutes, since CommandTimeout is counted
                    // in seconds.
                    cmd.CommandTimeout = 180;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        //带参数的执行命令
        private static void SqlQueryNon(string sql, SqlParameter[] p)
        {
            // Called only from SqlDataReader, whose @ markers match the names of the parameters it
            // adds.
            using (SqlConnection conn = new SqlConnection(PublicMethod.ConnStr))
            {
                conn.Open();
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                {
                    cmd.CommandTimeout = 180;
                    cmd.Parameters.AddRange(p);
                    cmd.ExecuteNonQuery();
                }
            }
        }





    }//end class
}//end namespace
