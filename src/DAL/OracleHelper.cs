/*
 * Runs queries and updates against Oracle through System.Data.OracleClient. It uses the connection
 * string in the static PublicMethod.ConnStr, which must be set before any call. OraQueryDataTable
 * and OraQueryOneValue serve DALTableName, DALColumnName and DALGetRowCount. OraDataReader reads
 * the text and key of each row, derives pinyin and wubi codes through PublicMethod and GetWuBiMa,
 * and writes them back with one named-parameter update per row through the private OraQueryNon.
 * Every method opens its own connection and disposes it before returning.
 */
using CreatePinYinMa.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Linq;
using System.Text;

namespace CreatePinYinMa.DAL
{
    class OracleHelper
    {

        //执行一个查询，返回一个DataTable
        public DataTable OraQueryDataTable(string sql, params OracleParameter[] p)
        {
            using (OracleConnection conn = new OracleConnection(PublicMethod.ConnStr))
            {
                conn.Open();
                using (OracleCommand command = conn.CreateCommand())
                {
                    command.CommandText = sql;
                    // A null or empty p skips binding, so callers may pass no parameters at all.
                    if (p != null && p.Length > 0)
                    {
                        command.Parameters.AddRange(p);
                    }
                    DataTable dt = new DataTable();
                    OracleDataAdapter adapter = new OracleDataAdapter(command);
                    // Fill finds the connection already open and leaves it that way, so the using
                    // block closes it.
                    adapter.Fill(dt);
                    return dt;
                }
            }
        }


        //执行一个查询，返回第一行第一列的值
        public object OraQueryOneValue(string sql)
        {
            using (OracleConnection conn = new OracleConnection(PublicMethod.ConnStr))
            {
                conn.Open();
                using (OracleCommand command = conn.CreateCommand())
                {
                    command.CommandText = sql;
                    // Returns the first column of the first row, or null when the query yields no
                    // rows.
                    return command.ExecuteScalar();
                }
            }
        }




        //转换拼音码
        public static void OraDataReader(ModelZhuanPinYinCS m)
        {
            string tableName = m.TableName;
            string haiZi_ZiDuan = m.ZiDuan_HaiZi;
            string pinYinMa_ZiDuan = m.ZiDuan_PinYinMa;
            string wuBiMa_ZiDuan = m.ZiDuan_WuBiMa;
            string zhuJian_ZiDuan = m.ZiDuan_ZhuJian;


            // With text column NAME, key ID and table GOODS this gives "Select NAME,ID From
            // GOODS".
            string sql = string.Format("Select {0},{1} From {2}", haiZi_ZiDuan, zhuJian_ZiDuan, tableName);

            GetWuBiMa wuBi = new GetWuBiMa();


            string strPinYin;
            string strWuBi;
            string haiZi;
            object zhuJian;
            using (OracleConnection conn = new OracleConnection(PublicMethod.ConnStr))
            {
                conn.Open();

                PublicMethod pinYin = new PublicMethod();
                using (OracleCommand cmd = new OracleCommand(sql, conn))
                {
                    OracleDataReader dr = cmd.ExecuteReader();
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
                            List<OracleParameter> pars = new List<OracleParameter>();
                            StringBuilder sqlBuilder = new StringBuilder();
                            sqlBuilder.Append("update ").Append(tableName).Append(" set ");
                            if (!string.IsNullOrWhiteSpace(pinYinMa_ZiDuan))
                            {
                                // Each marker name matches the name of the parameter added with
                                // it: pinYin, wuBi and zhuJian.
                                sqlBuilder.Append(pinYinMa_ZiDuan).Append("=:pinYin");
                                pars.Add(new OracleParameter("pinYin", strPinYin));
                            }

                            if (!string.IsNullOrWhiteSpace(wuBiMa_ZiDuan))
                            {
                                // The comma is written only when a pinyin assignment came first.
                                // With PY, WB and key ID on table T the text is "update T set
                                // PY=:pinYin,WB=:wuBi where ID=:zhuJian".
                                if (!string.IsNullOrWhiteSpace(pinYinMa_ZiDuan)) sqlBuilder.Append(",");
                                sqlBuilder.Append(wuBiMa_ZiDuan).Append("=:wuBi");
                                pars.Add(new OracleParameter("wuBi", strWuBi));
                            }


                            sqlBuilder.Append(" where ").Append(zhuJian_ZiDuan).Append("=:zhuJian");
                            pars.Add(new OracleParameter("zhuJian", zhuJian));

                            // Each update runs on its own connection opened by OraQueryNon, while
                            // this connection stays held by the open reader.
                            OraQueryNon(sqlBuilder.ToString(), pars.ToArray());
                        }
                    }
                }
            }
        }





        //不带返回值的执行命令
        public static void OraQueryNon(string sql)
        {

            using (OracleConnection conn = new OracleConnection(PublicMethod.ConnStr))
            {
                conn.Open();
                using (OracleCommand cmd = new OracleCommand(sql, conn))
                {
                    // CommandTimeout is counted in seconds, so a statement may run for up to three
                    // minutes before it is cancelled.
                    cmd.CommandTimeout = 180;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        //带参数的执行命令
        private static void OraQueryNon(string sql, OracleParameter[] p)
        {
            // Called only from OraDataReader, which builds the marker names and the parameter
            // names together.
            using (OracleConnection conn = new OracleConnection(PublicMethod.ConnStr))
            {
                conn.Open();
                using (OracleCommand cmd = new OracleCommand(sql, conn))
                {
                    cmd.CommandTimeout = 180;
                    cmd.Parameters.AddRange(p);
                    cmd.ExecuteNonQuery();
                }
            }
        }






    }
}
