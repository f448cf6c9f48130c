namespace BreadDesktop.Forms
{
    partial class ConfigForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
            this.autoRunCb = new System.Windows.Forms.CheckBox();
            this.telUseCb = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.telIdTb = new System.Windows.Forms.TextBox();
            this.telExtensionTb = new System.Windows.Forms.TextBox();
            this.telPasswordTb = new System.Windows.Forms.TextBox();
            this.telAuthCheckBtn = new System.Windows.Forms.Button();
            this.lgCentrixBtn = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.returnName1Tb = new System.Windows.Forms.TextBox();
            this.returnTel1Tb = new System.Windows.Forms.TextBox();
            this.returnTel2Tb = new System.Windows.Forms.TextBox();
            this.returnName2Tb = new System.Windows.Forms.TextBox();
            this.returnTel3Tb = new System.Windows.Forms.TextBox();
            this.returnName3Tb = new System.Windows.Forms.TextBox();
            this.returnTel4Tb = new System.Windows.Forms.TextBox();
            this.returnName4Tb = new System.Windows.Forms.TextBox();
            this.returnTel5Tb = new System.Windows.Forms.TextBox();
            this.returnName5Tb = new System.Windows.Forms.TextBox();
            this.returnTel6Tb = new System.Windows.Forms.TextBox();
            this.returnName6Tb = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.saveBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.telCheckBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.label14 = new System.Windows.Forms.Label();
            this.returnTel7Tb = new System.Windows.Forms.TextBox();
            this.returnName7Tb = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.returnTel8Tb = new System.Windows.Forms.TextBox();
            this.returnName8Tb = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.returnTel9Tb = new System.Windows.Forms.TextBox();
            this.returnName9Tb = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.returnTel10Tb = new System.Windows.Forms.TextBox();
            this.returnName10Tb = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.returnTel11Tb = new System.Windows.Forms.TextBox();
            this.returnName11Tb = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.returnTel12Tb = new System.Windows.Forms.TextBox();
            this.returnName12Tb = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.helpBtn = new System.Windows.Forms.Button();
            this.telLGIMSCb = new System.Windows.Forms.CheckBox();
            this.edgeDataNotSaveCb = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // autoRunCb
            // 
            this.autoRunCb.AutoSize = true;
            this.autoRunCb.BackColor = System.Drawing.Color.Transparent;
            this.autoRunCb.ForeColor = System.Drawing.Color.Black;
            this.autoRunCb.Location = new System.Drawing.Point(53, 45);
            this.autoRunCb.Name = "autoRunCb";
            this.autoRunCb.Size = new System.Drawing.Size(156, 16);
            this.autoRunCb.TabIndex = 7;
            this.autoRunCb.Text = "윈도우 시작시 자동 실행";
            this.autoRunCb.UseVisualStyleBackColor = false;
            // 
            // telUseCb
            // 
            this.telUseCb.AutoSize = true;
            this.telUseCb.BackColor = System.Drawing.Color.Transparent;
            this.telUseCb.ForeColor = System.Drawing.Color.Black;
            this.telUseCb.Location = new System.Drawing.Point(52, 115);
            this.telUseCb.Name = "telUseCb";
            this.telUseCb.Size = new System.Drawing.Size(100, 16);
            this.telUseCb.TabIndex = 8;
            this.telUseCb.Text = "전화연동 사용";
            this.telUseCb.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(51, 152);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "전화번호";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(74, 179);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "내선";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(215, 152);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "비밀번호";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(439, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(225, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "LG 고급형 센트릭스 전화만 가능 합니다.";
            // 
            // telIdTb
            // 
            this.telIdTb.Location = new System.Drawing.Point(109, 149);
            this.telIdTb.Name = "telIdTb";
            this.telIdTb.Size = new System.Drawing.Size(100, 21);
            this.telIdTb.TabIndex = 13;
            this.telIdTb.TextChanged += new System.EventHandler(this.telIdTb_TextChanged);
            // 
            // telExtensionTb
            // 
            this.telExtensionTb.Location = new System.Drawing.Point(109, 176);
            this.telExtensionTb.Name = "telExtensionTb";
            this.telExtensionTb.Size = new System.Drawing.Size(100, 21);
            this.telExtensionTb.TabIndex = 14;
            // 
            // telPasswordTb
            // 
            this.telPasswordTb.Location = new System.Drawing.Point(274, 149);
            this.telPasswordTb.Name = "telPasswordTb";
            this.telPasswordTb.Size = new System.Drawing.Size(159, 21);
            this.telPasswordTb.TabIndex = 15;
            this.telPasswordTb.TextChanged += new System.EventHandler(this.telPasswordTb_TextChanged);
            // 
            // telAuthCheckBtn
            // 
            this.telAuthCheckBtn.Location = new System.Drawing.Point(217, 174);
            this.telAuthCheckBtn.Name = "telAuthCheckBtn";
            this.telAuthCheckBtn.Size = new System.Drawing.Size(216, 23);
            this.telAuthCheckBtn.TabIndex = 16;
            this.telAuthCheckBtn.Text = "계정검증";
            this.telAuthCheckBtn.UseVisualStyleBackColor = true;
            this.telAuthCheckBtn.Click += new System.EventHandler(this.telAuthCheckBtn_Click);
            // 
            // lgCentrixBtn
            // 
            this.lgCentrixBtn.Location = new System.Drawing.Point(640, 174);
            this.lgCentrixBtn.Name = "lgCentrixBtn";
            this.lgCentrixBtn.Size = new System.Drawing.Size(75, 23);
            this.lgCentrixBtn.TabIndex = 17;
            this.lgCentrixBtn.Text = "바로가기";
            this.lgCentrixBtn.UseVisualStyleBackColor = true;
            this.lgCentrixBtn.Click += new System.EventHandler(this.lgCentrixBtn_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(441, 179);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(193, 12);
            this.label5.TabIndex = 18;
            this.label5.Text = "LG 고급형 센트릭스 관리자 서비스";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(51, 254);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 19;
            this.label6.Text = "돌려주기1";
            // 
            // returnName1Tb
            // 
            this.returnName1Tb.Location = new System.Drawing.Point(116, 251);
            this.returnName1Tb.Name = "returnName1Tb";
            this.returnName1Tb.Size = new System.Drawing.Size(60, 21);
            this.returnName1Tb.TabIndex = 20;
            // 
            // returnTel1Tb
            // 
            this.returnTel1Tb.Location = new System.Drawing.Point(182, 251);
            this.returnTel1Tb.Name = "returnTel1Tb";
            this.returnTel1Tb.Size = new System.Drawing.Size(90, 21);
            this.returnTel1Tb.TabIndex = 21;
            // 
            // returnTel2Tb
            // 
            this.returnTel2Tb.Location = new System.Drawing.Point(409, 251);
            this.returnTel2Tb.Name = "returnTel2Tb";
            this.returnTel2Tb.Size = new System.Drawing.Size(90, 21);
            this.returnTel2Tb.TabIndex = 23;
            // 
            // returnName2Tb
            // 
            this.returnName2Tb.Location = new System.Drawing.Point(343, 251);
            this.returnName2Tb.Name = "returnName2Tb";
            this.returnName2Tb.Size = new System.Drawing.Size(60, 21);
            this.returnName2Tb.TabIndex = 22;
            // 
            // returnTel3Tb
            // 
            this.returnTel3Tb.Location = new System.Drawing.Point(636, 251);
            this.returnTel3Tb.Name = "returnTel3Tb";
            this.returnTel3Tb.Size = new System.Drawing.Size(90, 21);
            this.returnTel3Tb.TabIndex = 25;
            // 
            // returnName3Tb
            // 
            this.returnName3Tb.Location = new System.Drawing.Point(570, 251);
            this.returnName3Tb.Name = "returnName3Tb";
            this.returnName3Tb.Size = new System.Drawing.Size(60, 21);
            this.returnName3Tb.TabIndex = 24;
            // 
            // returnTel4Tb
            // 
            this.returnTel4Tb.Location = new System.Drawing.Point(182, 278);
            this.returnTel4Tb.Name = "returnTel4Tb";
            this.returnTel4Tb.Size = new System.Drawing.Size(90, 21);
            this.returnTel4Tb.TabIndex = 27;
            // 
            // returnName4Tb
            // 
            this.returnName4Tb.Location = new System.Drawing.Point(116, 278);
            this.returnName4Tb.Name = "returnName4Tb";
            this.returnName4Tb.Size = new System.Drawing.Size(60, 21);
            this.returnName4Tb.TabIndex = 26;
            // 
            // returnTel5Tb
            // 
            this.returnTel5Tb.Location = new System.Drawing.Point(409, 278);
            this.returnTel5Tb.Name = "returnTel5Tb";
            this.returnTel5Tb.Size = new System.Drawing.Size(90, 21);
            this.returnTel5Tb.TabIndex = 29;
            // 
            // returnName5Tb
            // 
            this.returnName5Tb.Location = new System.Drawing.Point(343, 278);
            this.returnName5Tb.Name = "returnName5Tb";
            this.returnName5Tb.Size = new System.Drawing.Size(60, 21);
            this.returnName5Tb.TabIndex = 28;
            // 
            // returnTel6Tb
            // 
            this.returnTel6Tb.Location = new System.Drawing.Point(636, 278);
            this.returnTel6Tb.Name = "returnTel6Tb";
            this.returnTel6Tb.Size = new System.Drawing.Size(90, 21);
            this.returnTel6Tb.TabIndex = 31;
            // 
            // returnName6Tb
            // 
            this.returnName6Tb.Location = new System.Drawing.Point(570, 278);
            this.returnName6Tb.Name = "returnName6Tb";
            this.returnName6Tb.Size = new System.Drawing.Size(60, 21);
            this.returnName6Tb.TabIndex = 30;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(278, 254);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 32;
            this.label7.Text = "돌려주기2";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(505, 254);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 33;
            this.label8.Text = "돌려주기3";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(51, 281);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 34;
            this.label9.Text = "돌려주기4";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(278, 281);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 12);
            this.label10.TabIndex = 35;
            this.label10.Text = "돌려주기5";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(505, 281);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 12);
            this.label11.TabIndex = 36;
            this.label11.Text = "돌려주기6";
            // 
            // saveBtn
            // 
            this.saveBtn.Location = new System.Drawing.Point(491, 368);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(75, 23);
            this.saveBtn.TabIndex = 37;
            this.saveBtn.Text = "저장";
            this.saveBtn.UseVisualStyleBackColor = true;
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(653, 368);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 38;
            this.cancelBtn.Text = "취소";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label12.Location = new System.Drawing.Point(12, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 21);
            this.label12.TabIndex = 39;
            this.label12.Text = "기본설정";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label13.Location = new System.Drawing.Point(12, 79);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(209, 21);
            this.label13.TabIndex = 40;
            this.label13.Text = "전화 연동(CTI, 발신자 표시)";
            // 
            // telCheckBackgroundWorker
            // 
            this.telCheckBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.telCheckBackgroundWorker_DoWork);
            this.telCheckBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.telCheckBackgroundWorker_RunWorkerCompleted);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(51, 309);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 12);
            this.label14.TabIndex = 43;
            this.label14.Text = "돌려주기7";
            // 
            // returnTel7Tb
            // 
            this.returnTel7Tb.Location = new System.Drawing.Point(182, 306);
            this.returnTel7Tb.Name = "returnTel7Tb";
            this.returnTel7Tb.Size = new System.Drawing.Size(90, 21);
            this.returnTel7Tb.TabIndex = 42;
            // 
            // returnName7Tb
            // 
            this.returnName7Tb.Location = new System.Drawing.Point(116, 306);
            this.returnName7Tb.Name = "returnName7Tb";
            this.returnName7Tb.Size = new System.Drawing.Size(60, 21);
            this.returnName7Tb.TabIndex = 41;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(278, 308);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 12);
            this.label15.TabIndex = 46;
            this.label15.Text = "돌려주기8";
            // 
            // returnTel8Tb
            // 
            this.returnTel8Tb.Location = new System.Drawing.Point(409, 305);
            this.returnTel8Tb.Name = "returnTel8Tb";
            this.returnTel8Tb.Size = new System.Drawing.Size(90, 21);
            this.returnTel8Tb.TabIndex = 45;
            // 
            // returnName8Tb
            // 
            this.returnName8Tb.Location = new System.Drawing.Point(343, 305);
            this.returnName8Tb.Name = "returnName8Tb";
            this.returnName8Tb.Size = new System.Drawing.Size(60, 21);
            this.returnName8Tb.TabIndex = 44;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(505, 308);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 12);
            this.label16.TabIndex = 49;
            this.label16.Text = "돌려주기9";
            // 
            // returnTel9Tb
            // 
            this.returnTel9Tb.Location = new System.Drawing.Point(636, 305);
            this.returnTel9Tb.Name = "returnTel9Tb";
            this.returnTel9Tb.Size = new System.Drawing.Size(90, 21);
            this.returnTel9Tb.TabIndex = 48;
            // 
            // returnName9Tb
            // 
            this.returnName9Tb.Location = new System.Drawing.Point(570, 305);
            this.returnName9Tb.Name = "returnName9Tb";
            this.returnName9Tb.Size = new System.Drawing.Size(60, 21);
            this.returnName9Tb.TabIndex = 47;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(51, 336);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 12);
            this.label17.TabIndex = 52;
            this.label17.Text = "돌려주기10";
            // 
            // returnTel10Tb
            // 
            this.returnTel10Tb.Location = new System.Drawing.Point(182, 333);
            this.returnTel10Tb.Name = "returnTel10Tb";
            this.returnTel10Tb.Size = new System.Drawing.Size(90, 21);
            this.returnTel10Tb.TabIndex = 51;
            // 
            // returnName10Tb
            // 
            this.returnName10Tb.Location = new System.Drawing.Point(116, 333);
            this.returnName10Tb.Name = "returnName10Tb";
            this.returnName10Tb.Size = new System.Drawing.Size(60, 21);
            this.returnName10Tb.TabIndex = 50;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(278, 335);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 12);
            this.label18.TabIndex = 55;
            this.label18.Text = "돌려주기11";
            // 
            // returnTel11Tb
            // 
            this.returnTel11Tb.Location = new System.Drawing.Point(409, 332);
            this.returnTel11Tb.Name = "returnTel11Tb";
            this.returnTel11Tb.Size = new System.Drawing.Size(90, 21);
            this.returnTel11Tb.TabIndex = 54;
            // 
            // returnName11Tb
            // 
            this.returnName11Tb.Location = new System.Drawing.Point(343, 332);
            this.returnName11Tb.Name = "returnName11Tb";
            this.returnName11Tb.Size = new System.Drawing.Size(60, 21);
            this.returnName11Tb.TabIndex = 53;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(505, 335);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 12);
            this.label19.TabIndex = 58;
            this.label19.Text = "돌려주기12";
            // 
            // returnTel12Tb
            // 
            this.returnTel12Tb.Location = new System.Drawing.Point(636, 332);
            this.returnTel12Tb.Name = "returnTel12Tb";
            this.returnTel12Tb.Size = new System.Drawing.Size(90, 21);
            this.returnTel12Tb.TabIndex = 57;
            // 
            // returnName12Tb
            // 
            this.returnName12Tb.Location = new System.Drawing.Point(570, 332);
            this.returnName12Tb.Name = "returnName12Tb";
            this.returnName12Tb.Size = new System.Drawing.Size(60, 21);
            this.returnName12Tb.TabIndex = 56;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(51, 229);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(321, 12);
            this.label20.TabIndex = 59;
            this.label20.Text = "돌려주기 설정은 내선, 핸드폰, 일반전화 모두 가능 합니다.";
            // 
            // helpBtn
            // 
            this.helpBtn.Location = new System.Drawing.Point(572, 368);
            this.helpBtn.Name = "helpBtn";
            this.helpBtn.Size = new System.Drawing.Size(75, 23);
            this.helpBtn.TabIndex = 60;
            this.helpBtn.Text = "설정방법";
            this.helpBtn.UseVisualStyleBackColor = true;
            this.helpBtn.Click += new System.EventHandler(this.helpBtn_Click);
            // 
            // telLGIMSCb
            // 
            this.telLGIMSCb.AutoSize = true;
            this.telLGIMSCb.BackColor = System.Drawing.Color.Transparent;
            this.telLGIMSCb.ForeColor = System.Drawing.Color.Black;
            this.telLGIMSCb.Location = new System.Drawing.Point(109, 203);
            this.telLGIMSCb.Name = "telLGIMSCb";
            this.telLGIMSCb.Size = new System.Drawing.Size(126, 16);
            this.telLGIMSCb.TabIndex = 61;
            this.telLGIMSCb.Text = "IMS 센트릭스 여부";
            this.telLGIMSCb.UseVisualStyleBackColor = false;
            // 
            // edgeDataNotSaveCb
            // 
            this.edgeDataNotSaveCb.AutoSize = true;
            this.edgeDataNotSaveCb.BackColor = System.Drawing.Color.Transparent;
            this.edgeDataNotSaveCb.ForeColor = System.Drawing.Color.Black;
            this.edgeDataNotSaveCb.Location = new System.Drawing.Point(300, 45);
            this.edgeDataNotSaveCb.Name = "edgeDataNotSaveCb";
            this.edgeDataNotSaveCb.Size = new System.Drawing.Size(220, 16);
            this.edgeDataNotSaveCb.TabIndex = 62;
            this.edgeDataNotSaveCb.Text = "엣지 브라우져 저장된 데이터 미사용";
            this.edgeDataNotSaveCb.UseVisualStyleBackColor = false;
            // 
            // ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 403);
            this.Controls.Add(this.edgeDataNotSaveCb);
            this.Controls.Add(this.telLGIMSCb);
            this.Controls.Add(this.helpBtn);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.returnTel12Tb);
            this.Controls.Add(this.returnName12Tb);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.returnTel11Tb);
            this.Controls.Add(this.returnName11Tb);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.returnTel10Tb);
            this.Controls.Add(this.returnName10Tb);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.returnTel9Tb);
            this.Controls.Add(this.returnName9Tb);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.returnTel8Tb);
            this.Controls.Add(this.returnName8Tb);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.returnTel7Tb);
            this.Controls.Add(this.returnName7Tb);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.saveBtn);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.returnTel6Tb);
            this.Controls.Add(this.returnName6Tb);
            this.Controls.Add(this.returnTel5Tb);
            this.Controls.Add(this.returnName5Tb);
            this.Controls.Add(this.returnTel4Tb);
            this.Controls.Add(this.returnName4Tb);
            this.Controls.Add(this.returnTel3Tb);
            this.Controls.Add(this.returnName3Tb);
            this.Controls.Add(this.returnTel2Tb);
            this.Controls.Add(this.returnName2Tb);
            this.Controls.Add(this.returnTel1Tb);
            this.Controls.Add(this.returnName1Tb);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lgCentrixBtn);
            this.Controls.Add(this.telAuthCheckBtn);
            this.Controls.Add(this.telPasswordTb);
            this.Controls.Add(this.telExtensionTb);
            this.Controls.Add(this.telIdTb);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.telUseCb);
            this.Controls.Add(this.autoRunCb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.ShowInTaskbar = false;
            this.Text = "환경설정";
            this.Load += new System.EventHandler(this.ConfigForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox autoRunCb;
        private System.Windows.Forms.CheckBox telUseCb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox telIdTb;
        private System.Windows.Forms.TextBox telExtensionTb;
        private System.Windows.Forms.TextBox telPasswordTb;
        private System.Windows.Forms.Button telAuthCheckBtn;
        private System.Windows.Forms.Button lgCentrixBtn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox returnName1Tb;
        private System.Windows.Forms.TextBox returnTel1Tb;
        private System.Windows.Forms.TextBox returnTel2Tb;
        private System.Windows.Forms.TextBox returnName2Tb;
        private System.Windows.Forms.TextBox returnTel3Tb;
        private System.Windows.Forms.TextBox returnName3Tb;
        private System.Windows.Forms.TextBox returnTel4Tb;
        private System.Windows.Forms.TextBox returnName4Tb;
        private System.Windows.Forms.TextBox returnTel5Tb;
        private System.Windows.Forms.TextBox returnName5Tb;
        private System.Windows.Forms.TextBox returnTel6Tb;
        private System.Windows.Forms.TextBox returnName6Tb;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button saveBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.ComponentModel.BackgroundWorker telCheckBackgroundWorker;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox returnTel7Tb;
        private System.Windows.Forms.TextBox returnName7Tb;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox returnTel8Tb;
        private System.Windows.Forms.TextBox returnName8Tb;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox returnTel9Tb;
        private System.Windows.Forms.TextBox returnName9Tb;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox returnTel10Tb;
        private System.Windows.Forms.TextBox returnName10Tb;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox returnTel11Tb;
        private System.Windows.Forms.TextBox returnName11Tb;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox returnTel12Tb;
        private System.Windows.Forms.TextBox returnName12Tb;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button helpBtn;
        private System.Windows.Forms.CheckBox telLGIMSCb;
        private System.Windows.Forms.CheckBox edgeDataNotSaveCb;
    }
}
