/*
 * Drives a five-step wizard that upgrades the program files of an IIS site and selected SQL Server
 * databases. _currentStepIndex picks which setup1 to setup5 panel setSetupLb shows: the path check
 * on bgwWorkerCheckPath, a SQL login test, the choice of master and business databases, a summary,
 * then the results. The lists filled in step three (masterDBNames, updateDBNames with its parallel
 * updateAccountNames, and backupDBNames) carry the choice into bgwWorker_DoWork. That worker stops
 * IIS, copies files, backs up databases, runs the Sql folder's scripts through osql or sqlcmd, and
 * restarts IIS. It sets result flags that bgwWorker_RunWorkerCompleted turns into the final texts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace S3UpdateTools
{
    public partial class UpdateTools : Form
    {
        /// <summary>
        /// Names of the master databases whose rows are ticked. GetFxMasterDBName fills it with
        /// every row it loads, MasterDbGrid_CellValueChanged adds or removes one name per toggle,
        /// and masterdbCheckbox_Click empties it before re-ticking. GetAccountDbName builds its
        /// query from it, and both master upgrade methods loop over it.
        /// </summary>
        private List<string> masterDBNames = new List<string> { };
        /// <summary>
        /// Business databases chosen for upgrade, each paired with the master it was listed under.
        /// ThirdNext rebuilds it from the ticked rows, BackUpDatabase can drop entries after a
        /// failed backup, and CheckCostingMethod and both business upgrade loops read it.
        /// </summary>
        private List<DbEntity> updateDBNames = new List<DbEntity> { };
        /// <summary>
        /// Account names kept by index alongside updateDBNames. ThirdNext adds to both lists in the
        /// same step, and DbListToDataTable reads updateAccountNames[i] for the i-th entity, so
        /// adding to one list without the other shifts the names shown in the summary.
        /// </summary>
        private List<string> updateAccountNames = new List<string> { };
        /// <summary>
        /// Databases ticked for backup, in grid row order. ThirdNext refuses a backup tick without
        /// an upgrade tick, so each name here is also in updateDBNames. The order matters because
        /// the catch in BackUpDatabase compares IndexOf positions in this list.
        /// </summary>
        private List<string> backupDBNames = new List<string> { };
        /// <summary>
        /// Wizard step from 1 to 5. setSetupLb shows the panel named "setup" plus this number and
        /// sets the navigation buttons for it. Steps 2 and 3 are skipped when the database upgrade
        /// box is not ticked.
        /// </summary>
        int _currentStepIndex = 0;// 表示当前第几步
        /// <summary>
        /// Amount added to the progress bar per finished database, computed with integer division.
        /// BackUpDatabase sets it to 20 divided by the backup count, and the master upgrade methods
        /// set it to 55 divided by business plus master count. For example, 3 backups give 6, 4
        /// business databases and 1 master give 11, and 25 backups give 0.
        /// </summary>
        public int _process = 1;// 每步进度
        /// <summary>
        /// Set at the end of bgwWorker_DoWork: true when the worker body ran to its end, false when
        /// an exception reached its catch.
        /// </summary>
        bool _updateResult = false;// 专业结果
        /// <summary>
        /// True only when every selected master's script succeeded. RunWorkerCompleted reports the
        /// database upgrade as failed if either this flag or _updateDbResult is false.
        /// </summary>
        bool _updateMasterDbResult = false;// 升级主库结果
        /// <summary>
        /// Turned true by ExecSQLScript or ExecuteSqlCmd when a script's output carries a SQL
        /// Server error header. It makes the link to the SQL error log visible on the result page.
        /// </summary>
        public bool _updateDbErrorResult = false;// 升级数据库结果
        /// <summary>
        /// Starts true because the business upgrade loops only AND step results into it, so one
        /// failed database leaves the overall result false.
        /// </summary>
        public bool _updateDbResult = true;// 升级数据库结果
        /// <summary>
        /// Becomes true only when every database in backupDBNames was backed up. An empty backup
        /// list also leaves it true.
        /// </summary>
        bool _backupDbResult = false;// 备份数据库结果
        /// <summary>
        /// Result of copying Web.config and the Program folder into the target path in
        /// bgwWorker_DoWork.
        /// </summary>
        bool _updateProResult = false;// 升级程序结果
        /// <summary>
        /// Result of FirstNext. It is written on the path-check worker and read in that worker's
        /// completed handler to decide whether the wizard moves on.
        /// </summary>
        bool _isRightPath = false;// 是否是正确的IIS路径
        /// <summary>
        /// Counts of ticked rows in the master grid and in the upgrade and backup columns of the
        /// account grid. The grid change handlers move them by one per toggle and tick a header box
        /// only when its count equals the row count.
        /// </summary>
        int _masterdbSelectedCount = 0;// 选中主库个数
        int _updateSelectedCount = 0;// 选中升级数据库个数
        int _backupSelectedCount = 0;// 选中备份数据库个数

        public UpdateTools()
        {
            // InitializeComponent later sets FormBorderStyle.None and replaces the style set here.
            // The form therefore shows without a system frame and relies on panelTop's buttons and
            // mouse handlers to close, minimize and move it.
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Starts at step 1. setSetupLb then shows only setup1 and greys out and disables the
            // previous button.
            _currentStepIndex = 1;
            setSetupLb();
        }

        #region 页面事件方法
        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            // Lets the user pick the install root. DirectoryInfo.FullName writes the chosen folder
            // as a full path into the text box, which FirstNext and the copy step read later.
            FolderBrowserDialog folder = new FolderBrowserDialog();

            folder.Description = "请选择文件路径";
            if (folder.ShowDialog() == DialogResult.OK)
            {
                DirectoryInfo sourceInfo = new DirectoryInfo(folder.SelectedPath);
                FilePathTxt.Text = sourceInfo.FullName;
            }
        }

        private void UpdateProCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The path is only needed for a program upgrade, so the box and browse button follow
            // the checkbox. BackUpDatabase also reads FilePathTxt.Enabled to decide where backup
            // files go.
            FilePathTxt.Enabled = UpdateProCheckBox.Checked;
            BtnBrowse.Enabled = UpdateProCheckBox.Checked;
        }
        #endregion

        /// <summary>
        /// 第一步界面下一步事件判断
        /// </summary>
        /// <returns></returns>
        bool FirstNext()
        {
            bool returnResult = true;
            // With neither part ticked, the message shows and the result is false. The path check
            // below then does not run because the program box is unticked.
            if (!UpdateProCheckBox.Checked && !UpdateDBCheckBox.Checked)
            {
                System.Windows.Forms.MessageBox.Show("请选择您要升级的内容！", "");
                returnResult = false;
            }

            if (UpdateProCheckBox.Checked)
            {
                // The root must contain a Program subfolder. Upper-casing only changes the case,
                // which Windows paths ignore, so "D:\App\S3" is checked as "D:\APP\S3\PROGRAM".
                // This runs on bgwWorkerCheckPath, not the UI thread.
                if (!System.IO.Directory.Exists(FilePathTxt.Text.ToUpper() + "\\PROGRAM"))
                {
                    System.Windows.Forms.MessageBox.Show("请录入正确的文件路径！");
                    returnResult = false;
                    return returnResult;

                }
            }

            return returnResult;
        }

        /// <summary>
        /// 第二步下一步判断
        /// </summary>
        /// <returns></returns>
        bool SecondNext()
        {
            bool returnResult = true;

            // All three fields must be filled before a connection is tried, since || stops at the
            // first empty one. OpenConnection must then open the master catalog with these
            // credentials. A login with an empty password is therefore refused here.
            if (string.IsNullOrEmpty(ServerTxt.Text) || string.IsNullOrEmpty(UsernameTxt.Text)
                 || string.IsNullOrEmpty(PWDTxt.Text) || !OpenConnection(ServerTxt.Text, UsernameTxt.Text, PWDTxt.Text, "master"))
            {
                System.Windows.Forms.MessageBox.Show("请录入正确的数据库信息！", "");
                returnResult = false;
            }
            return returnResult;
        }

        /// <summary>
        /// 第三步下一步判断
        /// </summary>
        /// <returns></returns>
        bool ThirdNext()
        {
            bool returnResult = true;
            int count = 0;
            // The lists are rebuilt on every call, so going back to step 3 and forward again does
            // not duplicate entries.
            backupDBNames = new List<string> { };
            updateDBNames = new List<DbEntity> { };
            updateAccountNames = new List<string> { };

            for (int i = 0; i < AccountDbGrid.Rows.Count; i++)
            {
                // Cell indexes follow the column order of the SELECT in GetAccountDbName: 0
                // DbName, 1 AccountName, 2 IsUpdate, 3 IsBackUp, 4 masterdbname. A row with backup
                // ticked but upgrade unticked stops the step with a message naming that database.
                if (int.Parse((AccountDbGrid[2, i].Value ?? "").ToString()) == 0)
                {
                    if (int.Parse((AccountDbGrid[3, i].Value ?? "").ToString()) == 1)
                    {
                        System.Windows.Forms.MessageBox.Show("请选择升级" + AccountDbGrid[0, i].Value?.ToString() + "数据库！", "");
                        return false;
                    }
                }
                // Unticked rows are only counted. A ticked row gives a DbEntity that pairs the
                // business database with its master from the hidden column 4, and its account name
                // goes to the parallel list in the same step.
                if (int.Parse((AccountDbGrid[2, i].Value ?? "").ToString()) == 0)
                {
                    count++;
                }
                else
                {
                    DbEntity model = new DbEntity();
                    model.DbName = (AccountDbGrid[0, i].Value ?? "").ToString();  //业务库
                    model.MasterDbName = (AccountDbGrid[4, i].Value ?? "").ToString();  //主库

                    updateDBNames.Add(model);
                    updateAccountNames.Add((AccountDbGrid[1, i].Value ?? "").ToString());
                }
                // Reached only for rows that passed the check above, so every backup entry has a
                // matching upgrade entry.
                if (int.Parse((AccountDbGrid[3, i].Value ?? "").ToString()) == 1)
                {
                    backupDBNames.Add((AccountDbGrid[0, i].Value ?? "").ToString());
                }
            }
            // If no row is ticked, the step is refused. An empty grid gives a count of 0 equal to
            // 0 rows, so it is refused the same way.
            if (count == AccountDbGrid.Rows.Count)
            {
                System.Windows.Forms.MessageBox.Show("请选择要升级的数据库！", "");
                returnResult = false;
            }

            return returnResult;
        }

        /// <summary>
        /// 第四步升级
        /// </summary>
        /// <returns></returns>
        bool FourthNext()
        {
            bool returnResult = true;
            // Cancel at the prompt leaves the wizard on step 4 with nothing started. The returned
            // true is not read by BtnNext_Click.
            if (MessageBox.Show(@"程序将会进行升级，请不要操作天通ERP S系列软件！是否继续？",
                                "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // CheckCostingMethod queries each selected database on the UI thread before any
                // work starts. A non-empty result names the blocking databases and stops the
                // upgrade.
                string returnStr = CheckCostingMethod();
                if (!string.IsNullOrEmpty(returnStr))
                {
                    MessageBox.Show(string.Format("由于软件优化并更新了“先进先出”成本的计算规则，【{0}】您有使用该成本算法不能直接升级，请年结存后升级。\n由此带来的不便敬请谅解。", returnStr));
                    return false;
                }

                // Navigation and both cancel buttons are disabled while the worker runs.
                // UpdateTools_FormClosing refuses to close while BtnCancel is disabled, and
                // bgwWorker_RunWorkerCompleted enables the buttons again.
                progressBar.Visible = true;

                BtnNext.Enabled = false;
                BtnPre.Enabled = false;
                BtnCancel.Enabled = false;
                buttonCancle.Enabled = false;
                // The 0 to 100 range matches the values the worker reports: 3 at start, 15 after
                // the program copy, up to 90 for databases and 100 at the end.
                progressBar.Minimum = 0;
                progressBar.Maximum = 100;
                // From here the flow continues in bgwWorker_DoWork on a worker thread.
                bgwWorker.RunWorkerAsync();
            }
            return returnResult;
        }

        private bool CheckIISIsInstall()
        {
            // IIS counts as installed when the InetStp key under HKEY_LOCAL_MACHINE exists and
            // holds at least one value.
            const string PATH = @"SOFTWARE\Microsoft\InetStp";
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(PATH);
            if (key == null || key.ValueCount < 1)
            {
                return false;
            }
            else
            {
                return true;
            }

        }
        /// <summary>
        /// 检查文件路径与录入的文件路径是否匹配
        /// </summary>
        /// <returns></returns>
        public bool CheckNewFilePath(object filepath)
        {
            try
            {
                // Walks the IIS metabase through the ADSI provider. Each child of W3SVC with class
                // IIsWebServer is a website, compared first by its physical path and then by each
                // virtual directory under its ROOT. Any exception, for example when the provider
                // is not available, is logged and gives false.
                System.DirectoryServices.DirectoryEntry ent = new System.DirectoryServices.DirectoryEntry("IIS://localhost/W3SVC");

                Logs.Info("filepath=" + filepath, "");
                foreach (System.DirectoryServices.DirectoryEntry entry in ent.Children)
                {
                    Logs.Info("dir.SchemaClassName=" + entry.SchemaClassName, "");
                    if (entry.SchemaClassName == "IIsWebServer")
                    {
                        // ServerComment is the site's display name. It is used only in the log
                        // line below.
                        string comment = entry.Properties["ServerComment"].Value.ToString();//首先获得站点的“友好名”
                        string webID = entry.Name;
                        Logs.Info($"IIS://localhost/W3SVC/{webID}/ROOT/{comment}", "");
                        //显示结点名称和获得这个结点的路径　 
                        Logs.Info("dir Path=" + entry.Path.ToUpper(), "");
                        Logs.Info("dir website physicalpath=" + IISWorker.GetWebsitePhysicalPath(entry).ToUpper(), "");
                        // filepath is typed object, so this is object.Equals. It matches only when
                        // the caller passes a string equal to the upper-cased physical path,
                        // character for character, including any trailing backslash.
                        if (filepath.Equals(IISWorker.GetWebsitePhysicalPath(entry).ToUpper()))
                        {
                            return true;
                        }
                        // Virtual directories live under "<site path>/ROOT", and their Path
                        // property holds the folder they map to.
                        System.DirectoryServices.DirectoryEntry entryVirtual = new System.DirectoryServices.DirectoryEntry(entry.Path + "/ROOT");
                        foreach (System.DirectoryServices.DirectoryEntry dirVirtual in entryVirtual.Children)
                        {
                            Logs.Info("entryVirtual.SchemaClassName=" + dirVirtual.SchemaClassName, "");
                            if (dirVirtual.SchemaClassName.Equals("IIsWebVirtualDir", StringComparison.OrdinalIgnoreCase))
                            {
                                Logs.Info("entryVirtual Path=" + dirVirtual.Properties["Path"].Value.ToString().ToUpper(), "");
                                if (filepath.Equals(dirVirtual.Properties["Path"].Value.ToString().ToUpper()))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.Error("请录入正确的文件路径！" + ex.Message, ex);
                return false;
            }

            return false;
        }

        /// <summary>
        /// 检查文件路径与录入的文件路径是否匹配
        /// </summary>
        /// <returns></returns>
        public bool CheckFilePath(object filepath)
        {
            try
            {
                // This first pass over the sites only writes their IDs and display names to the
                // log. The matching happens in the second pass.
                Logs.Info("test begin", "");

                System.DirectoryServices.DirectoryEntry ent = new System.DirectoryServices.DirectoryEntry("IIS://localhost/W3SVC");

                foreach (System.DirectoryServices.DirectoryEntry entry in ent.Children)
                {
                    if (entry.SchemaClassName == "IIsWebServer")
                    {
                        string comment = entry.Properties["ServerComment"].Value.ToString();//首先获得站点的“友好名”
                        string webID = entry.Name;
                        Logs.Info($"IIS://localhost/W3SVC/{webID}/ROOT/&nbsp;&nbsp;{comment}<br>", "");
                    }
                }
                Logs.Info("test end", "");



                System.DirectoryServices.DirectoryEntry entry2 = new System.DirectoryServices.DirectoryEntry("IIS://localhost/w3svc");

                int webIndex = 1;


                //判断是否存在Root
                if (entry2.Children == null)
                {
                    // When W3SVC reports no children, the ROOT of site 1 is tried instead, and
                    // false is returned if that has none either.
                    entry2 = new System.DirectoryServices.DirectoryEntry("IIS://localhost/W3SVC/1/ROOT");
                    if (entry2.Children == null)
                    {
                        Logs.Info("目录下无网站或虚拟目录", "");
                        return false;
                    }
                }

                foreach (System.DirectoryServices.DirectoryEntry entry in entry2.Children)
                {
                    //显示结点名称和获得这个结点的路径　　　
                    Logs.Info("entry.SchemaClassName=" + entry.SchemaClassName + ",需要等于IIsWebServer", "");
                    Logs.Info("filepath=" + filepath, "");
                    // Unlike CheckNewFilePath, this compares the class name ignoring case.
                    if (entry.SchemaClassName.Equals("IIsWebServer", StringComparison.OrdinalIgnoreCase))
                    {
                        Logs.Info("GetWebsitePhysicalPath=" + IISWorker.GetWebsitePhysicalPath(entry) + ",如果等于" + filepath + "则check成功", "");
                        if (filepath.Equals(IISWorker.GetWebsitePhysicalPath(entry).ToUpper()))
                        {
                            return true;
                        }

                        System.DirectoryServices.DirectoryEntry entryVirtual = new System.DirectoryServices.DirectoryEntry(entry.Path + "/ROOT");
                        foreach (System.DirectoryServices.DirectoryEntry dirVirtual in entryVirtual.Children)
                        {

                            Logs.Info("entryVirtual.SchemaClassName=" + dirVirtual.SchemaClassName + "  需要等于 IIsWebVirtualDir", "");
                            Logs.Info("entryVirtual Path=" + dirVirtual.Properties["Path"].Value.ToString().ToUpper() + " 需要等于" + filepath + "则check成功", "");
                            // A child counts only if it is a virtual directory and its mapped
                            // folder, upper-cased, equals filepath.
                            if (dirVirtual.SchemaClassName.Equals("IIsWebVirtualDir", StringComparison.OrdinalIgnoreCase) && filepath.Equals(dirVirtual.Properties["Path"].Value.ToString().ToUpper()))
                            {
                                return true;
                            }
                        }


                        // webIndex ends one above the largest numeric site ID seen; for example,
                        // sites 1 and 3 give 4. Convert.ToInt32 needs site names made of digits,
                        // and a non-numeric name throws into the catch below.
                        int index = Convert.ToInt32(entry.Name);
                        if (index >= webIndex)
                        {
                            webIndex = index + 1;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Logs.Error("请录入正确的文件路径！" + ex.Message, ex);
                return false;
            }

            return false;
        }

        #region 步骤按钮
        private void BtnNext_Click(object sender, EventArgs e)
        {
            // Each case validates the current step before moving on. Step 5 has no case because
            // BtnNext is hidden there.
            switch (_currentStepIndex)
            {
                case 1:
                    // The path check runs on bgwWorkerCheckPath, and its completed handler
                    // advances the step, so setSetupLb here still draws step 1.
                    bgwWorkerCheckPath.RunWorkerAsync();
                    bgwWorker.ReportProgress(3);
                    setSetupLb();
                    break;
                case 2:
                    if (SecondNext())
                    {
                        // Setting Checked in code does not raise the Click handlers, so the grids
                        // are not touched here. GetFxMasterDBName then loads every master and its
                        // business databases with all rows ticked, matching these header boxes.
                        updateAllcheckBox.Checked = true;
                        backupAllcheckBox.Checked = true;
                        masterdbCheckbox.Checked = true;

                        GetFxMasterDBName();
                        _currentStepIndex++;
                        setSetupLb();
                    }
                    break;
                case 3:
                    // ThirdNext builds the upgrade and backup lists that the summary page and the
                    // worker read.
                    if (ThirdNext())
                    {
                        _currentStepIndex++;
                        setSetupLb();
                    }
                    break;
                case 4:
                    // FourthNext starts bgwWorker. The move to step 5 happens in
                    // bgwWorker_RunWorkerCompleted.
                    FourthNext();
                    break;
                default:
                    break;
            }
        }

        private void BtnPre_Click(object sender, EventArgs e)
        {
            // Mirrors the forward jump in bgwWorkerCheckPath_RunWorkerCompleted. Without a
            // database upgrade, steps 2 and 3 were skipped, so going back from 4 returns to 1.
            if (_currentStepIndex == 4 && UpdateDBCheckBox.Checked == false)
            {
                _currentStepIndex = 1;
            }
            else
                _currentStepIndex--;
            setSetupLb();
        }

        private void setSetupLb()
        {
            //页面跳转时，重绘上一步按钮的颜色
            if (_currentStepIndex == 1)
            {
                // Previous is drawn grey on step 1, where it is disabled, and blue on steps 2 to
                // 4. Step 5 greys both buttons before they are hidden below.
                BtnPre.BackColor = Color.FromArgb(231, 231, 235);
                BtnPre.ForeColor = Color.FromArgb(148, 148, 150);
            }
            else
            {
                BtnPre.BackColor = Color.FromArgb(65, 115, 238);
                BtnPre.ForeColor = Color.White;
            }
            if (_currentStepIndex == 5)
            {
                BtnPre.BackColor = Color.FromArgb(231, 231, 235);
                BtnPre.ForeColor = Color.FromArgb(148, 148, 150);
                BtnNext.BackColor = Color.FromArgb(231, 231, 235);
                BtnNext.ForeColor = Color.FromArgb(148, 148, 150);
            }
            // Next is usable on steps 1 to 4 and Previous on steps 2 to 4. On step 5 both are
            // hidden, and BtnCancel, moved into Next's place, is the way out.
            BtnNext.Enabled = _currentStepIndex == 5 ? false : true;
            BtnPre.Enabled = _currentStepIndex == 5 ? false : (_currentStepIndex == 1 ? false : true);
            BtnNext.Visible = _currentStepIndex == 5 ? false : (true);
            BtnPre.Visible = _currentStepIndex == 5 ? false : (true);

            // On step 4 the Next button reads as the upgrade button, because BtnNext_Click calls
            // FourthNext there.
            BtnNext.Text = (_currentStepIndex == 4 ? "升级" : "下一步");
            // The step 4 summary copies the path and the two choices. With a database upgrade it
            // also fills the summary grids from masterDBNames and updateDBNames. When both boxes
            // are ticked, both blocks run and set the same values twice.
            if (_currentStepIndex == 4 && this.UpdateDBCheckBox.Checked == true)
            {
                this.pathtxt.Text = this.FilePathTxt.Text;
                this.checkBox1.Checked = this.UpdateProCheckBox.Checked;
                this.checkBox2.Checked = this.UpdateDBCheckBox.Checked;
                MasterDbCheck.DataSource = MasterDbListToDataTable(masterDBNames);
                this.DbCheck.DataSource = DbListToDataTable(updateDBNames);
            }
            if (_currentStepIndex == 4 && this.UpdateProCheckBox.Checked == true)
            {
                this.pathtxt.Text = this.FilePathTxt.Text;
                this.checkBox1.Checked = this.UpdateProCheckBox.Checked;
                this.checkBox2.Checked = this.UpdateDBCheckBox.Checked;
            }

            // Exactly one panel is visible at a time. Find searches only the form's direct
            // children by name, and [0] assumes a panel named setup1 to setup5 exists, so renaming
            // one breaks this loop.
            for (int i = 1; i <= 5; i++)
            {
                if (i == _currentStepIndex)
                {
                    this.Controls.Find("setup" + i.ToString(), false)[0].Visible = true;
                }
                else
                {
                    this.Controls.Find("setup" + i.ToString(), false)[0].Visible = false;
                }
            }

        }

        public DataTable MasterDbListToDataTable<T>(List<T> entitys)
        {

            // Columns added by name are string columns. Each name is stored as text and the check
            // value as "1", which the summary grid's check column maps to ticked through its
            // TrueValue.
            DataTable tmp = new DataTable();
            tmp.Columns.Add("dbname");
            tmp.Columns.Add("IsMasterDbCheck");
            foreach (T entity in entitys)
            {
                DataRow dr = tmp.NewRow();
                dr["dbname"] = entity;
                dr["IsMasterDbCheck"] = 1;
                tmp.Rows.Add(dr);
            }
            return tmp;

        }

        public DataTable DbListToDataTable(List<DbEntity> entitys)
        {

            // Every entity gets IsUpdate "1" because the list holds only chosen databases.
            // IsBackUp is "1" when the name is in backupDBNames, and AccountName is taken by
            // position i, so updateAccountNames must be at least as long as entitys.
            DataTable tmp = new DataTable();
            tmp.Columns.Add("IsUpdate");
            tmp.Columns.Add("IsBackUp");
            tmp.Columns.Add("DbName");
            tmp.Columns.Add("AccountName");
            int i = 0;
            foreach (DbEntity entity in entitys)
            {
                DataRow dr = tmp.NewRow();
                dr["IsUpdate"] = 1;
                dr["IsBackUp"] = backupDBNames.Contains(entity.DbName) ? 1 : 0;
                dr["DbName"] = entity.DbName;
                dr["AccountName"] = updateAccountNames[i];
                tmp.Rows.Add(dr);
                i++;
            }
            return tmp;

        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Steps 1 to 4 ask before quitting, and step 5 quits at once. Both paths remove the
            // Sql folder under the program's base directory, which holds the upgrade scripts, then
            // end this thread's message loop. buttonCancle calls this handler too.
            if (_currentStepIndex <= 4)
            {
                if (MessageBox.Show("程序升级中，如果取消升级将会失败！是否继续？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    DeleteDirectory(AppDomain.CurrentDomain.BaseDirectory, AppDomain.CurrentDomain.BaseDirectory + "Sql");
                    Application.ExitThread();
                }
            }
            else if (_currentStepIndex == 5)
            {
                DeleteDirectory(AppDomain.CurrentDomain.BaseDirectory, AppDomain.CurrentDomain.BaseDirectory + "Sql");
                Application.ExitThread();
            }
        }
        #endregion

        #region 数据库连接
        internal static string ConnectionString(string sLocalServer, string sUserName, string sPwd, string sCatalog)
        {
            // Builds a SQL Server authentication string, turning null arguments into empty
            // strings. PersistSecurityInfo true keeps the password in the connection's
            // ConnectionString after it is opened.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.Password = sPwd ?? "";
            builder.PersistSecurityInfo = true;
            builder.UserID = sUserName ?? "";
            builder.InitialCatalog = sCatalog ?? "";
            builder.DataSource = sLocalServer ?? "";
            return builder.ConnectionString;
        }

        public bool OpenConnection(string sLocalServer, string sUserName, string sPwd, string sCatalog)
        {
            string sCon = ConnectionString(sLocalServer, sUserName, sPwd, sCatalog);

            // Opens and closes at once just to prove that the server, login and catalog work. Only
            // SqlException is turned into false; any other exception reaches the caller.
            try
            {
                SqlConnection conn = new SqlConnection { ConnectionString = sCon };
                conn.Open();
                conn.Close();
                return true;
            }
            catch (SqlException)
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 控制IIS访问权限
        /// </summary>
        /// <param name="flag"></param>
        /// <returns></returns>
        bool OperateIIS(int flag)
        {
            // flag 0 runs iisreset.exe /STOP from the system directory, and any other value runs
            // /START. The call blocks until iisreset exits, and only exit code 0 counts as
            // success. A failure to start the process is logged and gives false.
            int intRet;
            Process p = new Process();
            string sysPath = Environment.SystemDirectory;
            string iisPath = sysPath + "\\iisreset.exe";
            p.StartInfo.Arguments = flag == 0 ? "/STOP" : "/START";
            p.StartInfo.FileName = iisPath;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.CreateNoWindow = true;

            try
            {
                p.Start();
                p.WaitForExit();
                intRet = p.ExitCode;
                p.Close();
                if (intRet != 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logs.Error("-------------IIS" + (flag == 0 ? "关闭" : "开启") + "-------------" + ex.Message, ex);
                return false;
            }
        }


        /// <summary>
        /// 获取升级前的值
        /// </summary>
        public void GetFxMasterDBName()
        {

            // For every database other than master, the script runs a dynamic query inside it.
            // When that database has a table FMD_S3Info, rows whose Ver is at most
            // VersionInfo.Version are counted, and a count above zero lists the database as a
            // master. The loop goes from the last name to the first: with a, b and c, TOP(3) then
            // TOP 1 DESC picks c, then b, then a. TRY/CATCH skips databases that cannot be read.
            // No other braces appear, which string.Format would read as placeholders.
            string sql = string.Format(@" CREATE TABLE #DbName
(
   dbname VARCHAR(200)
)


CREATE TABLE #LastDbName
(
   dbname VARCHAR(200)
)

INSERT INTO #DbName(dbname)  SELECT  name  FROM  SysDatabases where name!='master'
  DECLARE @i int ,@count INT,@dbname VARCHAR(200),@sql NVARCHAR(2000),@s3count INT
  SELECT @count=COUNT(*) FROM #DbName
  SET @i=0
WHILE @i<@count
BEGIN
  BEGIN TRY
SELECT TOP 1 @dbname = dbname FROM (SELECT TOP (@count-@i) dbname FROM #DbName ORDER BY dbname)  a ORDER BY a.dbname DESC
     SET @i=@i+1
     set @s3count=0
     SET @sql='use['+@dbname+'] IF EXISTS( select top 1 * from sysobjects where xtype=''U'' and name = ''FMD_S3Info'' )
     select @s3count= count(*) from FMD_S3Info WHERE Ver <=''{0}'''
     exec sp_executesql @sql,N'@s3count INT output'
     ,@s3count output;
     print @dbname
     print @s3count
     IF(@s3count>0)
  BEGIN
       INSERT INTO #LastDbName
               ( dbname )
       VALUES  ( @dbname
                 )
  END
  END TRY

  BEGIN CATCH

  END CATCH

END
select dbname,1 as IsMasterDbCheck FROM #LastDbName
DROP TABLE #DbName
DROP TABLE #LastDbName", VersionInfo.Version);
            try
            {
                Logs.Info("----------------主库版本---------------" + VersionInfo.Version, "");
                GalbeniaERP.UpgradePackage.SQLHelper sqlHelper = new GalbeniaERP.UpgradePackage.SQLHelper(this.ServerTxt.Text, this.UsernameTxt.Text, this.PWDTxt.Text, "master");
                // The list is reset before the query runs, so a failed query leaves it empty while
                // the grid keeps its earlier rows.
                masterDBNames = new List<string> { };
                DataSet ds = sqlHelper.ExcuteDSSql(sql);

                if (ds.Tables.Count > 0)
                {
                    DataTable dt = ds.Tables[0];

                    // The grid takes the result as it is: column 0 is dbname and column 1 is
                    // IsMasterDbCheck, in the order of the final SELECT.
                    MasterDbGrid.DataSource = dt;


                }
                // Every returned master starts selected. All names go into masterDBNames, and the
                // selected count equals the row count before the business databases are loaded for
                // them. Selected only highlights the cell.
                for (int i = 0; i < MasterDbGrid.Rows.Count; i++)
                {
                    MasterDbGrid[0, i].Selected = true;
                    masterDBNames.Add(MasterDbGrid[0, i].Value.ToString());
                }
                _masterdbSelectedCount = MasterDbGrid.Rows.Count;
                GetAccountDbName(masterDBNames);

            }
            catch (Exception ex)
            {
                Logs.Error("----------------获取主库信息失败---------------" + ex.Message, ex);
            }

        }


        /// <summary>
        /// 获取升级前的值
        /// </summary>
        public void GetAccountDbName(List<string> masterdbnames)
        {

            // Builds one batch that runs in a single session, so the temporary table survives each
            // USE. For every selected master, the batch switches to that database and copies its
            // FMD_AccountList rows whose DbName exists in sysdatabases, tagged with the master's
            // name. An empty master list yields only the CREATE and the final SELECT, so the grid
            // becomes empty.
            string sql = @"CREATE TABLE #AccountInfo
(
   masterdbname VARCHAR(200),
   dbname VARCHAR(200),
   AccountName  VARCHAR(2000)
)  ";
            foreach (string masterdbname in masterdbnames)
            {
                // Names are escaped for where they sit: ] is doubled inside the brackets and ' is
                // doubled inside the string literal. A master named a]b becomes [a]]b], and x'y
                // becomes 'x''y'.
                sql = sql + " use [" + masterdbname?.Replace("]", "]]") + @"]  INSERT INTO #AccountInfo
                          SELECT '" + masterdbname?.Replace("'", "''") + @"' as masterdbname, DbName, AName from FMD_AccountList a  INNER JOIN master.dbo.sysdatabases s ON a.DbName=s.name ";
            }
            // Every business database starts ticked for upgrade and backup, so both counters below
            // are set to the row count. Reloading after a master toggle therefore resets any
            // earlier unticks.
            sql = sql + " SELECT DbName ,AccountName,1 as IsUpdate,1 as IsBackUp,masterdbname FROM #AccountInfo ";
            try
            {
                GalbeniaERP.UpgradePackage.SQLHelper sqlHelper = new GalbeniaERP.UpgradePackage.SQLHelper(this.ServerTxt.Text, this.UsernameTxt.Text, this.PWDTxt.Text, "master");
                DataSet ds = sqlHelper.ExcuteDSSql(sql);

                if (ds.Tables.Count > 0)
                {
                    DataTable dt = ds.Tables[0];

                    AccountDbGrid.DataSource = dt;
                }
                _updateSelectedCount = AccountDbGrid.Rows.Count;
                _backupSelectedCount = AccountDbGrid.Rows.Count;
            }
            catch (Exception ex)
            {
                Logs.Error("----------------获取业务库信息失败---------------" + ex.Message, ex);
            }

        }
        private void UpdateTools_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While BtnCancel is disabled the worker is running, so closing is refused without a
            // prompt.
            if (!BtnCancel.Enabled)
            {
                e.Cancel = true;
                return;
            }

            e.Cancel = false;
            // Before the results page, a close asks first: OK ends the message loop and removes
            // the Sql folder, and Cancel keeps the form open. On step 5 the form closes with no
            // prompt, and the Sql folder was already removed when the worker finished.
            if (_currentStepIndex <= 4)
            {
                if (MessageBox.Show("程序升级中，如果取消升级将会失败！是否继续？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Application.ExitThread();
                    DeleteDirectory(AppDomain.CurrentDomain.BaseDirectory, AppDomain.CurrentDomain.BaseDirectory + "Sql");
                }
                else
                {
                    e.Cancel = true;
                }

            }
        }

        private void MasterDbGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only real rows are handled. The RowIndex tests exclude the header row, which reports
            // -1.
            if (e.RowIndex >= 0 && e.RowIndex != -1 && !MasterDbGrid.Rows[e.RowIndex].IsNewRow)
            {
                //记录全局未选中的主库名称
                if (e.ColumnIndex == 1)
                {
                    // Column 1 is the tick and column 0 the name, matching the SELECT order. The
                    // tick is unboxed as int, the type the query returns for IsMasterDbCheck. A
                    // ticked row adds its name, an unticked one removes it, and the account grid
                    // is reloaded for the new set.
                    string dbname = (MasterDbGrid[e.ColumnIndex - 1, e.RowIndex].Value ?? "").ToString();
                    if ((int)(MasterDbGrid[e.ColumnIndex, e.RowIndex].Value ?? 0) == 1)
                    {
                        masterDBNames.Add(dbname);
                    }
                    else
                    {
                        masterDBNames.Remove(dbname);

                    }
                    GetAccountDbName(masterDBNames);

                    // The counter moves one step per toggle, kept between 0 and the row count. The
                    // header box is ticked only when every master is ticked, and with none ticked
                    // the upgrade and backup header boxes are cleared too.
                    if ((int)MasterDbGrid[e.ColumnIndex, e.RowIndex].Value == 0
                        && _masterdbSelectedCount > 0)
                    {
                        _masterdbSelectedCount--;
                    }
                    else if (_masterdbSelectedCount < MasterDbGrid.Rows.Count)
                    {
                        _masterdbSelectedCount++;
                    }

                    if (_masterdbSelectedCount != MasterDbGrid.Rows.Count)
                    {
                        masterdbCheckbox.Checked = false;
                    }
                    else
                    {
                        masterdbCheckbox.Checked = true;
                    }
                    if (_masterdbSelectedCount == 0)
                    {
                        updateAllcheckBox.Checked = false;
                        backupAllcheckBox.Checked = false;
                    }
                }
            }
        }

        private void MasterDbGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A check box cell stays in edit mode until focus leaves it. Committing as soon as it
            // is dirty makes CellValueChanged fire on each click.
            if (MasterDbGrid.IsCurrentCellDirty)
            {
                MasterDbGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// 备份数据库
        /// </summary>
        void BackUpDatabase()
        {
            Logs.Info("-------------开始备份数据库-------------", "");
            this.ShowMessage("开始备份数据库");
            string dirPath = "";
            string sql = "";
            string curdbname = "";
            try
            {
                // With a program path, the backups go to its Database subfolder, which is not
                // created here. Otherwise they go to a Database folder on the last fixed disk WMI
                // lists, created if missing; disks C: and D: give "D:/Database". SQL Server
                // carries out BACKUP TO DISK, so the folder must be reachable from the server
                // under that path.
                if (FilePathTxt.Enabled && !string.IsNullOrEmpty(FilePathTxt.Text))
                {
                    dirPath = Path.GetFullPath(FilePathTxt.Text) + @"\Database";

                }
                else
                {
                    List<string> locallist = GetLocalDiscs();
                    if (locallist.Count > 0)
                    {
                        dirPath = locallist[locallist.Count - 1] + @"/Database";
                        if (!Directory.Exists(dirPath))
                        {
                            Directory.CreateDirectory(dirPath);
                        }

                    }
                }

                // Backups share 20 points of the bar, so 4 databases add 5 each. The ternary
                // avoids dividing by zero when nothing is ticked for backup.
                _process = (20 / (backupDBNames.Count == 0 ? 1 : backupDBNames.Count));
                GalbeniaERP.UpgradePackage.SQLHelper sqlHelper = new GalbeniaERP.UpgradePackage.SQLHelper(ServerTxt.Text, UsernameTxt.Text, PWDTxt.Text, "master");
                foreach (string dbname in backupDBNames)
                {
                    curdbname = dbname;
                    Logs.Info("-------------开始备份数据库" + dbname + "备份成功-------------", "");
                    // Each backup file is named with the upgrade prefix, the database name and a
                    // timestamp to the second, so repeated runs do not overwrite earlier files.
                    string bakname = "升级前备份_" + dbname + DateTime.Now.ToString("_yyyyMMddHHmmss");
                    // ] is doubled inside the bracketed name and ' inside the path literal, so
                    // unusual names keep the command a single statement.
                    sql = string.Format(@"backup database [{0}] to disk='{1}\{2}.bak'  ", dbname.Replace("]", "]]"), dirPath.Replace("'", "''"), bakname.Replace("'", "''"));
                    sqlHelper.ExcuteNonSql(sql);
                    Logs.Info("-------------数据库" + dbname + "备份成功-------------", "");
                    // Progress is the bar's current value plus the per-database step, so it climbs
                    // from where the program copy left it.
                    bgwWorker.ReportProgress(progressBar.Value + _process);
                    this.ShowMessage(string.Format("数据库{0}备份成功", dbname));
                }
                // Reached only when every backup in the list succeeded. The first failure jumps to
                // the catch, and later databases are not attempted.
                _backupDbResult = true;

            }
            catch (Exception ex)
            {
                // A failed backup removes that database from the upgrade list, so it is not
                // upgraded without its backup. The exception also ends the loop, so databases
                // after it in backupDBNames are not backed up, and they are removed too.
                updateDBNames.RemoveAll(x => x.DbName == curdbname || backupDBNames.IndexOf(x.DbName) > backupDBNames.IndexOf(curdbname));
                // The failed database still advances the bar by one step. The backup share
                // therefore never exceeds 20: k-1 successes plus one failure add k times the step.
                bgwWorker.ReportProgress(progressBar.Value + _process);
                this.ShowMessage(string.Format("数据库{0}备份失败，不会进行升级操作，完成后请到日志中查看具体原因！", curdbname));
                Logs.Error(string.Format("-------------数据库{0}备份失败-------------" + ex.Message, curdbname), ex);
                _backupDbResult = false;
            }
        }




        /// <summary>
        /// 升级主库
        /// </summary>
        void UpdateMasterDatabaseWithSqlCmd()
        {
            this.ShowMessage("开始升级主库");
            Logs.Info("文件路径", "");
            Logs.Info(AppDomain.CurrentDomain.BaseDirectory, "");
            string scriprpath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql\\UpdateMaster.sql");
            Logs.Info(scriprpath, "");
            // Masters and business databases share 55 points of the bar; for example, 2 business
            // databases and 1 master give 18 per finished database.
            _process = (55 / (updateDBNames.Count + masterDBNames.Count));

            string dbname = "";
            // Every master has to succeed for the master upgrade to count as successful.
            _updateMasterDbResult = true;
            try
            {
                foreach (string masterdbname in masterDBNames)
                {
                    dbname = masterdbname;
                    Logs.Info($"-------------开始升级主库{masterdbname}-------------", "");

                    // UpdateType only changes the log text here, and the script path decides what
                    // runs. A failed master does not stop the loop, but it leaves the bar
                    // unchanged and the overall result false.
                    bool masterResult = ExecuteSqlCmd(scriprpath, masterdbname, UpdateType.UpdateData);
                    _updateMasterDbResult = _updateMasterDbResult && masterResult;

                    if (masterResult)
                    {
                        this.bgwWorker.ReportProgress(progressBar.Value + _process);//传一个int值过去
                    }
                    Logs.Info($"------------- 主库{masterdbname}升级{(masterResult ? "成功" : "失败")}-------------", "");
                    Logs.Info(scriprpath, "");
                }
            }
            catch (Exception)
            {
                // ExecuteSqlCmd rethrows unexpected errors, which end the loop here, so masters
                // after the failing one are not upgraded.
                Logs.Info($"------------- 主库{dbname}升级-------------", "");

                _updateMasterDbResult = false;

            }
            this.ShowMessage("升级主库完成");
        }

        void UpdateDatabaseWithSqlCmd()
        {
            // Runs nine scripts from the Sql folder in each business database, in this order:
            // table, type, preset data, data, drop, view, function, procedure and UpdateAc. Each
            // script runs even when an earlier one failed. Afterwards UpdateSysData records the
            // database's master.
            this.ShowMessage("开始升级业务库");
            string scriprpath1 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql\\UpdateTable.sql");
            string scriprpath2 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql\\UpdateType.sql");
            string scriprpath3 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql\\UpdateDrop.sql");
            string scriprpath5 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql\\UpdateFun.sql");
            string scriprpath6 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql\\UpdateView.sql");
            string scriprpath7 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql\\UpdatePro.sql");
            string scriprpath8 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql\\UpdateData.sql");
            string scriprpath9 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql\\Update.sql");
            string scriprpath10 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql\\UpdateAc.sql");

            string dbname = "";
            try
            {
                foreach (DbEntity updatedbname in updateDBNames)
                {
                    dbname = updatedbname.DbName;
                    string str = $"-------------开始升级业务库{updatedbname.DbName}-------------";
                    this.ShowMessage($"正在升级业务库{updatedbname.DbName}");
                    Logs.Info(str, "");
                    bool updateResult1 = ExecuteSqlCmd(scriprpath1, updatedbname.DbName, UpdateType.UpdateTable);

                    bool updateResult2 = ExecuteSqlCmd(scriprpath2, updatedbname.DbName, UpdateType.UpdateType);


                    bool updateResult8 = ExecuteSqlCmd(scriprpath8, updatedbname.DbName, UpdateType.UpdateIniData);



                    bool updateResult9 = ExecuteSqlCmd(scriprpath9, updatedbname.DbName, UpdateType.UpdateData);


                    bool updateResult3 = ExecuteSqlCmd(scriprpath3, updatedbname.DbName, UpdateType.UpdateDrop);
                    bool updateResult6 = ExecuteSqlCmd(scriprpath6, updatedbname.DbName, UpdateType.UpdateView);
                    bool updateResult5 = ExecuteSqlCmd(scriprpath5, updatedbname.DbName, UpdateType.UpdateFuncation);

                    this.ShowMessage($"数据库 {updatedbname.DbName} 正在升级 存储过程  ");
                    Logs.Info($"------------数据库 {updatedbname.DbName} 开始升级 存储过程 --------------", "");
                    bool updateResult7 = ExecuteSqlCmd(scriprpath7, updatedbname.DbName, UpdateType.UpdateProcedure);

                    bool updateResult10 = ExecuteSqlCmd(scriprpath10, updatedbname.DbName, UpdateType.UpdateAc);

                    // _updateDbResult holds this database's result while it is reported, and the
                    // result of the databases before it is kept in earlierResult.
                    bool earlierResult = _updateDbResult;
                    _updateDbResult = updateResult1 & updateResult2 & updateResult8 &
                        updateResult9 & updateResult3 & updateResult6 & updateResult5 & updateResult7 & updateResult10;
                    // UpdateSysData runs after this database's result is set and can only turn it
                    // to false, so a failed write to Sys_SysData also marks the database as
                    // failed.
                    UpdateSysData(updatedbname.DbName, updatedbname.MasterDbName);
                    string str1 = $"------------- 业务库{updatedbname.DbName}升级{(_updateDbResult ? "成功" : "失败")}-------------";
                    this.bgwWorker.ReportProgress(progressBar.Value + _process);//传一个int值过去
                    this.ShowMessage($"业务库{updatedbname.DbName}升级{(_updateDbResult ? "成功" : "失败")}");
                    Logs.Info(str1, "");
                    _updateDbResult = _updateDbResult && earlierResult;
                }
                // This jump to 90 is inside the try, so an exception skips it. The OSql path
                // reports 90 after its catch instead.
                this.bgwWorker.ReportProgress(90);//传一个int值过去
                this.ShowMessage("升级业务库完成，正在准备数据...");
            }
            catch (Exception ex)
            {
                // An exception from ExecuteSqlCmd ends the loop, leaving the remaining databases
                // unprocessed and the result false.
                Logs.Info($"------------- 业务库{dbname}升级失败-------------" + ex.Message, "");
                _updateDbResult = false;

            }
        }


        void UpdateMasterDatabaseWithOSql()
        {
            this.ShowMessage("开始升级主库");
            // Same flow as UpdateMasterDatabaseWithSqlCmd, but each master script runs through
            // ExecSQLScript, that is, osql.exe.
            string scriprpath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Sql\UpdateMaster.sql");
            _process = (55 / (updateDBNames.Count + masterDBNames.Count));

            string dbname = "";
            _updateMasterDbResult = true;
            try
            {
                foreach (string masterdbname in masterDBNames)
                {
                    dbname = masterdbname;
                    Logs.Info($"-------------开始升级主库{masterdbname}-------------", "");
                    bool masterResult = ExecSQLScript(scriprpath, masterdbname, UpdateType.UpdateData);
                    _updateMasterDbResult = _updateMasterDbResult && masterResult;

                    if (masterResult)
                    {
                        this.bgwWorker.ReportProgress(progressBar.Value + _process);//传一个int值过去
                    }
                    Logs.Info($"------------- 主库{masterdbname}升级{(masterResult ? "成功" : "失败")}-------------", "");
                }
            }
            catch (Exception)
            {
                Logs.Info($"------------- 主库{dbname}升级-------------", "");

                _updateMasterDbResult = false;

            }
            this.ShowMessage("升级主库完成");
        }

        void UpdateDatabaseWithOSql()
        {
            this.ShowMessage("开始升级业务库");
            string scriprpath1 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Sql\UpdateTable.sql");
            string scriprpath2 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Sql\UpdateType.sql");
            string scriprpath3 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Sql\UpdateDrop.sql");
            string scriprpath5 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Sql\UpdateFun.sql");
            string scriprpath6 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Sql\UpdateView.sql");
            string scriprpath7 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Sql\UpdatePro.sql");
            string scriprpath8 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Sql\UpdateData.sql");
            string scriprpath9 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Sql\Update.sql");
            string scriprpath10 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Sql\UpdateAc.sql");

            string dbname = "";
            try
            {
                foreach (DbEntity updatedbname in updateDBNames)
                {
                    dbname = updatedbname.DbName;
                    string str = $"-------------开始升级业务库{updatedbname.DbName}-------------";
                    this.ShowMessage($"正在升级业务库{updatedbname.DbName}");
                    Logs.Info(str, "");
                    // This path runs tables and types with osql, then drop, views, functions and
                    // procedures with sqlcmd, then preset data, data and UpdateAc with osql. The
                    // order differs from UpdateDatabaseWithSqlCmd. Each step runs even if an
                    // earlier one failed, and a failed step turns _updateDbResult to false.
                    _updateDbResult &= ExecSQLScript(scriprpath1, updatedbname.DbName, UpdateType.UpdateTable);
                    _updateDbResult &= ExecSQLScript(scriprpath2, updatedbname.DbName, UpdateType.UpdateType);
                    _updateDbResult &= ExecuteSqlCmd(scriprpath3, updatedbname.DbName, UpdateType.UpdateDrop);
                    _updateDbResult &= ExecuteSqlCmd(scriprpath6, updatedbname.DbName, UpdateType.UpdateView);
                    _updateDbResult &= ExecuteSqlCmd(scriprpath5, updatedbname.DbName, UpdateType.UpdateFuncation);

                    this.ShowMessage($"数据库 {updatedbname.DbName} 正在升级 存储过程  ");
                    Logs.Info($"------------数据库 {updatedbname.DbName} 开始升级 存储过程 --------------", "");
                    _updateDbResult &= ExecuteSqlCmd(scriprpath7, updatedbname.DbName, UpdateType.UpdateProcedure);

                    _updateDbResult &= ExecSQLScript(scriprpath8, updatedbname.DbName, UpdateType.UpdateIniData);
                    _updateDbResult &= ExecSQLScript(scriprpath9, updatedbname.DbName, UpdateType.UpdateData);

                    _updateDbResult &= ExecSQLScript(scriprpath10, updatedbname.DbName, UpdateType.UpdateAc);

                    UpdateSysData(updatedbname.DbName, updatedbname.MasterDbName);
                    // The status shown here comes from _updateDbResult, which the steps above,
                    // UpdateSysData and the catch only turn to false, so after a failure it stays
                    // false for the databases that follow.
                    string str1 = $"------------- 业务库{updatedbname.DbName}升级{(_updateDbResult ? "成功" : "失败")}-------------";
                    this.bgwWorker.ReportProgress(progressBar.Value + _process);//传一个int值过去
                    this.ShowMessage($"业务库{updatedbname.DbName}升级{(_updateDbResult ? "成功" : "失败")}");
                    Logs.Info(str1, "");
                }
            }
            catch (Exception ex)
            {
                Logs.Info($"------------- 业务库{dbname}升级失败-------------" + ex.Message, "");
                _updateDbResult = false;

            }
            // Reported after the catch, so the bar reaches 90 even when the loop ended early.
            this.bgwWorker.ReportProgress(90);//传一个int值过去
            this.ShowMessage("升级业务库完成");
        }

        public static string GetSqlFile(string varFileName)
        {
            // A missing file gives an empty string.
            if (!File.Exists(varFileName)) { return ""; }

            // The file is read with Encoding.Default. Empty lines are dropped and the rest are
            // joined with CRLF; a line of only spaces is kept.
            StreamReader reader = new StreamReader(varFileName, System.Text.Encoding.Default);
            string resultSql = "";

            string rowValue = "";//临时记录每行值
            while (reader.Peek() > -1)
            {
                rowValue = reader.ReadLine();

                if (rowValue != "")
                {
                    resultSql += rowValue;
                    resultSql += "\r\n";
                }
            }
            reader.Close();
            return resultSql;

        }


        void UpdateSysData(string dbname, string masterdbname)
        {
            try
            {
                // Points this business database's MasterDBName setting to the master it was listed
                // under, with ' doubled in the name.
                string sqlCreateTableMain = $"UPDATE dbo.Sys_SysData SET SubValue = '{masterdbname?.Replace("'", "''")}' WHERE SubName = 'MasterDBName' ";
                GalbeniaERP.UpgradePackage.SQLHelper sqlHelper = new GalbeniaERP.UpgradePackage.SQLHelper(ServerTxt.Text, UsernameTxt.Text, PWDTxt.Text, dbname);
                sqlHelper.ExcuteDSSql(sqlCreateTableMain);
                // Success leaves _updateDbResult as it was. Only an exception, through the catch,
                // changes it to false.
                if (_updateDbResult)
                {
                    _updateDbResult = true;
                }
            }
            catch (Exception ex)
            {
                _updateDbResult = false;
                Logs.Error("----------------更新sys_sysdata数据库失败！---------------" + ex.Message, ex);
            }



        }

        /// <summary>
        /// 获取本机上所有逻辑驱动器号
        /// </summary>
        List<string> GetLocalDiscs()
        {
            List<string> list = new List<string>();
            // Queries WMI for logical disks and keeps DriveType 3, the local fixed disks. It
            // returns DeviceIDs such as "C:" in the order WMI gives them.
            string queryString = "SELECT  *  From  Win32_LogicalDisk ";
            ManagementObjectSearcher mos = new ManagementObjectSearcher(queryString);
            foreach (ManagementObject mo in mos.Get())
            {
                if (int.Parse(mo["DriveType"].ToString()) == 3)
                    list.Add(mo["DeviceID"].ToString());
            }
            return list;
        }

        static string QuoteArg(string value)
        {
            // Wraps a value in double quotes for a command line, escapes inner quotes with a
            // backslash and turns null into an empty value: pa"ss becomes "pa\"ss".
            return "\"" + (value ?? "").Replace("\"", "\\\"") + "\"";
        }

        bool ExecSQLScript(string scriprpath, string dbname, UpdateType type)
        {
            try
            {
                // Server, user and password are trimmed before use here, while ExecuteSqlCmd
                // passes the text boxes as they are.
                string Server = ServerTxt.Text.Trim(); //服务器
                string User = UsernameTxt.Text.Trim(); //SQL用户名
                string Password = PWDTxt.Text.Trim();  //SQL密码
                // osql writes its output to a fresh file under logs named after the step and a
                // GUID, such as UpdateTable_<guid>.txt, so runs never share a file. The file is
                // read back below.
                string outputFile = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs\\"), type.ToString() + "_" + Guid.NewGuid() + ".txt");


                Logs.Info($"------------数据库 {dbname} 开始升级 {GetUpdateTypeStr(type)} --------------", "");
                this.ShowMessage($"数据库 {dbname} 开始升级 {GetUpdateTypeStr(type)} ");

                if (System.IO.File.Exists(scriprpath))
                {

                    Process p = new Process();

                    string cmdPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "osql.exe");
                    // -n drops osql's line numbering, and -o sends the results to the file. The
                    // script path is quoted directly, not through QuoteArg.
                    string arg = " -S " + QuoteArg(Server) + " -U " + QuoteArg(User) + " -P " + QuoteArg(Password) +
                        " -d " + QuoteArg(dbname) + " -i \"" + scriprpath + "\" -n -o " + QuoteArg(outputFile);

                    p.StartInfo.FileName = cmdPath;

                    p.StartInfo.Arguments = arg;

                    // The logged command replaces the quoted password argument with asterisks. The
                    // replace matches because the same QuoteArg text was put into arg.
                    Logs.Info(cmdPath + " " + arg.Replace(" -P " + QuoteArg(Password), " -P ******"), "");
                    p.StartInfo.UseShellExecute = false; //不使用系统的shell执行命令
                    //隐藏DOS框口
                    p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardError = true;
                    p.Start();
                    p.WaitForExit();

                    // Standard output is read after the process ends; the script's own results are
                    // in the -o file.
                    string result = p.StandardOutput.ReadToEnd();
                    Logs.Info("------------执行结果：--------------" + result, "");

                    int exitCode = p.ExitCode;
                    p.Close();
                    // As in ExecuteSqlCmd, a failed statement shows as the SQL Server error header
                    // (消息, 级别, 状态) in the output, here the -o file, and fails the step.
                    string output = File.Exists(outputFile) ? File.ReadAllText(outputFile, System.Text.Encoding.GetEncoding("gb2312")) : "";
                    if (exitCode != 0 || (output.Contains("消息") && output.Contains("级别") && output.Contains("状态")))
                    {
                        Logs.Info($"------------数据库 {dbname} 升级 {GetUpdateTypeStr(type)}  失败({result}{output})--------------", "SQL");
                        _updateDbErrorResult = true;
                        return false;
                    }
                    Logs.Info($"------------数据库 {dbname} 升级 {GetUpdateTypeStr(type)} 成功--------------", "");
                    this.ShowMessage($"数据库 {dbname} 升级 {GetUpdateTypeStr(type)}  成功");
                    return true;
                }
                else
                {
                    // A missing script fails the step without setting _updateDbErrorResult, so
                    // only the general log records it.
                    Logs.Info($"------------数据库 {dbname} 升级 {GetUpdateTypeStr(type)}  失败(脚本文件不存在)--------------", "");
                    return false;

                }
            }
            catch (Exception ex)
            {

                Logs.Error($"------------数据库 {dbname} 升级 {GetUpdateTypeStr(type)} 失败--------------" + ex.Message, ex);
                // Unexpected errors, such as osql.exe failing to start, are logged and rethrown,
                // so the calling upgrade loop's catch ends that loop.
                throw ex;
            }
        }
        public bool ExecuteSqlCmd(string scriprpath, string dbname, UpdateType type)
        {
            try
            {
                Logs.Info($"------------数据库 {dbname} 开始升级 {GetUpdateTypeStr(type)} --------------", "");
                this.ShowMessage($"数据库 {dbname} 开始升级 {GetUpdateTypeStr(type)} ");
                if (System.IO.File.Exists(scriprpath))
                {
                    ProcessStartInfo psi = new ProcessStartInfo();
                    psi.UseShellExecute = false;
                    psi.CreateNoWindow = true;
                    psi.WindowStyle = ProcessWindowStyle.Hidden;
                    psi.RedirectStandardError = true;
                    psi.RedirectStandardOutput = true;
                    // sqlcmd is found through PATH, not the program folder. Server, user, password
                    // and database are quoted with QuoteArg, and the values follow -U, -P and -d
                    // without a space.
                    psi.Arguments = @"-S " + QuoteArg(ServerTxt.Text) + " -U" + QuoteArg(UsernameTxt.Text) + " -P" + QuoteArg(PWDTxt.Text) + " -d" + QuoteArg(dbname) + " -i\"" + scriprpath + "\"";
                    psi.FileName = "sqlcmd";
                    // Both streams are decoded as GB2312, the encoding in which the Chinese error
                    // header words below are matched.
                    psi.StandardErrorEncoding = System.Text.Encoding.GetEncoding("gb2312");
                    psi.StandardOutputEncoding = System.Text.Encoding.GetEncoding("gb2312");
                    using (Process p = new Process())
                    {
                        p.StartInfo = psi;
                        p.Start();
                        // The handlers are attached after Start but before BeginErrorReadLine and
                        // BeginOutputReadLine, which is when asynchronous reading begins, so no
                        // line is missed. Each handler fills its own buffer, and error lines are
                        // also logged as they arrive.
                        StringBuilder sbOut = new StringBuilder();
                        StringBuilder sbErr = new StringBuilder();
                        //异步读取标志窗口字符串
                        p.OutputDataReceived += (sender, e) =>
                        {
                            if (e.Data != null) sbOut.AppendLine(e.Data);
                        };
                        //异步读取标识窗口错误信息字符串

                        p.ErrorDataReceived += (sender, e) =>
                        {
                            if (e.Data != null)
                            {
                                sbErr.AppendLine(e.Data);
                                Logs.Info($"------------数据库 {dbname} 升级 {GetUpdateTypeStr(type)}  失败({e.Data})--------------", "");

                            }
                        };
                        //开始异步读取
                        p.BeginErrorReadLine();
                        p.BeginOutputReadLine();
                        //等待进程结束
                        p.WaitForExit();
                        //用于捕获sql脚本提示性错误
                        string strResultSb = sbOut.ToString();

                        // WaitForExit with no timeout also waits for the redirected streams to
                        // end, so both buffers are complete here. A SQL Server error header (消息,
                        // 级别, 状态) in standard output fails the step and flags the SQL error log.
                        if (strResultSb != string.Empty && strResultSb.Contains("消息") && strResultSb.Contains("级别") && strResultSb.Contains("状态"))
                        {
                            Logs.Info($"------------数据库 {dbname} 升级 {GetUpdateTypeStr(type)}  失败({sbOut.ToString()})--------------", "SQL");
                            _updateDbErrorResult = true;
                            return false;
                        }

                        // Otherwise the step fails only when sqlcmd exits non-zero and wrote to
                        // standard error. A non-zero exit with an empty error stream counts as
                        // success.
                        if (p.ExitCode != 0 && sbErr.ToString() != string.Empty)
                        {
                            Logs.Info($"------------数据库 {dbname} 升级 {GetUpdateTypeStr(type)}  失败({sbErr.ToString()})--------------", "");
                            return false;
                        }

                        Logs.Info($"------------数据库 {dbname} 升级 {GetUpdateTypeStr(type)} 成功--------------", "");
                        this.ShowMessage($"数据库 {dbname} 升级 {GetUpdateTypeStr(type)}  成功");
                        return true;
                    }
                }
                else
                {
                    Logs.Info($"------------数据库 {dbname} 升级 {GetUpdateTypeStr(type)}  失败(脚本文件不存在)--------------", "");
                    return false;

                }
            }
            catch (Exception ex)
            {
                Logs.Error($"------------数据库 {dbname} 升级 {GetUpdateTypeStr(type)} 失败--------------" + ex.Message, ex);
                // Errors such as sqlcmd not being found are logged and rethrown to the calling
                // loop's catch.
                throw ex;
            }
        }

        public static string GetUpdateTypeStr(UpdateType type)
        {
            // Maps a step to the Chinese text used in logs and status messages. A value not listed
            // gives an empty string.
            string typename = "";
            switch (type)
            {
                case UpdateType.UpdateTable:
                    typename = "表结构";
                    break;
                case UpdateType.UpdateType:
                    typename = "类型";
                    break;
                case UpdateType.UpdateDrop:
                    typename = "Drop表结构";
                    break;
                case UpdateType.UpdateFuncation:
                    typename = "方法";
                    break;
                case UpdateType.UpdateView:
                    typename = "视图";
                    break;
                case UpdateType.UpdateProcedure:
                    typename = "存储过程";
                    break;
                case UpdateType.UpdateData:
                    typename = "数据";
                    break;
                case UpdateType.UpdateIniData:
                    typename = "预置数据";
                    break;
                case UpdateType.UpdateMaster:
                    typename = "升级主库";
                    break;
                case UpdateType.UpdateAc:
                    typename = "升级总账";
                    break;
                default:
                    typename = "";
                    break;
            }
            return typename;

        }


        private void bgwWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on a thread-pool thread. ShowMessage marshals its text to the UI, and the
                // check boxes and text boxes are only read from here.
                bgwWorker.ReportProgress(3);

                bool reslut = true;
                //暂停IIS，
                if (this.UpdateProCheckBox.Checked)
                {
                    this.ShowMessage("正在关闭IIS");
                    Logs.Info("正在关闭IIS", "");
                    // IIS is stopped before any file is copied. If stopping fails, reslut is false
                    // and both the program copy and the database work are skipped, though the
                    // restart below and the 100 report still run.
                    reslut = OperateIIS(0);
                    Logs.Info($"IIS关闭{(reslut ? "成功！" : "失败！")}", "");

                }

                if (reslut)
                {

                    if (this.UpdateProCheckBox.Checked)
                    {
                        this.ShowMessage("正在升级程序");
                        //复制程序压缩包更新程序

                        Logs.Info("开始升级程序！", "");
                        // Web.config is copied into the target's Program folder first. Then the
                        // whole Program folder under the tool's base directory is copied over the
                        // target, replacing files with the same name. A missing source Web.config
                        // does not fail this step.
                        _updateProResult = this.CopyFile(AppDomain.CurrentDomain.BaseDirectory + "Web.config", this.FilePathTxt.Text + "\\Program\\Web.config");
                        _updateProResult = _updateProResult && this.Copy(AppDomain.CurrentDomain.BaseDirectory + "Program", this.FilePathTxt.Text + "\\Program");
                        Logs.Info($"升级程序{(_updateProResult ? "成功" : "失败")}！", "");
                        this.ShowMessage("程序升级完成");

                        bgwWorker.ReportProgress(15);
                    }

                    // Backups come first. A failed backup removes that database and those after it
                    // from updateDBNames, and the upgrade continues with the rest.
                    if (this.UpdateDBCheckBox.Checked)
                    {
                        this.BackUpDatabase();

                        // The ExcuteType app setting picks the runner. "0" runs the masters
                        // through osql and the business scripts through a mix of osql and sqlcmd,
                        // and "1" uses sqlcmd throughout. Any other value runs no upgrade scripts,
                        // so the master flag stays false and the result page reports a failed
                        // database upgrade. An absent key gives null, and Equals then throws into
                        // the catch below.
                        string ExcuteType = System.Configuration.ConfigurationManager.AppSettings["ExcuteType"];
                        #region 升级主库
                        if (ExcuteType.Equals("0"))
                        {
                            UpdateMasterDatabaseWithOSql();
                            UpdateDatabaseWithOSql();
                        }
                        else if (ExcuteType.Equals("1"))
                        {
                            UpdateMasterDatabaseWithSqlCmd();
                            UpdateDatabaseWithSqlCmd();
                        }
                        #endregion
                    }

                }
                // IIS is started again whenever the program part was ticked, even if stopping it
                // failed above.
                if (this.UpdateProCheckBox.Checked)
                {
                    if (OperateIIS(1))  //开启IIS
                    {
                        this.ShowMessage("开启IIS");
                        Logs.Info("IIS启动成功！", "");
                    }
                }

                // 100 is reported even when parts failed; the per-part flags decide what the
                // result page says.
                bgwWorker.ReportProgress(100);//传一个int值过去
                this.ShowMessage("升级完成");
                _updateResult = true;
            }
            catch (Exception ex)
            {
                Logs.Error("-------------升级失败-------------" + ex.Message, ex);
                _updateResult = false;
                // The exception skipped the restart above, so IIS is started again here.
                if (this.UpdateProCheckBox.Checked && OperateIIS(1))
                {
                    Logs.Info("IIS启动成功！", "");
                }
            }
        }
        private void bgwWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread. Values stay within the bar's 0 to 100 range: the program copy
            // ends at 15, backups add at most 20 and upgrades at most 55, so the database steps
            // end at or below 90 before the final 100.
            this.progressBar.Value = e.ProgressPercentage;

        }

        private void bgwWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // Runs on the UI thread after DoWork returns. The bar is reset and hidden, and the
            // step moves from 4 to 5. BtnCancel is enabled again, moved into Next's place and
            // becomes the finish button, which BtnCancel_Click handles for step 5.
            this.progressBar.Value = 0;
            this.progressBar.Visible = false;
            _currentStepIndex++;
            BtnCancel.Enabled = true;
            buttonCancle.Enabled = true;

            BtnCancel.Location = BtnNext.Location;
            BtnCancel.Text = "完成";
            setSetupLb();
            // The program text depends only on the checkbox and _updateProResult. When IIS could
            // not be stopped, the copy never ran and the flag stays false, so the text reads as
            // failed.
            if (UpdateProCheckBox.Checked == false)
            {
                this.AppUpdateResult.Text = "本次未处理程序升级。";
            }
            else if (UpdateProCheckBox.Checked && _updateProResult == false)
            {
                this.AppUpdateResult.Text = "程序升级失败！";
            }
            else if (UpdateProCheckBox.Checked && _updateProResult)
            {
                this.AppUpdateResult.Text = "程序升级成功！";

            }

            // The backup and database texts appear only when the database part was ticked. The
            // database upgrade counts as successful only when both the master flag and the
            // business flag are true.
            if (UpdateDBCheckBox.Checked && _backupDbResult == false)
            {
                this.BackupResult.Text = "数据库备份失败！";
            }
            else if (UpdateDBCheckBox.Checked && _backupDbResult)
            {
                this.BackupResult.Text = "数据库备份成功！";

            }

            if (UpdateDBCheckBox.Checked)
            {
                if (_updateDbResult == false || _updateMasterDbResult == false)
                {
                    this.DbUpdateResult.Text = "数据库升级失败！";

                }

            }
            if (UpdateDBCheckBox.Checked && _updateDbResult && _updateMasterDbResult)
            {
                this.DbUpdateResult.Text = "数据库升级成功！";

            }

            if (this._updateDbErrorResult)
            {
                this.linkLabel2.Visible = true;
            }

            Logs.Info("升级结果：  " +
                            "程序升级结果：" + this.AppUpdateResult.Text +
                            "    数据库备份结果：" + this.BackupResult.Text +
                            "   数据库升级结果：" + this.DbUpdateResult.Text, "");
            // After the results are shown, the Sql script folder under the base directory is
            // deleted.
            DeleteDirectory(AppDomain.CurrentDomain.BaseDirectory, AppDomain.CurrentDomain.BaseDirectory + "Sql");
        }

        public void ShowMessage(string message)
        {

            // Each call holds the calling thread for 400 ms so the text can be read. In the sqlcmd
            // path, a database whose nine scripts all succeed makes 21 calls, about 8.4 s. The
            // label is set on the UI thread, as the callers run on the worker.
            this.UpdateMessageLab.Invoke(new Action(() => this.UpdateMessageLab.Text = message));
            System.Threading.Thread.Sleep(400);
        }
        private bool Copy(string source, string dest)
        {
            try
            {
                // Copies a folder tree depth-first. Each subfolder is created at the destination
                // and copied into, then the files of this level are copied with overwrite. A file
                // is skipped only when a folder of the same name exists at the destination. The
                // first exception stops the copy and returns false, and whatever was already
                // copied stays in place.
                DirectoryInfo sourceInfo = new DirectoryInfo(source);

                DirectoryInfo[] dirInfoArray = sourceInfo.GetDirectories();
                for (int i = 0; i < dirInfoArray.Length; ++i)
                {
                    string destDir = Path.Combine(dest, dirInfoArray[i].Name);

                    Directory.CreateDirectory(destDir);
                    if (!File.Exists(dirInfoArray[i].FullName))
                    {
                        Copy(dirInfoArray[i].FullName, destDir);
                    }


                }

                FileInfo[] fileInfoArray = sourceInfo.GetFiles();
                for (int i = 0; i < fileInfoArray.Length; ++i)
                {
                    string destFile = Path.Combine(dest, fileInfoArray[i].Name);
                    if (!Directory.Exists(destFile))
                    {
                        fileInfoArray[i].CopyTo(destFile, true);
                    }

                }

            }
            catch (Exception ex)
            {
                Logs.Error("升级程序失败！", ex);
                return false;
            }
            return true;
        }

        private bool CopyFile(string source, string dest)
        {
            try
            {
                // A missing source counts as success with nothing copied, and an existing
                // destination is overwritten.
                if (File.Exists(source))
                {
                    File.Copy(source, dest, true);
                }
            }
            catch (Exception ex)
            {
                Logs.Error("升级程序失败！", ex);
                return false;
            }
            return true;
        }

        #region 进度条plus版
        private void bgwWorkerCheckPath_DoWork(object sender, DoWorkEventArgs e)
        {
            // Reporting progress runs bgwWorkerCheckPath_ProgressChanged on the UI thread, which
            // disables BtnNext while FirstNext checks the path.
            bgwWorkerCheckPath.ReportProgress(3);
            _isRightPath = FirstNext();
        }


        private void bgwWorkerCheckPath_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // With a valid path and no database upgrade ticked, the wizard skips the login and
            // database steps and goes straight to the step 4 summary; otherwise it moves to step
            // 2. BtnNext is enabled again whether or not the path passed.
            if (_isRightPath)
            {
                if (UpdateDBCheckBox.Checked == false)
                {
                    _currentStepIndex = 4;
                }
                else
                {
                    _currentStepIndex = _currentStepIndex + 1;
                }
            }
            BtnNext.Enabled = true;

            setSetupLb();

        }

        private void bgwWorkerCheckPath_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BtnNext.Enabled = false;
        }
        #endregion

        private void AccountDbGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex != -1 && !AccountDbGrid.Rows[e.RowIndex].IsNewRow)
            {
                // Column 2 is the upgrade tick and column 3 the backup tick, in the order of
                // GetAccountDbName's SELECT. Each toggle moves the matching counter by one, and
                // the header box is ticked only when the counter equals the row count.
                if (e.ColumnIndex == 2)
                {
                    if ((int)AccountDbGrid[e.ColumnIndex, e.RowIndex].Value == 0
                        && _masterdbSelectedCount > 0)
                    {
                        _updateSelectedCount--;
                    }
                    else if (_updateSelectedCount < AccountDbGrid.Rows.Count)
                    {
                        _updateSelectedCount++;
                    }

                    if (_updateSelectedCount != AccountDbGrid.Rows.Count)
                    {
                        updateAllcheckBox.Checked = false;
                    }
                    else
                    {
                        updateAllcheckBox.Checked = true;
                    }
                }
                if (e.ColumnIndex == 3)
                {

                    if ((int)AccountDbGrid[e.ColumnIndex, e.RowIndex].Value == 0
                        && _masterdbSelectedCount > 0)
                    {
                        _backupSelectedCount--;
                    }
                    else if (_backupSelectedCount < AccountDbGrid.Rows.Count)
                    {
                        _backupSelectedCount++;
                    }

                    if (_backupSelectedCount != AccountDbGrid.Rows.Count)
                    {
                        backupAllcheckBox.Checked = false;
                    }

                    else
                    {
                        backupAllcheckBox.Checked = true;
                    }
                }
            }
        }

        private void updateAllcheckBox_Click(object sender, EventArgs e)
        {
            // Writes the header state into every row's upgrade cell. Each write raises
            // AccountDbGrid_CellValueChanged, which updates _updateSelectedCount.
            bool checkresult = updateAllcheckBox.Checked;
            for (int i = 0; i < AccountDbGrid.Rows.Count; i++)
            {
                AccountDbGrid[2, i].Value = checkresult;
            }
        }

        private void masterdbCheckbox_Click(object sender, EventArgs e)
        {
            // Ticks or clears all three header boxes together, empties masterDBNames, then writes
            // the state into every master row. Each write raises MasterDbGrid_CellValueChanged,
            // which re-adds ticked names and reloads the account grid once per row.
            bool checkresult = masterdbCheckbox.Checked;
            this.updateAllcheckBox.Checked = checkresult;
            this.backupAllcheckBox.Checked = checkresult;
            this.masterDBNames = new List<string> { };
            for (int i = 0; i < MasterDbGrid.Rows.Count; i++)
            {
                MasterDbGrid[1, i].Value = checkresult;
            }
        }

        private void backupAllcheckBox_Click(object sender, EventArgs e)
        {
            // Same as updateAllcheckBox_Click, but for the backup column.
            bool checkresult = backupAllcheckBox.Checked;
            for (int i = 0; i < AccountDbGrid.Rows.Count; i++)
            {
                AccountDbGrid[3, i].Value = checkresult;
            }
        }

        private void AccountDbGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits the check box edit at once, as for the master grid, so the counters follow
            // each click.
            if (AccountDbGrid.IsCurrentCellDirty)
            {
                AccountDbGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                DateTime cala = DateTime.Now;
                // In a custom date format the first backslash escapes the second, so the text is a
                // backslash followed by the yyyyMMdd digits. Combined with the logs\ prefix, this
                // names today's log under the base directory. The file opens in its default
                // program, and any failure is ignored.
                string time = cala.ToString(@"\\yyyyMMdd");
                System.Diagnostics.Process.Start(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, @"logs\" + time + ".txt"));
            }
            catch (Exception)
            {
            }
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                DateTime cala = DateTime.Now;
                string time = cala.ToString(@"yyyyMMdd");
                // The verbatim string keeps both backslashes, so the path is the base directory
                // plus logs\\SQL, today's date in yyyyMMdd form and .txt. Failures are ignored, as
                // above.
                System.Diagnostics.Process.Start(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, @"logs\\SQL" + time + ".txt"));
            }
            catch (Exception)
            {
            }
        }

        private void DeleteDirectory(string directoryPath, string fileName)
        {
            // Deletes the subfolder of directoryPath whose full path equals fileName, with all its
            // content. The comparison is ordinal, so the folder's actual case must match; with a
            // base directory ending in a backslash, the base plus "Sql" matches a folder named
            // Sql. The directory list is read again on each pass, so the count shrinks after the
            // deletion.
            for (int k = 0; k < Directory.GetDirectories(directoryPath).ToList().Count; k++)
            {
                if (Directory.GetDirectories(directoryPath)[k] == fileName)
                {
                    //清除工程内自动生成更新包
                    Directory.Delete(fileName, true);

                }
            }
        }

        private void buttonMinimize_Click(object sender, EventArgs e)
        {
            // The form has no system frame, so these title bar buttons stand in for minimize and
            // close. Close goes through BtnCancel_Click and its prompt.
            this.WindowState = FormWindowState.Minimized;
        }

        private void buttonCancle_Click(object sender, EventArgs e)
        {

            BtnCancel_Click(sender, e);
        }

        string CheckCostingMethod()
        {
            // Returns a comma-separated list of the selected databases that block the upgrade,
            // such as "A,B", or an empty string. A database blocks when its Version setting starts
            // with a digit below 3 and it has stock rows for a product with CostingMethod 1 and
            // RedWord 0. SUBSTRING takes only the first character, so "2.9" gives 2. Each database
            // gets its own SQLHelper connection.
            string returnDbStr = "";
            foreach (DbEntity updatedbname in updateDBNames)
            {
                string sqlStr = @"IF EXISTS(SELECT TOP 1 1 FROM dbo.Sys_SysData WHERE SubName='Version' AND CONVERT(INT,SUBSTRING(SubValue,1,1))<3)
                        SELECT TOP 1 1  FROM Main_InOutStockTable a INNER JOIN dbo.Bas_PType p ON p.PID = a.PID WHERE p.CostingMethod=1 and RedWord=0
                      ";
                GalbeniaERP.UpgradePackage.SQLHelper sqlHelper = new GalbeniaERP.UpgradePackage.SQLHelper(ServerTxt.Text, UsernameTxt.Text, PWDTxt.Text, updatedbname.DbName);
                DataSet ds = sqlHelper.ExcuteDSSql(sqlStr);

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    returnDbStr += updatedbname.DbName + ",";
                }
            }
            if (returnDbStr.Length > 0)
            {
                // Drops the trailing comma added after the last name.
                returnDbStr = returnDbStr.Substring(0, returnDbStr.Length - 1);
            }
            return returnDbStr;
        }

        string CheckIfAPInvalidData()
        {
            string returnDbStr = "";
            foreach (DbEntity updatedbname in updateDBNames)
            {
                // Same pattern as CheckCostingMethod, for databases whose Version starts with a
                // digit up to 4. It lists those that have child items under the Ac_Items entry
                // coded 2121 other than the three listed codes.
                string sqlStr = @"IF EXISTS(SELECT TOP 1 1 FROM dbo.Sys_SysData WHERE SubName='Version' AND CONVERT(INT,SUBSTRING(SubValue,1,1))<=4)
                        SELECT AID
                        FROM Ac_Items
                        WHERE ParId IN
                        (
	                        SELECT TypeID
	                        FROM Ac_Items
	                        WHERE UserCode='2121'
                        )
                        AND UserCode NOT IN ('212101','212102','212103')
                      ";
                GalbeniaERP.UpgradePackage.SQLHelper sqlHelper = new GalbeniaERP.UpgradePackage.SQLHelper(ServerTxt.Text, UsernameTxt.Text, PWDTxt.Text, updatedbname.DbName);
                DataSet ds = sqlHelper.ExcuteDSSql(sqlStr);

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    returnDbStr += updatedbname.DbName + ",";
                }
            }
            if (returnDbStr.Length > 0)
            {
                returnDbStr = returnDbStr.Substring(0, returnDbStr.Length - 1);
            }
            return returnDbStr;
        }

        #region 修改窗口移动事件
        /// <summary>
        /// Drag state shared by the form and panelTop handlers: the offset from the cursor to the
        /// form's corner, and whether the left button is held.
        /// </summary>
        Point mouseOffset;
        Boolean isMouseDown = false;

        //窗体移动通知
        private void UpdateTools_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The offset is the negative press point minus the system frame and caption sizes,
                // and MouseMove adds back 5 and 30. With an example frame border of 4 and caption
                // of 23, a press at (100, 10) gives (-104, -37). The form's corner then sits at
                // the cursor plus (-99, -7), so the form shifts by (1, 3) when the drag starts.
                var xOffset = -e.X - SystemInformation.FrameBorderSize.Width;
                var yOffset = -e.Y - SystemInformation.CaptionHeight - SystemInformation.FrameBorderSize.Height;
                mouseOffset = new Point(xOffset, yOffset);
                isMouseDown = true;
            }
        }

        private void UpdateTools_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // Location is set in screen coordinates from Control.MousePosition, so the form
                // follows the cursor while the button is held.
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X + 5, mouseOffset.Y + 30);

                Location = mousePos;
            }
        }

        private void UpdateTools_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only the left button ends the drag, matching the button that started it.
                isMouseDown = false;
            }
        }
        private void panelTop_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same as UpdateTools_MouseDown. e.X and e.Y are relative to panelTop, which sits
                // at the form's top-left corner, so the offsets agree.
                var xOffset = -e.X - SystemInformation.FrameBorderSize.Width;
                var yOffset = -e.Y - SystemInformation.CaptionHeight - SystemInformation.FrameBorderSize.Height;
                mouseOffset = new Point(xOffset, yOffset);
                isMouseDown = true;
            }
        }

        private void panelTop_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X + 5, mouseOffset.Y + 30);

                Location = mousePos;
            }
        }

        private void panelTop_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }
        #endregion
    }
}
