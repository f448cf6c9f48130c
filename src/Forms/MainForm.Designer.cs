namespace BreadDesktop.Forms
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.areaTopPn = new System.Windows.Forms.Panel();
            this.webReloadBtn = new System.Windows.Forms.Button();
            this.webNextBtn = new System.Windows.Forms.Button();
            this.webPrevBtn = new System.Windows.Forms.Button();
            this.siteRemoveBtn = new System.Windows.Forms.Button();
            this.siteAddBtn = new System.Windows.Forms.Button();
            this.topVersionPn = new System.Windows.Forms.Panel();
            this.remoteSupportBtn = new System.Windows.Forms.Button();
            this.configBtn = new System.Windows.Forms.Button();
            this.versionLb = new System.Windows.Forms.Label();
            this.exitBtn = new System.Windows.Forms.Button();
            this.telConnectBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.configTelTimer = new System.Windows.Forms.Timer(this.components);
            this.tabControl = new BreadDesktop.Utils.DraggableTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.areaTelMainPn = new System.Windows.Forms.Panel();
            this.areaTelListPn = new System.Windows.Forms.Panel();
            this.telSearchCb = new System.Windows.Forms.ComboBox();
            this.telSearchKeywordTb = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.endDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.startDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.telListBtn = new System.Windows.Forms.Button();
            this.telCallerListView = new System.Windows.Forms.ListView();
            this.telCallerListSite = new System.Windows.Forms.ColumnHeader();
            this.telCallerListCallerName = new System.Windows.Forms.ColumnHeader();
            this.telCallerListStaffName = new System.Windows.Forms.ColumnHeader();
            this.telCallerListStaffExtension = new System.Windows.Forms.ColumnHeader();
            this.telCallerListSiteNumber = new System.Windows.Forms.ColumnHeader();
            this.telCallerListUrl = new System.Windows.Forms.ColumnHeader();
            this.telCallerReOpenBtn = new System.Windows.Forms.Button();
            this.telListView = new System.Windows.Forms.ListView();
            this.telListNo = new System.Windows.Forms.ColumnHeader();
            this.telListCallerName = new System.Windows.Forms.ColumnHeader();
            this.telListDivision = new System.Windows.Forms.ColumnHeader();
            this.telListCallerNumber = new System.Windows.Forms.ColumnHeader();
            this.telListRegisterDate = new System.Windows.Forms.ColumnHeader();
            this.telListIsSuccess = new System.Windows.Forms.ColumnHeader();
            this.telListTelStartDate = new System.Windows.Forms.ColumnHeader();
            this.telListTelEndDate = new System.Windows.Forms.ColumnHeader();
            this.telListTelNumber = new System.Windows.Forms.ColumnHeader();
            this.telListTelExtension = new System.Windows.Forms.ColumnHeader();
            this.telListKey = new System.Windows.Forms.ColumnHeader();
            this.telCallerTimeLb = new System.Windows.Forms.Label();
            this.telCallerDivisionLb = new System.Windows.Forms.Label();
            this.telCallerNumberLb = new System.Windows.Forms.Label();
            this.areaTelDebugPanel = new System.Windows.Forms.Panel();
            this.newWindowTest2Btn = new System.Windows.Forms.Button();
            this.newWindowTest1Btn = new System.Windows.Forms.Button();
            this.telRing2Btn = new System.Windows.Forms.Button();
            this.telRing1Btn = new System.Windows.Forms.Button();
            this.telDebugTb = new System.Windows.Forms.TextBox();
            this.areaTelTopPn = new System.Windows.Forms.Panel();
            this.telRecordDownBtn = new System.Windows.Forms.Button();
            this.telRecordEndBtn = new System.Windows.Forms.Button();
            this.telRecordStartBtn = new System.Windows.Forms.Button();
            this.helpBtn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.telCallNumberTb = new System.Windows.Forms.TextBox();
            this.telCallBtn = new System.Windows.Forms.Button();
            this.telConnectBtn = new System.Windows.Forms.Button();
            this.telConnectLb = new System.Windows.Forms.Label();
            this.startHideTimer = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.areaTopPn.SuspendLayout();
            this.topVersionPn.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.areaTelMainPn.SuspendLayout();
            this.areaTelListPn.SuspendLayout();
            this.areaTelDebugPanel.SuspendLayout();
            this.areaTelTopPn.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "세무라인 데스크탑";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(105, 48);
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            this.showToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
            this.showToolStripMenuItem.Text = "Show";
            this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // areaTopPn
            // 
            this.areaTopPn.Controls.Add(this.webReloadBtn);
            this.areaTopPn.Controls.Add(this.webNextBtn);
            this.areaTopPn.Controls.Add(this.webPrevBtn);
            this.areaTopPn.Controls.Add(this.siteRemoveBtn);
            this.areaTopPn.Controls.Add(this.siteAddBtn);
            this.areaTopPn.Controls.Add(this.topVersionPn);
            this.areaTopPn.Dock = System.Windows.Forms.DockStyle.Top;
            this.areaTopPn.Location = new System.Drawing.Point(0, 0);
            this.areaTopPn.Name = "areaTopPn";
            this.areaTopPn.Size = new System.Drawing.Size(1184, 27);
            this.areaTopPn.TabIndex = 1;
            // 
            // webReloadBtn
            // 
            this.webReloadBtn.Location = new System.Drawing.Point(316, 4);
            this.webReloadBtn.Name = "webReloadBtn";
            this.webReloadBtn.Size = new System.Drawing.Size(70, 20);
            this.webReloadBtn.TabIndex = 7;
            this.webReloadBtn.Text = "새로고침";
            this.webReloadBtn.UseVisualStyleBackColor = true;
            this.webReloadBtn.Click += new System.EventHandler(this.webReloadBtn_Click);
            // 
            // webNextBtn
            // 
            this.webNextBtn.Location = new System.Drawing.Point(261, 4);
            this.webNextBtn.Name = "webNextBtn";
            this.webNextBtn.Size = new System.Drawing.Size(49, 20);
            this.webNextBtn.TabIndex = 6;
            this.webNextBtn.Text = "앞으로";
            this.webNextBtn.UseVisualStyleBackColor = true;
            this.webNextBtn.Click += new System.EventHandler(this.webNextBtn_Click);
            // 
            // webPrevBtn
            // 
            this.webPrevBtn.Location = new System.Drawing.Point(215, 4);
            this.webPrevBtn.Name = "webPrevBtn";
            this.webPrevBtn.Size = new System.Drawing.Size(40, 20);
            this.webPrevBtn.TabIndex = 5;
            this.webPrevBtn.Text = "뒤로";
            this.webPrevBtn.UseVisualStyleBackColor = true;
            this.webPrevBtn.Click += new System.EventHandler(this.webPrevBtn_Click);
            // 
            // siteRemoveBtn
            // 
            this.siteRemoveBtn.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.siteRemoveBtn.Location = new System.Drawing.Point(98, 4);
            this.siteRemoveBtn.Name = "siteRemoveBtn";
            this.siteRemoveBtn.Size = new System.Drawing.Size(89, 20);
            this.siteRemoveBtn.TabIndex = 4;
            this.siteRemoveBtn.Text = "홈페이지 삭제";
            this.siteRemoveBtn.UseVisualStyleBackColor = true;
            this.siteRemoveBtn.Click += new System.EventHandler(this.siteRemoveBtn_Click);
            // 
            // siteAddBtn
            // 
            this.siteAddBtn.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.siteAddBtn.Location = new System.Drawing.Point(4, 4);
            this.siteAddBtn.Name = "siteAddBtn";
            this.siteAddBtn.Size = new System.Drawing.Size(92, 20);
            this.siteAddBtn.TabIndex = 3;
            this.siteAddBtn.Text = "홈페이지 추가";
            this.siteAddBtn.UseVisualStyleBackColor = true;
            this.siteAddBtn.Click += new System.EventHandler(this.siteAddBtn_Click);
            // 
            // topVersionPn
            // 
            this.topVersionPn.Controls.Add(this.remoteSupportBtn);
            this.topVersionPn.Controls.Add(this.configBtn);
            this.topVersionPn.Controls.Add(this.versionLb);
            this.topVersionPn.Controls.Add(this.exitBtn);
            this.topVersionPn.Dock = System.Windows.Forms.DockStyle.Right;
            this.topVersionPn.Location = new System.Drawing.Point(865, 0);
            this.topVersionPn.Name = "topVersionPn";
            this.topVersionPn.Size = new System.Drawing.Size(319, 27);
            this.topVersionPn.TabIndex = 2;
            // 
            // remoteSupportBtn
            // 
            this.remoteSupportBtn.Location = new System.Drawing.Point(104, 4);
            this.remoteSupportBtn.Name = "remoteSupportBtn";
            this.remoteSupportBtn.Size = new System.Drawing.Size(65, 20);
            this.remoteSupportBtn.TabIndex = 5;
            this.remoteSupportBtn.Text = "원격지원";
            this.remoteSupportBtn.UseVisualStyleBackColor = true;
            this.remoteSupportBtn.Click += new System.EventHandler(this.remoteSupportBtn_Click);
            // 
            // configBtn
            // 
            this.configBtn.Location = new System.Drawing.Point(175, 4);
            this.configBtn.Name = "configBtn";
            this.configBtn.Size = new System.Drawing.Size(94, 20);
            this.configBtn.TabIndex = 4;
            this.configBtn.Text = "데스크탑 설정";
            this.configBtn.UseVisualStyleBackColor = true;
            this.configBtn.Click += new System.EventHandler(this.configBtn_Click);
            // 
            // versionLb
            // 
            this.versionLb.AutoSize = true;
            this.versionLb.Location = new System.Drawing.Point(3, 7);
            this.versionLb.Name = "versionLb";
            this.versionLb.Size = new System.Drawing.Size(68, 12);
            this.versionLb.TabIndex = 3;
            this.versionLb.Text = "version x.x";
            // 
            // exitBtn
            // 
            this.exitBtn.Location = new System.Drawing.Point(275, 4);
            this.exitBtn.Name = "exitBtn";
            this.exitBtn.Size = new System.Drawing.Size(39, 20);
            this.exitBtn.TabIndex = 1;
            this.exitBtn.Text = "종료";
            this.exitBtn.UseVisualStyleBackColor = true;
            this.exitBtn.Click += new System.EventHandler(this.exitBtn_Click);
            // 
            // telConnectBackgroundWorker
            // 
            this.telConnectBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.telConnectBackgroundWorker_DoWork);
            this.telConnectBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.telConnectBackgroundWorker_RunWorkerCompleted);
            // 
            // configTelTimer
            // 
            this.configTelTimer.Tick += new System.EventHandler(this.configTelTimer_Tick);
            // 
            // tabControl
            // 
            this.tabControl.AllowDrop = true;
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 27);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1184, 734);
            this.tabControl.TabIndex = 2;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            this.tabControl.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabControl_DragDrop);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.areaTelMainPn);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1176, 708);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "전화";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // areaTelMainPn
            // 
            this.areaTelMainPn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.areaTelMainPn.BackColor = System.Drawing.Color.Transparent;
            this.areaTelMainPn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.areaTelMainPn.Controls.Add(this.areaTelListPn);
            this.areaTelMainPn.Controls.Add(this.areaTelDebugPanel);
            this.areaTelMainPn.Controls.Add(this.areaTelTopPn);
            this.areaTelMainPn.Location = new System.Drawing.Point(93, 10);
            this.areaTelMainPn.Name = "areaTelMainPn";
            this.areaTelMainPn.Size = new System.Drawing.Size(1000, 700);
            this.areaTelMainPn.TabIndex = 7;
            // 
            // areaTelListPn
            // 
            this.areaTelListPn.Controls.Add(this.telSearchCb);
            this.areaTelListPn.Controls.Add(this.telSearchKeywordTb);
            this.areaTelListPn.Controls.Add(this.label2);
            this.areaTelListPn.Controls.Add(this.endDateTimePicker);
            this.areaTelListPn.Controls.Add(this.startDateTimePicker);
            this.areaTelListPn.Controls.Add(this.telListBtn);
            this.areaTelListPn.Controls.Add(this.telCallerListView);
            this.areaTelListPn.Controls.Add(this.telCallerReOpenBtn);
            this.areaTelListPn.Controls.Add(this.telListView);
            this.areaTelListPn.Controls.Add(this.telCallerTimeLb);
            this.areaTelListPn.Controls.Add(this.telCallerDivisionLb);
            this.areaTelListPn.Controls.Add(this.telCallerNumberLb);
            this.areaTelListPn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.areaTelListPn.Location = new System.Drawing.Point(0, 110);
            this.areaTelListPn.Name = "areaTelListPn";
            this.areaTelListPn.Size = new System.Drawing.Size(998, 588);
            this.areaTelListPn.TabIndex = 9;
            // 
            // telSearchCb
            // 
            this.telSearchCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.telSearchCb.FormattingEnabled = true;
            this.telSearchCb.Items.AddRange(new object[] {
            "전체",
            "부재중",
            "통화성공"});
            this.telSearchCb.Location = new System.Drawing.Point(346, 6);
            this.telSearchCb.Name = "telSearchCb";
            this.telSearchCb.Size = new System.Drawing.Size(74, 20);
            this.telSearchCb.TabIndex = 13;
            this.telSearchCb.SelectedIndexChanged += new System.EventHandler(this.telSearchCb_SelectedIndexChanged);
            // 
            // telSearchKeywordTb
            // 
            this.telSearchKeywordTb.Location = new System.Drawing.Point(237, 6);
            this.telSearchKeywordTb.Name = "telSearchKeywordTb";
            this.telSearchKeywordTb.Size = new System.Drawing.Size(103, 21);
            this.telSearchKeywordTb.TabIndex = 12;
            this.telSearchKeywordTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.telSearchKeywordTb_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(111, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "~";
            // 
            // endDateTimePicker
            // 
            this.endDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.endDateTimePicker.Location = new System.Drawing.Point(131, 6);
            this.endDateTimePicker.Name = "endDateTimePicker";
            this.endDateTimePicker.Size = new System.Drawing.Size(100, 21);
            this.endDateTimePicker.TabIndex = 11;
            // 
            // startDateTimePicker
            // 
            this.startDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.startDateTimePicker.Location = new System.Drawing.Point(5, 6);
            this.startDateTimePicker.Name = "startDateTimePicker";
            this.startDateTimePicker.Size = new System.Drawing.Size(100, 21);
            this.startDateTimePicker.TabIndex = 10;
            // 
            // telListBtn
            // 
            this.telListBtn.Location = new System.Drawing.Point(426, 5);
            this.telListBtn.Name = "telListBtn";
            this.telListBtn.Size = new System.Drawing.Size(75, 23);
            this.telListBtn.TabIndex = 14;
            this.telListBtn.Text = "검색";
            this.telListBtn.UseVisualStyleBackColor = true;
            this.telListBtn.Click += new System.EventHandler(this.telListBtn_Click);
            // 
            // telCallerListView
            // 
            this.telCallerListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.telCallerListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.telCallerListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.telCallerListSite,
            this.telCallerListCallerName,
            this.telCallerListStaffName,
            this.telCallerListStaffExtension,
            this.telCallerListSiteNumber,
            this.telCallerListUrl});
            this.telCallerListView.FullRowSelect = true;
            this.telCallerListView.GridLines = true;
            this.telCallerListView.HideSelection = false;
            this.telCallerListView.Location = new System.Drawing.Point(507, 33);
            this.telCallerListView.Name = "telCallerListView";
            this.telCallerListView.Size = new System.Drawing.Size(488, 552);
            this.telCallerListView.TabIndex = 0;
            this.telCallerListView.UseCompatibleStateImageBehavior = false;
            this.telCallerListView.View = System.Windows.Forms.View.Details;
            this.telCallerListView.Visible = false;
            this.telCallerListView.DoubleClick += new System.EventHandler(this.telCallerListView_DoubleClick);
            // 
            // telCallerListSite
            // 
            this.telCallerListSite.Text = "사이트";
            this.telCallerListSite.Width = 100;
            // 
            // telCallerListCallerName
            // 
            this.telCallerListCallerName.Text = "발신자명";
            this.telCallerListCallerName.Width = 200;
            // 
            // telCallerListStaffName
            // 
            this.telCallerListStaffName.Text = "담당직원";
            this.telCallerListStaffName.Width = 80;
            // 
            // telCallerListStaffExtension
            // 
            this.telCallerListStaffExtension.Text = "담당직원내선";
            this.telCallerListStaffExtension.Width = 100;
            // 
            // telCallerListSiteNumber
            // 
            this.telCallerListSiteNumber.Text = "사이트번호";
            this.telCallerListSiteNumber.Width = 0;
            // 
            // telCallerListUrl
            // 
            this.telCallerListUrl.Text = "주소(url)";
            this.telCallerListUrl.Width = 0;
            // 
            // telCallerReOpenBtn
            // 
            this.telCallerReOpenBtn.Location = new System.Drawing.Point(857, 5);
            this.telCallerReOpenBtn.Name = "telCallerReOpenBtn";
            this.telCallerReOpenBtn.Size = new System.Drawing.Size(137, 23);
            this.telCallerReOpenBtn.TabIndex = 7;
            this.telCallerReOpenBtn.Text = "전화 알림창 다시오픈";
            this.telCallerReOpenBtn.UseVisualStyleBackColor = true;
            this.telCallerReOpenBtn.Visible = false;
            this.telCallerReOpenBtn.Click += new System.EventHandler(this.reOpenBtn_Click);
            // 
            // telListView
            // 
            this.telListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.telListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.telListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.telListNo,
            this.telListCallerName,
            this.telListDivision,
            this.telListCallerNumber,
            this.telListRegisterDate,
            this.telListIsSuccess,
            this.telListTelStartDate,
            this.telListTelEndDate,
            this.telListTelNumber,
            this.telListTelExtension,
            this.telListKey});
            this.telListView.FullRowSelect = true;
            this.telListView.GridLines = true;
            this.telListView.HideSelection = false;
            this.telListView.Location = new System.Drawing.Point(3, 33);
            this.telListView.MultiSelect = false;
            this.telListView.Name = "telListView";
            this.telListView.Size = new System.Drawing.Size(498, 552);
            this.telListView.TabIndex = 4;
            this.telListView.UseCompatibleStateImageBehavior = false;
            this.telListView.View = System.Windows.Forms.View.Details;
            this.telListView.DoubleClick += new System.EventHandler(this.telListView_DoubleClick);
            this.telListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.telListView_MouseClick);
            // 
            // telListNo
            // 
            this.telListNo.Text = "번호";
            this.telListNo.Width = 0;
            // 
            // telListCallerName
            // 
            this.telListCallerName.Text = "발신자명";
            this.telListCallerName.Width = 250;
            // 
            // telListDivision
            // 
            this.telListDivision.Text = "구분";
            this.telListDivision.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.telListDivision.Width = 40;
            // 
            // telListCallerNumber
            // 
            this.telListCallerNumber.Text = "발신번호";
            this.telListCallerNumber.Width = 100;
            // 
            // telListRegisterDate
            // 
            this.telListRegisterDate.Text = "등록일";
            this.telListRegisterDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.telListRegisterDate.Width = 80;
            // 
            // telListIsSuccess
            // 
            this.telListIsSuccess.Text = "통화여부";
            this.telListIsSuccess.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // telListTelStartDate
            // 
            this.telListTelStartDate.Text = "통화시작";
            this.telListTelStartDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.telListTelStartDate.Width = 140;
            // 
            // telListTelEndDate
            // 
            this.telListTelEndDate.Text = "통화종료";
            this.telListTelEndDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.telListTelEndDate.Width = 140;
            // 
            // telListTelNumber
            // 
            this.telListTelNumber.Text = "전화번호";
            this.telListTelNumber.Width = 120;
            // 
            // telListTelExtension
            // 
            this.telListTelExtension.Text = "내선";
            this.telListTelExtension.Width = 80;
            // 
            // telListKey
            // 
            this.telListKey.Text = "key";
            this.telListKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.telListKey.Width = 0;
            // 
            // telCallerTimeLb
            // 
            this.telCallerTimeLb.AutoSize = true;
            this.telCallerTimeLb.Location = new System.Drawing.Point(655, 11);
            this.telCallerTimeLb.Name = "telCallerTimeLb";
            this.telCallerTimeLb.Size = new System.Drawing.Size(53, 12);
            this.telCallerTimeLb.TabIndex = 3;
            this.telCallerTimeLb.Text = "통화정보";
            this.telCallerTimeLb.Visible = false;
            // 
            // telCallerDivisionLb
            // 
            this.telCallerDivisionLb.AutoSize = true;
            this.telCallerDivisionLb.Location = new System.Drawing.Point(511, 11);
            this.telCallerDivisionLb.Name = "telCallerDivisionLb";
            this.telCallerDivisionLb.Size = new System.Drawing.Size(29, 12);
            this.telCallerDivisionLb.TabIndex = 1;
            this.telCallerDivisionLb.Text = "수신";
            this.telCallerDivisionLb.Visible = false;
            // 
            // telCallerNumberLb
            // 
            this.telCallerNumberLb.AutoSize = true;
            this.telCallerNumberLb.Location = new System.Drawing.Point(546, 11);
            this.telCallerNumberLb.Name = "telCallerNumberLb";
            this.telCallerNumberLb.Size = new System.Drawing.Size(89, 12);
            this.telCallerNumberLb.TabIndex = 5;
            this.telCallerNumberLb.Text = "0502-1234-1234";
            this.telCallerNumberLb.Visible = false;
            this.telCallerNumberLb.Click += new System.EventHandler(this.telCallerNumberLb_Click);
            // 
            // areaTelDebugPanel
            // 
            this.areaTelDebugPanel.Controls.Add(this.newWindowTest2Btn);
            this.areaTelDebugPanel.Controls.Add(this.newWindowTest1Btn);
            this.areaTelDebugPanel.Controls.Add(this.telRing2Btn);
            this.areaTelDebugPanel.Controls.Add(this.telRing1Btn);
            this.areaTelDebugPanel.Controls.Add(this.telDebugTb);
            this.areaTelDebugPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.areaTelDebugPanel.Location = new System.Drawing.Point(0, 43);
            this.areaTelDebugPanel.Name = "areaTelDebugPanel";
            this.areaTelDebugPanel.Size = new System.Drawing.Size(998, 67);
            this.areaTelDebugPanel.TabIndex = 7;
            this.areaTelDebugPanel.Visible = false;
            // 
            // newWindowTest2Btn
            // 
            this.newWindowTest2Btn.Location = new System.Drawing.Point(254, 6);
            this.newWindowTest2Btn.Name = "newWindowTest2Btn";
            this.newWindowTest2Btn.Size = new System.Drawing.Size(83, 23);
            this.newWindowTest2Btn.TabIndex = 10;
            this.newWindowTest2Btn.Text = "새창테스트2";
            this.newWindowTest2Btn.UseVisualStyleBackColor = true;
            this.newWindowTest2Btn.Click += new System.EventHandler(this.newWindowTest2Btn_Click);
            // 
            // newWindowTest1Btn
            // 
            this.newWindowTest1Btn.Location = new System.Drawing.Point(165, 6);
            this.newWindowTest1Btn.Name = "newWindowTest1Btn";
            this.newWindowTest1Btn.Size = new System.Drawing.Size(83, 23);
            this.newWindowTest1Btn.TabIndex = 9;
            this.newWindowTest1Btn.Text = "새창테스트1";
            this.newWindowTest1Btn.UseVisualStyleBackColor = true;
            this.newWindowTest1Btn.Click += new System.EventHandler(this.newWindowTest1Btn_Click);
            // 
            // telRing2Btn
            // 
            this.telRing2Btn.Location = new System.Drawing.Point(84, 6);
            this.telRing2Btn.Name = "telRing2Btn";
            this.telRing2Btn.Size = new System.Drawing.Size(75, 23);
            this.telRing2Btn.TabIndex = 8;
            this.telRing2Btn.Text = "발신테스트";
            this.telRing2Btn.UseVisualStyleBackColor = true;
            this.telRing2Btn.Click += new System.EventHandler(this.telRing2Btn_Click);
            // 
            // telRing1Btn
            // 
            this.telRing1Btn.Location = new System.Drawing.Point(3, 6);
            this.telRing1Btn.Name = "telRing1Btn";
            this.telRing1Btn.Size = new System.Drawing.Size(75, 23);
            this.telRing1Btn.TabIndex = 7;
            this.telRing1Btn.Text = "수신테스트";
            this.telRing1Btn.UseVisualStyleBackColor = true;
            this.telRing1Btn.Click += new System.EventHandler(this.telRing1Btn_Click);
            // 
            // telDebugTb
            // 
            this.telDebugTb.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.telDebugTb.Font = new System.Drawing.Font("돋움체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.telDebugTb.Location = new System.Drawing.Point(0, 32);
            this.telDebugTb.Multiline = true;
            this.telDebugTb.Name = "telDebugTb";
            this.telDebugTb.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.telDebugTb.Size = new System.Drawing.Size(998, 35);
            this.telDebugTb.TabIndex = 6;
            // 
            // areaTelTopPn
            // 
            this.areaTelTopPn.Controls.Add(this.telRecordDownBtn);
            this.areaTelTopPn.Controls.Add(this.telRecordEndBtn);
            this.areaTelTopPn.Controls.Add(this.telRecordStartBtn);
            this.areaTelTopPn.Controls.Add(this.helpBtn);
            this.areaTelTopPn.Controls.Add(this.panel1);
            this.areaTelTopPn.Controls.Add(this.telCallNumberTb);
            this.areaTelTopPn.Controls.Add(this.telCallBtn);
            this.areaTelTopPn.Controls.Add(this.telConnectBtn);
            this.areaTelTopPn.Controls.Add(this.telConnectLb);
            this.areaTelTopPn.Dock = System.Windows.Forms.DockStyle.Top;
            this.areaTelTopPn.Location = new System.Drawing.Point(0, 0);
            this.areaTelTopPn.Name = "areaTelTopPn";
            this.areaTelTopPn.Size = new System.Drawing.Size(998, 43);
            this.areaTelTopPn.TabIndex = 0;
            // 
            // telRecordDownBtn
            // 
            this.telRecordDownBtn.Location = new System.Drawing.Point(919, 10);
            this.telRecordDownBtn.Name = "telRecordDownBtn";
            this.telRecordDownBtn.Size = new System.Drawing.Size(75, 23);
            this.telRecordDownBtn.TabIndex = 8;
            this.telRecordDownBtn.Text = "녹음받기";
            this.telRecordDownBtn.UseVisualStyleBackColor = true;
            this.telRecordDownBtn.Click += new System.EventHandler(this.telRecordDownBtn_Click);
            // 
            // telRecordEndBtn
            // 
            this.telRecordEndBtn.Location = new System.Drawing.Point(838, 10);
            this.telRecordEndBtn.Name = "telRecordEndBtn";
            this.telRecordEndBtn.Size = new System.Drawing.Size(75, 23);
            this.telRecordEndBtn.TabIndex = 7;
            this.telRecordEndBtn.Text = "녹음종료";
            this.telRecordEndBtn.UseVisualStyleBackColor = true;
            this.telRecordEndBtn.Click += new System.EventHandler(this.telRecordEndBtn_Click);
            // 
            // telRecordStartBtn
            // 
            this.telRecordStartBtn.Location = new System.Drawing.Point(757, 10);
            this.telRecordStartBtn.Name = "telRecordStartBtn";
            this.telRecordStartBtn.Size = new System.Drawing.Size(75, 23);
            this.telRecordStartBtn.TabIndex = 6;
            this.telRecordStartBtn.Text = "녹음시작";
            this.telRecordStartBtn.UseVisualStyleBackColor = true;
            this.telRecordStartBtn.Click += new System.EventHandler(this.telRecordStartBtn_Click);
            // 
            // helpBtn
            // 
            this.helpBtn.Location = new System.Drawing.Point(5, 10);
            this.helpBtn.Name = "helpBtn";
            this.helpBtn.Size = new System.Drawing.Size(132, 23);
            this.helpBtn.TabIndex = 5;
            this.helpBtn.Text = "전화연동 설정방법";
            this.helpBtn.UseVisualStyleBackColor = true;
            this.helpBtn.Click += new System.EventHandler(this.helpBtn_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel1.Location = new System.Drawing.Point(4, 38);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1988, 1);
            this.panel1.TabIndex = 4;
            // 
            // telCallNumberTb
            // 
            this.telCallNumberTb.Location = new System.Drawing.Point(570, 12);
            this.telCallNumberTb.Name = "telCallNumberTb";
            this.telCallNumberTb.Size = new System.Drawing.Size(100, 21);
            this.telCallNumberTb.TabIndex = 3;
            this.telCallNumberTb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.telCallNumberTb_KeyPress);
            // 
            // telCallBtn
            // 
            this.telCallBtn.Location = new System.Drawing.Point(676, 10);
            this.telCallBtn.Name = "telCallBtn";
            this.telCallBtn.Size = new System.Drawing.Size(75, 23);
            this.telCallBtn.TabIndex = 2;
            this.telCallBtn.Text = "전화걸기";
            this.telCallBtn.UseVisualStyleBackColor = true;
            this.telCallBtn.Click += new System.EventHandler(this.telCall_Click);
            // 
            // telConnectBtn
            // 
            this.telConnectBtn.Location = new System.Drawing.Point(143, 10);
            this.telConnectBtn.Name = "telConnectBtn";
            this.telConnectBtn.Size = new System.Drawing.Size(120, 23);
            this.telConnectBtn.TabIndex = 0;
            this.telConnectBtn.Text = "전화기 접속";
            this.telConnectBtn.UseVisualStyleBackColor = true;
            this.telConnectBtn.Click += new System.EventHandler(this.telConnectBtn_Click);
            // 
            // telConnectLb
            // 
            this.telConnectLb.AutoSize = true;
            this.telConnectLb.Location = new System.Drawing.Point(269, 15);
            this.telConnectLb.Name = "telConnectLb";
            this.telConnectLb.Size = new System.Drawing.Size(177, 12);
            this.telConnectLb.TabIndex = 1;
            this.telConnectLb.Text = "전화기에 접속 되지 않았습니다.";
            // 
            // startHideTimer
            // 
            this.startHideTimer.Enabled = true;
            this.startHideTimer.Interval = 500;
            this.startHideTimer.Tick += new System.EventHandler(this.startHideTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.areaTopPn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1200, 800);
            this.Name = "MainForm";
            this.Text = "세무라인 데스크탑";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.areaTopPn.ResumeLayout(false);
            this.topVersionPn.ResumeLayout(false);
            this.topVersionPn.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.areaTelMainPn.ResumeLayout(false);
            this.areaTelListPn.ResumeLayout(false);
            this.areaTelListPn.PerformLayout();
            this.areaTelDebugPanel.ResumeLayout(false);
            this.areaTelDebugPanel.PerformLayout();
            this.areaTelTopPn.ResumeLayout(false);
            this.areaTelTopPn.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Panel areaTopPn;
        private System.Windows.Forms.Button exitBtn;
        private System.Windows.Forms.Panel topVersionPn;
        private System.Windows.Forms.Label versionLb;
        private System.Windows.Forms.Button siteAddBtn;
        private BreadDesktop.Utils.DraggableTabControl tabControl;
        private System.Windows.Forms.Button siteRemoveBtn;
        private System.Windows.Forms.Button configBtn;
        private System.Windows.Forms.TabPage tabPage1;
        private System.ComponentModel.BackgroundWorker telConnectBackgroundWorker;
        private System.Windows.Forms.Timer configTelTimer;
        private System.Windows.Forms.Panel areaTelMainPn;
        private System.Windows.Forms.Button telCallerReOpenBtn;
        private System.Windows.Forms.Label telCallerNumberLb;
        private System.Windows.Forms.Label telCallerTimeLb;
        private System.Windows.Forms.ListView telListView;
        private System.Windows.Forms.ColumnHeader telListNo;
        private System.Windows.Forms.ColumnHeader telListDivision;
        private System.Windows.Forms.ColumnHeader telListCallerNumber;
        private System.Windows.Forms.ColumnHeader telListRegisterDate;
        private System.Windows.Forms.ColumnHeader telListIsSuccess;
        private System.Windows.Forms.ColumnHeader telListTelStartDate;
        private System.Windows.Forms.ColumnHeader telListTelEndDate;
        private System.Windows.Forms.ColumnHeader telListTelNumber;
        private System.Windows.Forms.ColumnHeader telListTelExtension;
        private System.Windows.Forms.ColumnHeader telListKey;
        private System.Windows.Forms.Label telCallerDivisionLb;
        private System.Windows.Forms.Panel areaTelDebugPanel;
        private System.Windows.Forms.Button telRing2Btn;
        private System.Windows.Forms.Button telRing1Btn;
        private System.Windows.Forms.TextBox telDebugTb;
        private System.Windows.Forms.Panel areaTelTopPn;
        private System.Windows.Forms.Button telListBtn;
        private System.Windows.Forms.TextBox telCallNumberTb;
        private System.Windows.Forms.Button telCallBtn;
        private System.Windows.Forms.Button telConnectBtn;
        private System.Windows.Forms.Label telConnectLb;
        private System.Windows.Forms.ListView telCallerListView;
        private System.Windows.Forms.ColumnHeader telCallerListSite;
        private System.Windows.Forms.ColumnHeader telCallerListCallerName;
        private System.Windows.Forms.ColumnHeader telCallerListStaffName;
        private System.Windows.Forms.ColumnHeader telCallerListStaffExtension;
        private System.Windows.Forms.ColumnHeader telCallerListSiteNumber;
        private System.Windows.Forms.ColumnHeader telCallerListUrl;
        private System.Windows.Forms.Panel areaTelListPn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ColumnHeader telListCallerName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker endDateTimePicker;
        private System.Windows.Forms.DateTimePicker startDateTimePicker;
        private System.Windows.Forms.TextBox telSearchKeywordTb;
        private System.Windows.Forms.ComboBox telSearchCb;
        private System.Windows.Forms.Button webReloadBtn;
        private System.Windows.Forms.Button webNextBtn;
        private System.Windows.Forms.Button webPrevBtn;
        private System.Windows.Forms.Button helpBtn;
        private System.Windows.Forms.Button remoteSupportBtn;
        private System.Windows.Forms.Button newWindowTest2Btn;
        private System.Windows.Forms.Button newWindowTest1Btn;
        private System.Windows.Forms.Button telRecordDownBtn;
        private System.Windows.Forms.Button telRecordEndBtn;
        private System.Windows.Forms.Button telRecordStartBtn;
        private System.Windows.Forms.Timer startHideTimer;
    }
}
