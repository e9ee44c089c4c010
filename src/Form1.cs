/*
 * Runs a form that prepares and starts a code-generation run over one database table. At startup
 * it fills the connection list. Connecting parses a "type||connection string" entry into mConnStr
 * and lists the tables, and choosing a table lists its columns in four pickers. Creating starts
 * CreatePinYinMa on a background thread. That thread calls back to the UI thread to copy the
 * pickers into m and show the row count. It then passes m to the SQL Server, Oracle or Access
 * helper chosen by mConnStr.DataBaseType, and calls back again to unlock the controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using CreatePinYinMa.Model;//实体类
using CreatePinYinMa.DAL;//数据访问层
using CreatePinYinMa.BLL;//业务逻辑层

namespace CreatePinYinMa
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            // The delegates wrap GetTextValue and ButtonEnable so the worker thread can run them
            // on the UI thread through Invoke.
            dgGetTextValue = new DelegateGetTextValue(GetTextValue);
            dgConfigButtonEnable = new DelegateConfigButtonEnable(ButtonEnable);
        }

        /// <summary>
        /// Filled by GetTextValue with the table and column names, then handed to a database helper
        /// on the worker thread.
        /// </summary>
        ModelZhuanPinYinCS m = new ModelZhuanPinYinCS();

        /// <summary>
        /// Holds the type, connection string and user name from the last connect, all upper-cased.
        /// The table, column and row-count lookups read it.
        /// </summary>
        ModelConnStr mConnStr = new ModelConnStr();

        DelegateGetTextValue dgGetTextValue = null;

        DelegateConfigButtonEnable dgConfigButtonEnable = null;


        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            ReadConnStr();
        }

        /// <summary>
        /// 打开配置文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenIni_Click(object sender, EventArgs e)
        {
            MyIO f = new MyIO();

            string iniPath = f.ConnectString();

            // Opens the returned path in Notepad; nothing here waits for the edit or reloads the
            // list afterwards.
            System.Diagnostics.Process.Start("notepad.exe", iniPath);

        }

        /// <summary>
        /// 连接数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConnDataBase_Click(object sender, EventArgs e)
        {

            string connStr = cboConnectString.Text;
            
            // Without "||" the split below would give no second piece, and pars[1] would not
            // exist.
            if (!connStr.Contains("||"))
            {
                MessageBox.Show("连接字符串有误，必须包含||，前为数据库类型，后为连接字符串，格式如下：\n SqlServer||连接字符串\n Oracle||连接字符串", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //如果是access，Access文件的路径要单独处理
            if (connStr.ToUpper().Contains("ACCESS"))
            {
                // The path is appended before the empty check, so an Access entry must end where
                // the path goes. For example, "ACCESS||...;DATA SOURCE=" plus "d.mdb" gives
                // "...;DATA SOURCE=d.mdb".
                connStr += txtAccess.Text;
                if (string.IsNullOrEmpty(txtAccess.Text))
                {
                    MessageBox.Show("请选择Access数据库文件");
                    return;
                }
            }

            // Only the first two pieces are used. PublicMethod keeps the original case, while
            // mConnStr is upper-cased so that CreatePinYinMa can compare DataBaseType with
            // "SQLSERVER" and "ORACLE".
            string [] pars = connStr.Split(new string[]{"||"}, StringSplitOptions.RemoveEmptyEntries);
            
            //公共变量,连接字符串
            PublicMethod.ConnStr = pars[1];
            //连接数据库的实体
            mConnStr.ConnStr = pars[1].ToUpper();
            mConnStr.DataBaseType = pars[0].ToUpper();

            string getUserName = mConnStr.ConnStr;
            // This takes the text after the first USER ID, USER, UID or OLEDB up to the next ';'.
            // The input is already upper-cased. For example, "SERVER=.;UID=SA;PWD=1" splits into
            // "SERVER=.;" and "=SA;PWD=1", giving "=SA", which becomes "SA" below; "USER ID" is
            // listed before "USER" so that its "ID" is not kept. There must be text before the key,
            // because empty entries are removed and index 1 must exist.
            getUserName = getUserName.Split(new string[] { "USER ID", "USER", "UID", "OLEDB" }, StringSplitOptions.RemoveEmptyEntries)[1].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries)[0];
            getUserName = getUserName.Replace("=", "");
            getUserName = getUserName.Replace(" ", "");
            getUserName = getUserName.Replace("　", "");
            mConnStr.DataBaseUserName = getUserName;
            //读取数据表清单到界面列表
            TableNameList(mConnStr);
            
            lblZhuangTai.Text = "数据库连接成功";
            pnlZhuangTai.Visible = true;
            btnCreate.Enabled = true;
            timerLBLZhuangTai.Enabled = true;
            // The interval is set after enabling, and the change restarts the countdown, so the
            // status panel hides about two seconds later through timerLBLZhuangTai_Tick.
            timerLBLZhuangTai.Interval = 2000;
        }

        /// <summary>
        /// 表名修改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
           // Clearing drops each selection to -1, so the pickers never mix columns from two
           // tables.
           cboHanZi.Items.Clear();
           cboBaoCunPYM.Items.Clear();
           cboZhuJian.Items.Clear();
           cboBaoCunWBM.Items.Clear();
            string [] pars = new string[]{mConnStr.DataBaseType, cboTableName.Text, mConnStr.DataBaseUserName};
            ColumnNameList(pars);
        }

        /// <summary>
        /// 操作按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            pic.Visible = true;

            btnConnDataBase.Enabled = false;
            btnCreate.Enabled = false;
            cboTableName.Enabled = false;
            cboZhuJian.Enabled = false;
            cboHanZi.Enabled = false;
            cboBaoCunPYM.Enabled = false;

            picDiZhiRH.Visible = true;


            // The run happens off the UI thread so the form keeps responding. IsBackground lets
            // the process exit if the form closes mid-run.
            Thread thread = new Thread(CreatePinYinMa);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 切换数据库类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboConnectString_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The check ignores case, so any entry containing "access" shows the Access file
            // controls.
            if (cboConnectString.Text.ToUpper().Contains("ACCESS"))
            {
                lblAccess.Visible = true;
                txtAccess.Visible = true;
                btnAccess.Visible = true;
            }
            else
            {
                lblAccess.Visible = false;
                txtAccess.Visible = false;
                btnAccess.Visible = false;
            }
        }

        /// <summary>
        /// 读取连接字符串ini文件
        /// </summary>
        private void ReadConnStr()
        {
            BLLConnStr b = new BLLConnStr();
            IEnumerable<ModelConnStr> mConnStrIE = b.ReadConnectString();
            foreach (var v in mConnStrIE)
            {
                cboConnectString.Items.Add(v.ConnStr);
            }
            // Needs at least one entry, because setting index 0 on an empty list throws.
            cboConnectString.SelectedIndex = 0;
        }


        private void TableNameList(ModelConnStr m)
        {
            BLLTableName b = new BLLTableName();
            IEnumerable<ModelTableName> mTableNameIE = b.SqlSelectMore(m);
            // Cleared first, so that connecting again does not list the tables twice.
            cboTableName.Items.Clear();
            foreach (var v in mTableNameIE)
            {
                cboTableName.Items.Add(v.TableName);
            }
            // Clear leaves the index at -1, so setting it to 0 raises
            // cboTableName_SelectedIndexChanged. Connecting therefore also fills the column
            // pickers for the first table. An empty table list makes this line throw.
            cboTableName.SelectedIndex = 0;
        }


        private void ColumnNameList(string[] pars)
        {
            BLLColumnName b = new BLLColumnName();
            IEnumerable<ModelColumnName> mTableColumnIE = b.SqlSelectMore(pars);
            foreach (var v in mTableColumnIE)
            {
                cboHanZi.Items.Add(v.ColumnName);
                cboBaoCunPYM.Items.Add(v.ColumnName);
                cboZhuJian.Items.Add(v.ColumnName);
                cboBaoCunWBM.Items.Add(v.ColumnName);
            }
            //默认每个下拉框选中第一行
            cboHanZi.SelectedIndex = 0;
            // Only the text and key pickers get a default. The two code pickers stay unselected,
            // so their Text is empty until the user chooses.
            cboZhuJian.SelectedIndex = 0;
        }


        ///<summary>
        ///access数据浏览
        ///</summary>
        private void btnAccess_Click(object sender, EventArgs e)
        {
            if (odlgAccessFilePath.ShowDialog() == DialogResult.OK)
            {
                txtAccess.Text = odlgAccessFilePath.FileName;
            }
        }

        ///<summary>
        ///关闭窗体
        ///</summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            //保存Settings1.Default.Access文件路径的值
            Settings1.Default.Save();
        }

        /// <summary>
        /// One-shot: hides the status panel and stops the timer until the next connect enables it
        /// again.
        /// </summary>
        private void timerLBLZhuangTai_Tick(object sender, EventArgs e)
        {
            pnlZhuangTai.Visible = false;
            timerLBLZhuangTai.Enabled = false;
        }

        /// <summary>
        /// Runs on the worker thread. Invoke is synchronous, so m is fully filled before any helper
        /// reads it.
        /// </summary>
        private void CreatePinYinMa()
        {
            try
            {
                //调用主线程处理控件值显示操作
                this.Invoke(dgGetTextValue);

                // Any type that is neither SQLSERVER nor ORACLE goes to the Access helper.
                if (mConnStr.DataBaseType.Contains("SQLSERVER"))
                {
                    SqlHelper.SqlDataReader(m);
                }
                else
                {
                    //Oracle处理
                    if (mConnStr.DataBaseType.Contains("ORACLE"))
                    {
                        OracleHelper.OraDataReader(m);
                    }
                    else //Access
                    {
                        AccessHelper.SqlDataReader(m);
                    }
                }
            }
            catch (Exception ex)
            {
                // A database error ends the run: the inputs unlock and the error is shown instead
                // of the success message.
                this.Invoke(dgConfigButtonEnable);
                MessageBox.Show("生成拼音码失败：" + ex.Message);
                return;
            }
            //调用主线程设置控件状态操作
            this.Invoke(dgConfigButtonEnable);
            // The message box is raised from the worker thread, after the controls have been
            // unlocked on the UI thread.
            MessageBox.Show("生成拼音码成功");
        }

        private void ConfigButtonEnable()
        {
            // Runs the ButtonEnable delegate on the thread that owns pic, which is the thread
            // this.Invoke uses in CreatePinYinMa.
            pic.Invoke(dgConfigButtonEnable);
        }

        //获取控件值
        private void GetTextValue()
        {
            //表名
            m.TableName = cboTableName.Text;
            //汉字字段
            m.ZiDuan_HaiZi = cboHanZi.Text;
            //保存拼音码的字段
            m.ZiDuan_PinYinMa = cboBaoCunPYM.Text;
            // The two code-field names may be empty strings if their pickers were never chosen.
            m.ZiDuan_WuBiMa = cboBaoCunWBM.Text;
            //主键
            m.ZiDuan_ZhuJian = cboZhuJian.Text;

            pnlZhuangTai.Visible = true;

            // The row count gets only the type and table, with no user name, unlike the column
            // lookup. This runs on the UI thread, so the form waits for the count query.
            string [] parmaters = new string[]{mConnStr.DataBaseType, cboTableName.Text};

            //显示当前数据库表记录数

            lblZhuangTai.Text = "正在处理" + new BLLRowCount().RowCount(parmaters) + "条记录……";
        }

        /// <summary>
        /// Undoes the locking done in btnCreate_Click and hides the status panel and both images.
        /// It is reached through Invoke after both success and failure.
        /// </summary>
        private void ButtonEnable()
        {
            pic.Visible = false;

            btnConnDataBase.Enabled = true;
            pnlZhuangTai.Visible = false;
            btnCreate.Enabled = true;
            cboTableName.Enabled = true;
            cboZhuJian.Enabled = true;
            cboHanZi.Enabled = true;
            cboBaoCunPYM.Enabled = true;

            picDiZhiRH.Visible = false;
        }
    }
}
