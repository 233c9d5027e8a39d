namespace S3UpdateTools
{
    partial class UpdateTools
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateTools));
            this.setup1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.FilePathTxt = new System.Windows.Forms.TextBox();
            this.BtnBrowse = new System.Windows.Forms.Button();
            this.UpdateDBCheckBox = new System.Windows.Forms.CheckBox();
            this.UpdateProCheckBox = new System.Windows.Forms.CheckBox();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.setup2 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.PWDTxt = new System.Windows.Forms.TextBox();
            this.PWDLab = new System.Windows.Forms.Label();
            this.UsernameTxt = new System.Windows.Forms.TextBox();
            this.UsernameLab = new System.Windows.Forms.Label();
            this.ServerTxt = new System.Windows.Forms.TextBox();
            this.ServerLab = new System.Windows.Forms.Label();
            this.setup3 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.masterdbCheckbox = new System.Windows.Forms.CheckBox();
            this.backupAllcheckBox = new System.Windows.Forms.CheckBox();
            this.updateAllcheckBox = new System.Windows.Forms.CheckBox();
            this.AccountDbGrid = new System.Windows.Forms.DataGridView();
            this.IsUpdate = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsBackUp = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ADbName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.masterdbname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MasterDbGrid = new System.Windows.Forms.DataGridView();
            this.IsMasterDbCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dbname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.setup4 = new System.Windows.Forms.Panel();
            this.UpdateMessageLab = new GalbeniaERP.ConfigGuide.MessageLabel();
            this.DbCheck = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MasterDbCheck = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pathtxt = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.bgwWorker = new System.ComponentModel.BackgroundWorker();
            this.setup5 = new System.Windows.Forms.Panel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.AppUpdateResult = new System.Windows.Forms.Label();
            this.BackupResult = new System.Windows.Forms.Label();
            this.DbUpdateResult = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.bgwWorkerCheckPath = new System.ComponentModel.BackgroundWorker();
            this.panelTop = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonCancle = new System.Windows.Forms.Button();
            this.buttonMinimize = new System.Windows.Forms.Button();
            this.BtnNext = new cmpbutton();
            this.BtnPre = new cmpbutton();
            this.setup1.SuspendLayout();
            this.setup2.SuspendLayout();
            this.setup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AccountDbGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MasterDbGrid)).BeginInit();
            this.setup4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DbCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MasterDbCheck)).BeginInit();
            this.setup5.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // setup1
            // 
            this.setup1.Controls.Add(this.label7);
            this.setup1.Controls.Add(this.label6);
            this.setup1.Controls.Add(this.label5);
            this.setup1.Controls.Add(this.FilePathTxt);
            this.setup1.Controls.Add(this.BtnBrowse);
            this.setup1.Controls.Add(this.UpdateDBCheckBox);
            this.setup1.Controls.Add(this.UpdateProCheckBox);
            this.setup1.Location = new System.Drawing.Point(0, 28);
            this.setup1.Name = "setup1";
            this.setup1.Size = new System.Drawing.Size(606, 286);
            this.setup1.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(99, 216);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(323, 12);
            this.label7.TabIndex = 7;
            this.label7.Text = "请输入或选择安装程序的根目录（如D:\\管家婆天通ERP\\S3）";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(90, 122);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(305, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "（如果程序和数据库不在同一台服务器，可以分别执行）";
            this.label6.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(99, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "请选择升级方案：";
            // 
            // FilePathTxt
            // 
            this.FilePathTxt.Location = new System.Drawing.Point(101, 239);
            this.FilePathTxt.Name = "FilePathTxt";
            this.FilePathTxt.Size = new System.Drawing.Size(310, 21);
            this.FilePathTxt.TabIndex = 4;
            // 
            // BtnBrowse
            // 
            this.BtnBrowse.Location = new System.Drawing.Point(423, 238);
            this.BtnBrowse.Name = "BtnBrowse";
            this.BtnBrowse.Size = new System.Drawing.Size(75, 23);
            this.BtnBrowse.TabIndex = 3;
            this.BtnBrowse.Text = "浏览";
            this.BtnBrowse.UseVisualStyleBackColor = true;
            this.BtnBrowse.Click += new System.EventHandler(this.BtnBrowse_Click);
            // 
            // UpdateDBCheckBox
            // 
            this.UpdateDBCheckBox.AutoSize = true;
            this.UpdateDBCheckBox.Location = new System.Drawing.Point(267, 76);
            this.UpdateDBCheckBox.Name = "UpdateDBCheckBox";
            this.UpdateDBCheckBox.Size = new System.Drawing.Size(84, 16);
            this.UpdateDBCheckBox.TabIndex = 1;
            this.UpdateDBCheckBox.Text = "升级数据库";
            this.UpdateDBCheckBox.UseVisualStyleBackColor = true;
            this.UpdateDBCheckBox.Visible = false;
            // 
            // UpdateProCheckBox
            // 
            this.UpdateProCheckBox.AutoSize = true;
            this.UpdateProCheckBox.Checked = true;
            this.UpdateProCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.UpdateProCheckBox.Location = new System.Drawing.Point(101, 76);
            this.UpdateProCheckBox.Name = "UpdateProCheckBox";
            this.UpdateProCheckBox.Size = new System.Drawing.Size(78, 16);
            this.UpdateProCheckBox.TabIndex = 0;
            this.UpdateProCheckBox.Text = " 升级程序";
            this.UpdateProCheckBox.UseVisualStyleBackColor = true;
            this.UpdateProCheckBox.CheckedChanged += new System.EventHandler(this.UpdateProCheckBox_CheckedChanged);
            // 
            // BtnCancel
            // 
            this.BtnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(196, 200, 204);
            this.BtnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCancel.Location = new System.Drawing.Point(386, 318);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "取消";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // setup2
            // 
            this.setup2.Controls.Add(this.label8);
            this.setup2.Controls.Add(this.PWDTxt);
            this.setup2.Controls.Add(this.PWDLab);
            this.setup2.Controls.Add(this.UsernameTxt);
            this.setup2.Controls.Add(this.UsernameLab);
            this.setup2.Controls.Add(this.ServerTxt);
            this.setup2.Controls.Add(this.ServerLab);
            this.setup2.Location = new System.Drawing.Point(2, 29);
            this.setup2.Name = "setup2";
            this.setup2.Size = new System.Drawing.Size(604, 285);
            this.setup2.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(132, 81);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(125, 12);
            this.label8.TabIndex = 6;
            this.label8.Text = "请输入数据库相关信息";
            // 
            // PWDTxt
            // 
            this.PWDTxt.Location = new System.Drawing.Point(191, 196);
            this.PWDTxt.Name = "PWDTxt";
            this.PWDTxt.PasswordChar = '*';
            this.PWDTxt.Size = new System.Drawing.Size(277, 21);
            this.PWDTxt.TabIndex = 5;
            // 
            // PWDLab
            // 
            this.PWDLab.AutoSize = true;
            this.PWDLab.Location = new System.Drawing.Point(132, 202);
            this.PWDLab.Name = "PWDLab";
            this.PWDLab.Size = new System.Drawing.Size(41, 12);
            this.PWDLab.TabIndex = 4;
            this.PWDLab.Text = "密码：";
            // 
            // UsernameTxt
            // 
            this.UsernameTxt.Location = new System.Drawing.Point(191, 157);
            this.UsernameTxt.Name = "UsernameTxt";
            this.UsernameTxt.Size = new System.Drawing.Size(277, 21);
            this.UsernameTxt.TabIndex = 3;
            // 
            // UsernameLab
            // 
            this.UsernameLab.AutoSize = true;
            this.UsernameLab.Location = new System.Drawing.Point(132, 160);
            this.UsernameLab.Name = "UsernameLab";
            this.UsernameLab.Size = new System.Drawing.Size(53, 12);
            this.UsernameLab.TabIndex = 2;
            this.UsernameLab.Text = "用户名：";
            // 
            // ServerTxt
            // 
            this.ServerTxt.Location = new System.Drawing.Point(191, 118);
            this.ServerTxt.Name = "ServerTxt";
            this.ServerTxt.Size = new System.Drawing.Size(277, 21);
            this.ServerTxt.TabIndex = 1;
            // 
            // ServerLab
            // 
            this.ServerLab.AutoSize = true;
            this.ServerLab.Location = new System.Drawing.Point(132, 123);
            this.ServerLab.Name = "ServerLab";
            this.ServerLab.Size = new System.Drawing.Size(53, 12);
            this.ServerLab.TabIndex = 0;
            this.ServerLab.Text = "服务器：";
            // 
            // setup3
            // 
            this.setup3.Controls.Add(this.label10);
            this.setup3.Controls.Add(this.label9);
            this.setup3.Controls.Add(this.masterdbCheckbox);
            this.setup3.Controls.Add(this.backupAllcheckBox);
            this.setup3.Controls.Add(this.updateAllcheckBox);
            this.setup3.Controls.Add(this.AccountDbGrid);
            this.setup3.Controls.Add(this.MasterDbGrid);
            this.setup3.Location = new System.Drawing.Point(0, 29);
            this.setup3.Name = "setup3";
            this.setup3.Size = new System.Drawing.Size(606, 286);
            this.setup3.TabIndex = 5;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(23, 82);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(317, 12);
            this.label10.TabIndex = 6;
            this.label10.Text = "若运行升级包前未备份数据库，建议升级时勾选备份数据库";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(23, 55);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(137, 12);
            this.label9.TabIndex = 5;
            this.label9.Text = "请选择需要升级的数据库";
            // 
            // masterdbCheckbox
            // 
            this.masterdbCheckbox.AutoSize = true;
            this.masterdbCheckbox.BackColor = System.Drawing.SystemColors.Window;
            this.masterdbCheckbox.Location = new System.Drawing.Point(20, 126);
            this.masterdbCheckbox.Name = "masterdbCheckbox";
            this.masterdbCheckbox.Size = new System.Drawing.Size(48, 16);
            this.masterdbCheckbox.TabIndex = 4;
            this.masterdbCheckbox.Text = "选择";
            this.masterdbCheckbox.UseVisualStyleBackColor = false;
            this.masterdbCheckbox.Click += new System.EventHandler(this.masterdbCheckbox_Click);
            // 
            // backupAllcheckBox
            // 
            this.backupAllcheckBox.AutoSize = true;
            this.backupAllcheckBox.BackColor = System.Drawing.SystemColors.Window;
            this.backupAllcheckBox.Location = new System.Drawing.Point(236, 126);
            this.backupAllcheckBox.Name = "backupAllcheckBox";
            this.backupAllcheckBox.Size = new System.Drawing.Size(48, 16);
            this.backupAllcheckBox.TabIndex = 3;
            this.backupAllcheckBox.Text = "备份";
            this.backupAllcheckBox.UseVisualStyleBackColor = false;
            this.backupAllcheckBox.Click += new System.EventHandler(this.backupAllcheckBox_Click);
            // 
            // updateAllcheckBox
            // 
            this.updateAllcheckBox.AutoSize = true;
            this.updateAllcheckBox.BackColor = System.Drawing.SystemColors.Window;
            this.updateAllcheckBox.Location = new System.Drawing.Point(189, 126);
            this.updateAllcheckBox.Name = "updateAllcheckBox";
            this.updateAllcheckBox.Size = new System.Drawing.Size(48, 16);
            this.updateAllcheckBox.TabIndex = 2;
            this.updateAllcheckBox.Text = "升级";
            this.updateAllcheckBox.UseVisualStyleBackColor = false;
            this.updateAllcheckBox.Click += new System.EventHandler(this.updateAllcheckBox_Click);
            // 
            // AccountDbGrid
            // 
            this.AccountDbGrid.AllowUserToAddRows = false;
            this.AccountDbGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.AccountDbGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.AccountDbGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AccountDbGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsUpdate,
            this.IsBackUp,
            this.ADbName,
            this.AccountName,
            this.masterdbname});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.AccountDbGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.AccountDbGrid.Location = new System.Drawing.Point(184, 123);
            this.AccountDbGrid.Name = "AccountDbGrid";
            this.AccountDbGrid.RowHeadersVisible = false;
            this.AccountDbGrid.RowHeadersWidth = 30;
            this.AccountDbGrid.RowTemplate.Height = 23;
            this.AccountDbGrid.Size = new System.Drawing.Size(407, 152);
            this.AccountDbGrid.TabIndex = 1;
            this.AccountDbGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.AccountDbGrid_CellValueChanged);
            this.AccountDbGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.AccountDbGrid_CurrentCellDirtyStateChanged);
            // 
            // IsUpdate
            // 
            this.IsUpdate.DataPropertyName = "IsUpdate";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.NullValue = false;
            this.IsUpdate.DefaultCellStyle = dataGridViewCellStyle3;
            this.IsUpdate.FalseValue = "0";
            this.IsUpdate.Frozen = true;
            this.IsUpdate.HeaderText = "";
            this.IsUpdate.Name = "IsUpdate";
            this.IsUpdate.TrueValue = "1";
            this.IsUpdate.Width = 50;
            // 
            // IsBackUp
            // 
            this.IsBackUp.DataPropertyName = "IsBackUp";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.NullValue = false;
            this.IsBackUp.DefaultCellStyle = dataGridViewCellStyle4;
            this.IsBackUp.FalseValue = "0";
            this.IsBackUp.Frozen = true;
            this.IsBackUp.HeaderText = "";
            this.IsBackUp.Name = "IsBackUp";
            this.IsBackUp.TrueValue = "1";
            this.IsBackUp.Width = 50;
            // 
            // ADbName
            // 
            this.ADbName.DataPropertyName = "DbName";
            this.ADbName.HeaderText = "数据库名称";
            this.ADbName.Name = "ADbName";
            this.ADbName.ReadOnly = true;
            this.ADbName.Width = 150;
            // 
            // AccountName
            // 
            this.AccountName.DataPropertyName = "AccountName";
            this.AccountName.HeaderText = "账套名称";
            this.AccountName.Name = "AccountName";
            this.AccountName.ReadOnly = true;
            this.AccountName.Width = 150;
            // 
            // masterdbname
            // 
            this.masterdbname.DataPropertyName = "masterdbname";
            this.masterdbname.HeaderText = "masterdbname";
            this.masterdbname.Name = "masterdbname";
            this.masterdbname.Visible = false;
            // 
            // MasterDbGrid
            // 
            this.MasterDbGrid.AllowUserToAddRows = false;
            this.MasterDbGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.MasterDbGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.MasterDbGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MasterDbGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsMasterDbCheck,
            this.dbname});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.MasterDbGrid.DefaultCellStyle = dataGridViewCellStyle6;
            this.MasterDbGrid.Location = new System.Drawing.Point(16, 123);
            this.MasterDbGrid.Name = "MasterDbGrid";
            this.MasterDbGrid.RowHeadersVisible = false;
            this.MasterDbGrid.RowHeadersWidth = 30;
            this.MasterDbGrid.RowTemplate.Height = 23;
            this.MasterDbGrid.Size = new System.Drawing.Size(167, 152);
            this.MasterDbGrid.TabIndex = 0;
            this.MasterDbGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.MasterDbGrid_CellValueChanged);
            this.MasterDbGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.MasterDbGrid_CurrentCellDirtyStateChanged);
            // 
            // IsMasterDbCheck
            // 
            this.IsMasterDbCheck.DataPropertyName = "IsMasterDbCheck";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.NullValue = false;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.IsMasterDbCheck.DefaultCellStyle = dataGridViewCellStyle7;
            this.IsMasterDbCheck.FalseValue = "0";
            this.IsMasterDbCheck.Frozen = true;
            this.IsMasterDbCheck.HeaderText = " ";
            this.IsMasterDbCheck.Name = "IsMasterDbCheck";
            this.IsMasterDbCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IsMasterDbCheck.TrueValue = "1";
            this.IsMasterDbCheck.Width = 50;
            // 
            // dbname
            // 
            this.dbname.DataPropertyName = "dbname";
            this.dbname.HeaderText = "主库名称";
            this.dbname.Name = "dbname";
            this.dbname.ReadOnly = true;
            // 
            // setup4
            // 
            this.setup4.Controls.Add(this.UpdateMessageLab);
            this.setup4.Controls.Add(this.DbCheck);
            this.setup4.Controls.Add(this.MasterDbCheck);
            this.setup4.Controls.Add(this.checkBox2);
            this.setup4.Controls.Add(this.checkBox1);
            this.setup4.Controls.Add(this.label12);
            this.setup4.Controls.Add(this.pathtxt);
            this.setup4.Controls.Add(this.label11);
            this.setup4.Controls.Add(this.label1);
            this.setup4.Controls.Add(this.progressBar);
            this.setup4.Location = new System.Drawing.Point(0, 28);
            this.setup4.Name = "setup4";
            this.setup4.Size = new System.Drawing.Size(606, 286);
            this.setup4.TabIndex = 6;
            // 
            // UpdateMessageLab
            // 
            this.UpdateMessageLab.Location = new System.Drawing.Point(16, 272);
            this.UpdateMessageLab.Name = "UpdateMessageLab";
            this.UpdateMessageLab.Size = new System.Drawing.Size(458, 17);
            this.UpdateMessageLab.TabIndex = 20;
            this.UpdateMessageLab.TextColor = System.Drawing.Color.Black;
            // 
            // DbCheck
            // 
            this.DbCheck.AllowUserToAddRows = false;
            this.DbCheck.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DbCheck.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.DbCheck.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DbCheck.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewCheckBoxColumn2,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DbCheck.DefaultCellStyle = dataGridViewCellStyle9;
            this.DbCheck.Location = new System.Drawing.Point(187, 113);
            this.DbCheck.Name = "DbCheck";
            this.DbCheck.RowHeadersVisible = false;
            this.DbCheck.RowHeadersWidth = 30;
            this.DbCheck.RowTemplate.Height = 23;
            this.DbCheck.Size = new System.Drawing.Size(407, 126);
            this.DbCheck.TabIndex = 19;
            this.DbCheck.Visible = false;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "IsUpdate";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.NullValue = false;
            this.dataGridViewCheckBoxColumn1.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewCheckBoxColumn1.FalseValue = "0";
            this.dataGridViewCheckBoxColumn1.Frozen = true;
            this.dataGridViewCheckBoxColumn1.HeaderText = "升级";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            this.dataGridViewCheckBoxColumn1.TrueValue = "1";
            this.dataGridViewCheckBoxColumn1.Width = 45;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.DataPropertyName = "IsBackUp";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.NullValue = false;
            this.dataGridViewCheckBoxColumn2.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewCheckBoxColumn2.FalseValue = "0";
            this.dataGridViewCheckBoxColumn2.Frozen = true;
            this.dataGridViewCheckBoxColumn2.HeaderText = "备份";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.ReadOnly = true;
            this.dataGridViewCheckBoxColumn2.TrueValue = "1";
            this.dataGridViewCheckBoxColumn2.Width = 45;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "DbName";
            this.dataGridViewTextBoxColumn1.HeaderText = "数据库名称";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "AccountName";
            this.dataGridViewTextBoxColumn2.HeaderText = "账套名称";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // MasterDbCheck
            // 
            this.MasterDbCheck.AllowUserToAddRows = false;
            this.MasterDbCheck.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.MasterDbCheck.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.MasterDbCheck.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MasterDbCheck.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn3,
            this.dataGridViewTextBoxColumn3});
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.MasterDbCheck.DefaultCellStyle = dataGridViewCellStyle13;
            this.MasterDbCheck.Location = new System.Drawing.Point(16, 113);
            this.MasterDbCheck.Name = "MasterDbCheck";
            this.MasterDbCheck.RowHeadersVisible = false;
            this.MasterDbCheck.RowHeadersWidth = 30;
            this.MasterDbCheck.RowTemplate.Height = 23;
            this.MasterDbCheck.Size = new System.Drawing.Size(167, 126);
            this.MasterDbCheck.TabIndex = 18;
            this.MasterDbCheck.Visible = false;
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.DataPropertyName = "IsMasterDbCheck";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.NullValue = false;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn3.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewCheckBoxColumn3.FalseValue = "0";
            this.dataGridViewCheckBoxColumn3.Frozen = true;
            this.dataGridViewCheckBoxColumn3.HeaderText = " 选择";
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            this.dataGridViewCheckBoxColumn3.ReadOnly = true;
            this.dataGridViewCheckBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn3.TrueValue = "1";
            this.dataGridViewCheckBoxColumn3.Width = 45;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "dbname";
            this.dataGridViewTextBoxColumn3.HeaderText = "主库名称";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Enabled = false;
            this.checkBox2.Location = new System.Drawing.Point(236, 83);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(84, 16);
            this.checkBox2.TabIndex = 17;
            this.checkBox2.Text = "升级数据库";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new System.Drawing.Point(138, 83);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(72, 16);
            this.checkBox1.TabIndex = 16;
            this.checkBox1.Text = "升级程序";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(67, 83);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 15;
            this.label12.Text = "升级方案：";
            // 
            // pathtxt
            // 
            this.pathtxt.AutoSize = true;
            this.pathtxt.Location = new System.Drawing.Point(134, 43);
            this.pathtxt.Name = "pathtxt";
            this.pathtxt.Size = new System.Drawing.Size(0, 12);
            this.pathtxt.TabIndex = 14;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(67, 43);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 13;
            this.label11.Text = "目标位置：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(232, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 19);
            this.label1.TabIndex = 10;
            this.label1.Text = "请确认升级信息";
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.Gainsboro;
            this.progressBar.Location = new System.Drawing.Point(16, 251);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(578, 10);
            this.progressBar.TabIndex = 9;
            this.progressBar.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // bgwWorker
            // 
            this.bgwWorker.WorkerReportsProgress = true;
            this.bgwWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwWorker_DoWork);
            this.bgwWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwWorker_ProgressChanged);
            this.bgwWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwWorker_RunWorkerCompleted);
            // 
            // setup5
            // 
            this.setup5.Controls.Add(this.linkLabel2);
            this.setup5.Controls.Add(this.AppUpdateResult);
            this.setup5.Controls.Add(this.BackupResult);
            this.setup5.Controls.Add(this.DbUpdateResult);
            this.setup5.Controls.Add(this.label4);
            this.setup5.Controls.Add(this.linkLabel1);
            this.setup5.Location = new System.Drawing.Point(0, 28);
            this.setup5.Name = "setup5";
            this.setup5.Size = new System.Drawing.Size(606, 286);
            this.setup5.TabIndex = 7;
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(93, 197);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(149, 12);
            this.linkLabel2.TabIndex = 6;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "点击查看数据升级错误日志";
            this.linkLabel2.Visible = false;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // AppUpdateResult
            // 
            this.AppUpdateResult.AutoSize = true;
            this.AppUpdateResult.Location = new System.Drawing.Point(93, 94);
            this.AppUpdateResult.Name = "AppUpdateResult";
            this.AppUpdateResult.Size = new System.Drawing.Size(0, 12);
            this.AppUpdateResult.TabIndex = 5;
            // 
            // BackupResult
            // 
            this.BackupResult.AutoSize = true;
            this.BackupResult.Location = new System.Drawing.Point(93, 131);
            this.BackupResult.Name = "BackupResult";
            this.BackupResult.Size = new System.Drawing.Size(0, 12);
            this.BackupResult.TabIndex = 4;
            // 
            // DbUpdateResult
            // 
            this.DbUpdateResult.AutoSize = true;
            this.DbUpdateResult.Location = new System.Drawing.Point(93, 170);
            this.DbUpdateResult.Name = "DbUpdateResult";
            this.DbUpdateResult.Size = new System.Drawing.Size(0, 12);
            this.DbUpdateResult.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(91, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 19);
            this.label4.TabIndex = 2;
            this.label4.Text = "升级完成";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(91, 221);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(101, 12);
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "点击查看升级日志";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // bgwWorkerCheckPath
            // 
            this.bgwWorkerCheckPath.WorkerReportsProgress = true;
            this.bgwWorkerCheckPath.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwWorkerCheckPath_DoWork);
            this.bgwWorkerCheckPath.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwWorkerCheckPath_ProgressChanged);
            this.bgwWorkerCheckPath.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwWorkerCheckPath_RunWorkerCompleted);
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(69, 120, 240);
            this.panelTop.Controls.Add(this.label2);
            this.panelTop.Controls.Add(this.buttonCancle);
            this.panelTop.Controls.Add(this.buttonMinimize);
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(606, 31);
            this.panelTop.TabIndex = 7;
            this.panelTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTop_MouseDown);
            this.panelTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTop_MouseMove);
            this.panelTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelTop_MouseUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(14, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 17);
            this.label2.TabIndex = 7;
            this.label2.Text = "管家婆指尖工厂标准版工具";
            // 
            // buttonCancle
            // 
            this.buttonCancle.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancle.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(69, 120, 240);
            this.buttonCancle.FlatAppearance.BorderSize = 0;
            this.buttonCancle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 58, 179);
            this.buttonCancle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 58, 179);
            this.buttonCancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonCancle.ForeColor = System.Drawing.Color.Transparent;
            this.buttonCancle.Location = new System.Drawing.Point(578, -2);
            this.buttonCancle.Name = "buttonCancle";
            this.buttonCancle.Size = new System.Drawing.Size(28, 33);
            this.buttonCancle.TabIndex = 8;
            this.buttonCancle.Text = "×";
            this.buttonCancle.UseVisualStyleBackColor = false;
            this.buttonCancle.Click += new System.EventHandler(this.buttonCancle_Click);
            // 
            // buttonMinimize
            // 
            this.buttonMinimize.BackColor = System.Drawing.Color.Transparent;
            this.buttonMinimize.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(69, 120, 240);
            this.buttonMinimize.FlatAppearance.BorderSize = 0;
            this.buttonMinimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 58, 179);
            this.buttonMinimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 58, 179);
            this.buttonMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMinimize.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonMinimize.ForeColor = System.Drawing.Color.Transparent;
            this.buttonMinimize.Location = new System.Drawing.Point(544, 0);
            this.buttonMinimize.Name = "buttonMinimize";
            this.buttonMinimize.Size = new System.Drawing.Size(28, 31);
            this.buttonMinimize.TabIndex = 7;
            this.buttonMinimize.Text = "-";
            this.buttonMinimize.UseVisualStyleBackColor = false;
            this.buttonMinimize.Click += new System.EventHandler(this.buttonMinimize_Click);
            // 
            // BtnNext
            // 
            this.BtnNext.BackColor = System.Drawing.Color.FromArgb(65, 115, 238);
            this.BtnNext.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(196, 200, 204);
            this.BtnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNext.ForeColor = System.Drawing.Color.White;
            this.BtnNext.Location = new System.Drawing.Point(288, 318);
            this.BtnNext.Margin = new System.Windows.Forms.Padding(0);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(75, 23);
            this.BtnNext.TabIndex = 8;
            this.BtnNext.Text = "下一步";
            this.BtnNext.UseVisualStyleBackColor = true;
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // BtnPre
            // 
            this.BtnPre.BackColor = System.Drawing.Color.FromArgb(231, 231, 235);
            this.BtnPre.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(196, 200, 204);
            this.BtnPre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnPre.ForeColor = System.Drawing.Color.FromArgb(148, 148, 150);
            this.BtnPre.Location = new System.Drawing.Point(190, 318);
            this.BtnPre.Name = "BtnPre";
            this.BtnPre.Size = new System.Drawing.Size(75, 23);
            this.BtnPre.TabIndex = 4;
            this.BtnPre.Text = "上一步";
            this.BtnPre.UseVisualStyleBackColor = false;
            this.BtnPre.Click += new System.EventHandler(this.BtnPre_Click);
            // 
            // UpdateTools
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(606, 346);
            this.Controls.Add(this.BtnNext);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.BtnPre);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.setup4);
            this.Controls.Add(this.setup3);
            this.Controls.Add(this.setup1);
            this.Controls.Add(this.setup2);
            this.Controls.Add(this.setup5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UpdateTools";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "天通ERP S3升级工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpdateTools_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UpdateTools_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UpdateTools_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UpdateTools_MouseUp);
            this.setup1.ResumeLayout(false);
            this.setup1.PerformLayout();
            this.setup2.ResumeLayout(false);
            this.setup2.PerformLayout();
            this.setup3.ResumeLayout(false);
            this.setup3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AccountDbGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MasterDbGrid)).EndInit();
            this.setup4.ResumeLayout(false);
            this.setup4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DbCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MasterDbCheck)).EndInit();
            this.setup5.ResumeLayout(false);
            this.setup5.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel setup1;
        private System.Windows.Forms.Button BtnBrowse;
        private System.Windows.Forms.CheckBox UpdateDBCheckBox;
        private System.Windows.Forms.CheckBox UpdateProCheckBox;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.TextBox FilePathTxt;
        private System.Windows.Forms.Panel setup2;
        public System.Windows.Forms.TextBox PWDTxt;
        private System.Windows.Forms.Label PWDLab;
        public System.Windows.Forms.TextBox UsernameTxt;
        private System.Windows.Forms.Label UsernameLab;
        private System.Windows.Forms.TextBox ServerTxt;
        private System.Windows.Forms.Label ServerLab;
        private System.Windows.Forms.Panel setup3;
        private System.Windows.Forms.DataGridView AccountDbGrid;
        private System.Windows.Forms.DataGridView MasterDbGrid;
        private System.Windows.Forms.Panel setup4;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        public System.ComponentModel.BackgroundWorker bgwWorker;
        public System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Panel setup5;
        private System.ComponentModel.BackgroundWorker bgwWorkerCheckPath;
        private System.Windows.Forms.CheckBox updateAllcheckBox;
        private System.Windows.Forms.CheckBox backupAllcheckBox;
        private System.Windows.Forms.CheckBox masterdbCheckbox;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsMasterDbCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn dbname;
        private System.Windows.Forms.Label BackupResult;
        private System.Windows.Forms.Label DbUpdateResult;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label AppUpdateResult;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label pathtxt;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.DataGridView DbCheck;
        private System.Windows.Forms.DataGridView MasterDbCheck;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private GalbeniaERP.ConfigGuide.MessageLabel UpdateMessageLab;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Button buttonMinimize;
        private System.Windows.Forms.Button buttonCancle;
        private System.Windows.Forms.Label label2;
        private cmpbutton BtnNext;
        private cmpbutton BtnPre;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsUpdate;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsBackUp;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADbName;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountName;
        private System.Windows.Forms.DataGridViewTextBoxColumn masterdbname;
    }
}
