namespace CreatePinYinMa {
    partial class Form1 {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.cboHanZi = new System.Windows.Forms.ComboBox();
            this.lblHanZi = new System.Windows.Forms.Label();
            this.cboBaoCunPYM = new System.Windows.Forms.ComboBox();
            this.lblBaoCunPYM = new System.Windows.Forms.Label();
            this.btnOpenIni = new System.Windows.Forms.Button();
            this.cboConnectString = new System.Windows.Forms.ComboBox();
            this.btnConnDataBase = new System.Windows.Forms.Button();
            this.cboTableName = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCreate = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboZhuJian = new System.Windows.Forms.ComboBox();
            this.lblZhuJian = new System.Windows.Forms.Label();
            this.btnAccess = new System.Windows.Forms.Button();
            this.lblAccess = new System.Windows.Forms.Label();
            this.odlgAccessFilePath = new System.Windows.Forms.OpenFileDialog();
            this.lblZhuangTai = new System.Windows.Forms.Label();
            this.timerLBLZhuangTai = new System.Windows.Forms.Timer(this.components);
            this.pnlZhuangTai = new System.Windows.Forms.Panel();
            this.pic = new System.Windows.Forms.PictureBox();
            this.txtAccess = new System.Windows.Forms.TextBox();
            this.picDiZhiRH = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblBaoCunWBM = new System.Windows.Forms.Label();
            this.cboBaoCunWBM = new System.Windows.Forms.ComboBox();
            this.pnlZhuangTai.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDiZhiRH)).BeginInit();
            this.SuspendLayout();
            // 
            // cboHanZi
            // 
            this.cboHanZi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHanZi.FormattingEnabled = true;
            this.cboHanZi.Location = new System.Drawing.Point(9, 143);
            this.cboHanZi.Name = "cboHanZi";
            this.cboHanZi.Size = new System.Drawing.Size(187, 20);
            this.cboHanZi.TabIndex = 0;
            // 
            // lblHanZi
            // 
            this.lblHanZi.AutoSize = true;
            this.lblHanZi.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHanZi.Location = new System.Drawing.Point(64, 115);
            this.lblHanZi.Name = "lblHanZi";
            this.lblHanZi.Size = new System.Drawing.Size(88, 25);
            this.lblHanZi.TabIndex = 1;
            this.lblHanZi.Text = "汉字字段";
            // 
            // cboBaoCunPYM
            // 
            this.cboBaoCunPYM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBaoCunPYM.FormattingEnabled = true;
            this.cboBaoCunPYM.Location = new System.Drawing.Point(213, 143);
            this.cboBaoCunPYM.Name = "cboBaoCunPYM";
            this.cboBaoCunPYM.Size = new System.Drawing.Size(163, 20);
            this.cboBaoCunPYM.TabIndex = 2;
            // 
            // lblBaoCunPYM
            // 
            this.lblBaoCunPYM.AutoSize = true;
            this.lblBaoCunPYM.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBaoCunPYM.Location = new System.Drawing.Point(217, 114);
            this.lblBaoCunPYM.Name = "lblBaoCunPYM";
            this.lblBaoCunPYM.Size = new System.Drawing.Size(164, 25);
            this.lblBaoCunPYM.TabIndex = 3;
            this.lblBaoCunPYM.Text = "保存拼音码的字段";
            // 
            // btnOpenIni
            // 
            this.btnOpenIni.Location = new System.Drawing.Point(9, 7);
            this.btnOpenIni.Name = "btnOpenIni";
            this.btnOpenIni.Size = new System.Drawing.Size(89, 23);
            this.btnOpenIni.TabIndex = 4;
            this.btnOpenIni.Text = "打开配置文件";
            this.btnOpenIni.UseVisualStyleBackColor = true;
            this.btnOpenIni.Click += new System.EventHandler(this.btnOpenIni_Click);
            // 
            // cboConnectString
            // 
            this.cboConnectString.FormattingEnabled = true;
            this.cboConnectString.Location = new System.Drawing.Point(104, 9);
            this.cboConnectString.Name = "cboConnectString";
            this.cboConnectString.Size = new System.Drawing.Size(351, 20);
            this.cboConnectString.TabIndex = 5;
            this.cboConnectString.SelectedIndexChanged += new System.EventHandler(this.cboConnectString_SelectedIndexChanged);
            // 
            // btnConnDataBase
            // 
            this.btnConnDataBase.Location = new System.Drawing.Point(461, 9);
            this.btnConnDataBase.Name = "btnConnDataBase";
            this.btnConnDataBase.Size = new System.Drawing.Size(89, 23);
            this.btnConnDataBase.TabIndex = 6;
            this.btnConnDataBase.Text = "连接数据库";
            this.btnConnDataBase.UseVisualStyleBackColor = true;
            this.btnConnDataBase.Click += new System.EventHandler(this.btnConnDataBase_Click);
            // 
            // cboTableName
            // 
            this.cboTableName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTableName.FormattingEnabled = true;
            this.cboTableName.Location = new System.Drawing.Point(9, 91);
            this.cboTableName.Name = "cboTableName";
            this.cboTableName.Size = new System.Drawing.Size(247, 20);
            this.cboTableName.TabIndex = 7;
            this.cboTableName.SelectedIndexChanged += new System.EventHandler(this.cboTableName_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(30, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(202, 25);
            this.label1.TabIndex = 8;
            this.label1.Text = "选择生成拼音的数据表";
            // 
            // btnCreate
            // 
            this.btnCreate.Enabled = false;
            this.btnCreate.Location = new System.Drawing.Point(475, 188);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(75, 23);
            this.btnCreate.TabIndex = 9;
            this.btnCreate.Text = "开始生成";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(12, 166);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(536, 16);
            this.label2.TabIndex = 10;
            this.label2.Text = "请慎重操作，点击开始生成后，“保存拼音码字段”的原有值将被全部覆盖";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(1, 202);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(329, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "程序设计：示例作者，QQ：10000；Email：author@mail.example";
            // 
            // cboZhuJian
            // 
            this.cboZhuJian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboZhuJian.FormattingEnabled = true;
            this.cboZhuJian.Location = new System.Drawing.Point(290, 91);
            this.cboZhuJian.Name = "cboZhuJian";
            this.cboZhuJian.Size = new System.Drawing.Size(260, 20);
            this.cboZhuJian.TabIndex = 12;
            // 
            // lblZhuJian
            // 
            this.lblZhuJian.AutoSize = true;
            this.lblZhuJian.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblZhuJian.Location = new System.Drawing.Point(312, 63);
            this.lblZhuJian.Name = "lblZhuJian";
            this.lblZhuJian.Size = new System.Drawing.Size(202, 25);
            this.lblZhuJian.TabIndex = 13;
            this.lblZhuJian.Text = "选择生成拼音表的主键";
            // 
            // btnAccess
            // 
            this.btnAccess.Location = new System.Drawing.Point(461, 35);
            this.btnAccess.Name = "btnAccess";
            this.btnAccess.Size = new System.Drawing.Size(89, 23);
            this.btnAccess.TabIndex = 17;
            this.btnAccess.Text = "浏览...";
            this.btnAccess.UseVisualStyleBackColor = true;
            this.btnAccess.Visible = false;
            this.btnAccess.Click += new System.EventHandler(this.btnAccess_Click);
            // 
            // lblAccess
            // 
            this.lblAccess.AutoSize = true;
            this.lblAccess.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblAccess.Location = new System.Drawing.Point(15, 37);
            this.lblAccess.Name = "lblAccess";
            this.lblAccess.Size = new System.Drawing.Size(83, 17);
            this.lblAccess.TabIndex = 18;
            this.lblAccess.Text = "选Access文件";
            this.lblAccess.Visible = false;
            // 
            // lblZhuangTai
            // 
            this.lblZhuangTai.AutoSize = true;
            this.lblZhuangTai.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblZhuangTai.ForeColor = System.Drawing.Color.Red;
            this.lblZhuangTai.Location = new System.Drawing.Point(57, 8);
            this.lblZhuangTai.Name = "lblZhuangTai";
            this.lblZhuangTai.Size = new System.Drawing.Size(62, 31);
            this.lblZhuangTai.TabIndex = 19;
            this.lblZhuangTai.Text = "状态";
            // 
            // timerLBLZhuangTai
            // 
            this.timerLBLZhuangTai.Interval = 1000;
            this.timerLBLZhuangTai.Tick += new System.EventHandler(this.timerLBLZhuangTai_Tick);
            // 
            // pnlZhuangTai
            // 
            this.pnlZhuangTai.BackColor = System.Drawing.Color.White;
            this.pnlZhuangTai.Controls.Add(this.pic);
            this.pnlZhuangTai.Controls.Add(this.lblZhuangTai);
            this.pnlZhuangTai.Location = new System.Drawing.Point(104, 7);
            this.pnlZhuangTai.Name = "pnlZhuangTai";
            this.pnlZhuangTai.Size = new System.Drawing.Size(351, 53);
            this.pnlZhuangTai.TabIndex = 20;
            this.pnlZhuangTai.Visible = false;
            // 
            // pic
            // 
            this.pic.Image = global::CreatePinYinMa.Properties.Resources._03;
            this.pic.Location = new System.Drawing.Point(3, 3);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(57, 47);
            this.pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic.TabIndex = 20;
            this.pic.TabStop = false;
            this.pic.Visible = false;
            // 
            // txtAccess
            // 
            this.txtAccess.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CreatePinYinMa.Settings1.Default, "Access文件路径", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtAccess.Location = new System.Drawing.Point(104, 35);
            this.txtAccess.Name = "txtAccess";
            this.txtAccess.Size = new System.Drawing.Size(351, 21);
            this.txtAccess.TabIndex = 16;
            this.txtAccess.Text = global::CreatePinYinMa.Settings1.Default.Access文件路径;
            this.txtAccess.Visible = false;
            this.txtAccess.WordWrap = false;
            // 
            // picDiZhiRH
            // 
            this.picDiZhiRH.Image = global::CreatePinYinMa.Properties.Resources._382861;
            this.picDiZhiRH.Location = new System.Drawing.Point(193, 62);
            this.picDiZhiRH.Name = "picDiZhiRH";
            this.picDiZhiRH.Size = new System.Drawing.Size(126, 119);
            this.picDiZhiRH.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picDiZhiRH.TabIndex = 21;
            this.picDiZhiRH.TabStop = false;
            this.picDiZhiRH.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(2, 185);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(293, 12);
            this.label4.TabIndex = 22;
            this.label4.Text = "免责声明：使用本程序引起的任何损失，本人概不负责";
            // 
            // lblBaoCunWBM
            // 
            this.lblBaoCunWBM.AutoSize = true;
            this.lblBaoCunWBM.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBaoCunWBM.Location = new System.Drawing.Point(391, 114);
            this.lblBaoCunWBM.Name = "lblBaoCunWBM";
            this.lblBaoCunWBM.Size = new System.Drawing.Size(164, 25);
            this.lblBaoCunWBM.TabIndex = 24;
            this.lblBaoCunWBM.Text = "保存五笔码的字段";
            // 
            // cboBaoCunWBM
            // 
            this.cboBaoCunWBM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBaoCunWBM.FormattingEnabled = true;
            this.cboBaoCunWBM.Location = new System.Drawing.Point(391, 142);
            this.cboBaoCunWBM.Name = "cboBaoCunWBM";
            this.cboBaoCunWBM.Size = new System.Drawing.Size(159, 20);
            this.cboBaoCunWBM.TabIndex = 23;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(559, 215);
            this.Controls.Add(this.lblBaoCunWBM);
            this.Controls.Add(this.picDiZhiRH);
            this.Controls.Add(this.cboBaoCunWBM);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pnlZhuangTai);
            this.Controls.Add(this.lblAccess);
            this.Controls.Add(this.btnAccess);
            this.Controls.Add(this.lblZhuJian);
            this.Controls.Add(this.cboZhuJian);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboTableName);
            this.Controls.Add(this.btnConnDataBase);
            this.Controls.Add(this.cboConnectString);
            this.Controls.Add(this.btnOpenIni);
            this.Controls.Add(this.lblBaoCunPYM);
            this.Controls.Add(this.cboBaoCunPYM);
            this.Controls.Add(this.lblHanZi);
            this.Controls.Add(this.cboHanZi);
            this.Controls.Add(this.txtAccess);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(575, 254);
            this.MinimumSize = new System.Drawing.Size(575, 254);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "生成拼音码20130107_Oracle|SqlServer|Access版";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.pnlZhuangTai.ResumeLayout(false);
            this.pnlZhuangTai.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDiZhiRH)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cboHanZi;
        private System.Windows.Forms.Label lblHanZi;
        private System.Windows.Forms.ComboBox cboBaoCunPYM;
        private System.Windows.Forms.Label lblBaoCunPYM;
        private System.Windows.Forms.Button btnOpenIni;
        private System.Windows.Forms.ComboBox cboConnectString;
        private System.Windows.Forms.Button btnConnDataBase;
        private System.Windows.Forms.ComboBox cboTableName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboZhuJian;
        private System.Windows.Forms.Label lblZhuJian;
        private System.Windows.Forms.TextBox txtAccess;
        private System.Windows.Forms.Button btnAccess;
        private System.Windows.Forms.Label lblAccess;
        private System.Windows.Forms.OpenFileDialog odlgAccessFilePath;
        private System.Windows.Forms.Label lblZhuangTai;
        private System.Windows.Forms.Timer timerLBLZhuangTai;
        private System.Windows.Forms.Panel pnlZhuangTai;
        private System.Windows.Forms.PictureBox pic;
        private System.Windows.Forms.PictureBox picDiZhiRH;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblBaoCunWBM;
        private System.Windows.Forms.ComboBox cboBaoCunWBM;
    }
}
