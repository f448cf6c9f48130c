/*
 * Settings dialog that loads values into its controls on Load, lets the user verify a
 * phone-service account in the background, and writes everything back on Save. Two settings live
 * in the registry through RegUtil and the rest go through ConfigService under string keys, with
 * booleans stored as "Y" or "N". The account check hands a snapshot of the ID, password and IMS
 * flag to a BackgroundWorker; the worker fills telAuthResult and isTelAuth, and the completion
 * handler reports the outcome and re-enables the buttons. Save reads isTelAuth, and a new check is
 * needed only when the stored ID or password no longer matches the text boxes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using BreadDesktop.Data.Base;
using BreadDesktop.Utils;
using System.Diagnostics;
using System.Collections.Generic;

namespace BreadDesktop.Forms
{
    public partial class ConfigForm : Form
    {
        /// <summary>
        /// Edit-control message that sets the grey placeholder text a text box shows while empty;
        /// it is sent to the twenty-four return-call boxes in the constructor.
        /// </summary>
        private const int EM_SETCUEBANNER = 0x1501;
        /// <summary>
        /// Registry store for the auto-run and Edge-data flags, which are the only settings not
        /// kept in configService.
        /// </summary>
        private RegUtil reg;
        /// <summary>
        /// Store for the phone account and the twelve return-call name and number pairs, read in
        /// ConfigForm_Load and written in saveBtn_Click.
        /// </summary>
        private ConfigService configService;
        /// <summary>
        /// Written by the worker in DoWork and read on the UI thread in RunWorkerCompleted and
        /// saveBtn_Click. Reset to false at the start of every check and whenever the ID or
        /// password is edited.
        /// </summary>
        private Boolean isTelAuth;
        /// <summary>
        /// Response of the last account check, keyed by "SVC_RT" and "SVC_MSG". The worker writes
        /// it and the completion handler reads it, so it may only be read after RunWorkerCompleted
        /// has fired.
        /// </summary>
        private Dictionary<string, string> telAuthResult;
        /// <summary>
        /// Set by saveBtn_Click to true when the Edge checkbox differs from the stored registry
        /// value, so code that opened this dialog can tell whether that setting changed.
        /// </summary>
        public Boolean isEdgeDataNotSaveChange;

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string lParam);

        /// <summary>
        /// Builds the controls and stores, then sets placeholders on the return-call boxes.
        /// </summary>
        public ConfigForm()
        {
            InitializeComponent();
            reg = new RegUtil();
            configService = new ConfigService();

            // Reading Handle creates the native window if needed, so the cue text can be sent
            // before the form is shown.
            SendMessage(returnName1Tb.Handle, EM_SETCUEBANNER, 0, "이름");
            SendMessage(returnName2Tb.Handle, EM_SETCUEBANNER, 0, "이름");
            SendMessage(returnName3Tb.Handle, EM_SETCUEBANNER, 0, "이름");
            SendMessage(returnName4Tb.Handle, EM_SETCUEBANNER, 0, "이름");
            SendMessage(returnName5Tb.Handle, EM_SETCUEBANNER, 0, "이름");
            SendMessage(returnName6Tb.Handle, EM_SETCUEBANNER, 0, "이름");
            SendMessage(returnName7Tb.Handle, EM_SETCUEBANNER, 0, "이름");
            SendMessage(returnName8Tb.Handle, EM_SETCUEBANNER, 0, "이름");
            SendMessage(returnName9Tb.Handle, EM_SETCUEBANNER, 0, "이름");
            SendMessage(returnName10Tb.Handle, EM_SETCUEBANNER, 0, "이름");
            SendMessage(returnName11Tb.Handle, EM_SETCUEBANNER, 0, "이름");
            SendMessage(returnName12Tb.Handle, EM_SETCUEBANNER, 0, "이름");

            SendMessage(returnTel1Tb.Handle, EM_SETCUEBANNER, 0, "내선 또는 전화번호");
            SendMessage(returnTel2Tb.Handle, EM_SETCUEBANNER, 0, "내선 또는 전화번호");
            SendMessage(returnTel3Tb.Handle, EM_SETCUEBANNER, 0, "내선 또는 전화번호");
            SendMessage(returnTel4Tb.Handle, EM_SETCUEBANNER, 0, "내선 또는 전화번호");
            SendMessage(returnTel5Tb.Handle, EM_SETCUEBANNER, 0, "내선 또는 전화번호");
            SendMessage(returnTel6Tb.Handle, EM_SETCUEBANNER, 0, "내선 또는 전화번호");
            SendMessage(returnTel7Tb.Handle, EM_SETCUEBANNER, 0, "내선 또는 전화번호");
            SendMessage(returnTel8Tb.Handle, EM_SETCUEBANNER, 0, "내선 또는 전화번호");
            SendMessage(returnTel9Tb.Handle, EM_SETCUEBANNER, 0, "내선 또는 전화번호");
            SendMessage(returnTel10Tb.Handle, EM_SETCUEBANNER, 0, "내선 또는 전화번호");
            SendMessage(returnTel11Tb.Handle, EM_SETCUEBANNER, 0, "내선 또는 전화번호");
            SendMessage(returnTel12Tb.Handle, EM_SETCUEBANNER, 0, "내선 또는 전화번호");
        }

        /// <summary>
        /// Fills every control from storage. Each flag has its own missing-value default, so a new
        /// install starts with auto-run and Edge-data checked and phone use unchecked.
        /// </summary>
        private void ConfigForm_Load(object sender, EventArgs e)
        {
            // Only an exact "N" unchecks the box; any other stored value, or none at all, counts
            // as checked.
            if (reg.GetValue("isAutoRun", "Y").Equals("N"))
            {
                this.autoRunCb.Checked = false;
            }
            else
            {
                this.autoRunCb.Checked = true;
            }

            if (reg.GetValue("isEdgeDataNotSave", "Y").Equals("N"))
            {
                this.edgeDataNotSaveCb.Checked = false;
            }
            else
            {
                this.edgeDataNotSaveCb.Checked = true;
            }
            
            // The reverse rule applies here: phone use is checked only when the stored value is
            // something other than "N", and the default is "N".
            if (this.configService.get("telUse", "N").Equals("N"))
            {
                this.telUseCb.Checked = false;
            }
            else
            {
                this.telUseCb.Checked = true;
            }

            // Setting the ID and password text fires their TextChanged handlers, which clear
            // isTelAuth; this is harmless because no check can have run yet.
            this.telIdTb.Text = this.configService.get("telId", "");
            this.telExtensionTb.Text = this.configService.get("telExtension", "");
            this.telPasswordTb.Text = this.configService.get("telPassword", "");

            // Checked only on an exact "Y"; a missing or empty value leaves IMS off.
            if (this.configService.get("telLGIMS", "").Equals("Y"))
            {
                this.telLGIMSCb.Checked = true;
            }
            else
            {
                this.telLGIMSCb.Checked = false;
            }
            
            this.returnName1Tb.Text = this.configService.get("returnName1", "");
            this.returnName2Tb.Text = this.configService.get("returnName2", "");
            this.returnName3Tb.Text = this.configService.get("returnName3", "");
            this.returnName4Tb.Text = this.configService.get("returnName4", "");
            this.returnName5Tb.Text = this.configService.get("returnName5", "");
            this.returnName6Tb.Text = this.configService.get("returnName6", "");
            this.returnName7Tb.Text = this.configService.get("returnName7", "");
            this.returnName8Tb.Text = this.configService.get("returnName8", "");
            this.returnName9Tb.Text = this.configService.get("returnName9", "");
            this.returnName10Tb.Text = this.configService.get("returnName10", "");
            this.returnName11Tb.Text = this.configService.get("returnName11", "");
            this.returnName12Tb.Text = this.configService.get("returnName12", "");

            this.returnTel1Tb.Text = this.configService.get("returnTel1", "");
            this.returnTel2Tb.Text = this.configService.get("returnTel2", "");
            this.returnTel3Tb.Text = this.configService.get("returnTel3", "");
            this.returnTel4Tb.Text = this.configService.get("returnTel4", "");
            this.returnTel5Tb.Text = this.configService.get("returnTel5", "");
            this.returnTel6Tb.Text = this.configService.get("returnTel6", "");
            this.returnTel7Tb.Text = this.configService.get("returnTel7", "");
            this.returnTel8Tb.Text = this.configService.get("returnTel8", "");
            this.returnTel9Tb.Text = this.configService.get("returnTel9", "");
            this.returnTel10Tb.Text = this.configService.get("returnTel10", "");
            this.returnTel11Tb.Text = this.configService.get("returnTel11", "");
            this.returnTel12Tb.Text = this.configService.get("returnTel12", "");
        }

        /// <summary>
        /// Starts an account check. Disabling the check button stops a second RunWorkerAsync call
        /// while the worker is busy, which BackgroundWorker would reject. Disabling Save and Cancel
        /// stops the form from closing or saving mid-check.
        /// </summary>
        private void telAuthCheckBtn_Click(object sender, EventArgs e)
        {
            this.isTelAuth = false;
            this.telAuthCheckBtn.Enabled = false;
            this.saveBtn.Enabled = false;
            this.cancelBtn.Enabled = false;
            // The control values are copied into an array on the UI thread so the worker never
            // touches controls. The order is ID, password, and the IMS flag as "Y" or "N". The
            // extension is not part of the check.
            this.telCheckBackgroundWorker.RunWorkerAsync(new string[] { this.telIdTb.Text, this.telPasswordTb.Text, this.telLGIMSCb.Checked ? "Y" : "N" });
        }

        /// <summary>
        /// Runs on the worker thread. If authCheck throws, the exception skips the flag update and
        /// reaches the completion handler as e.Error.
        /// </summary>
        private void telCheckBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] account = (string[])e.Argument;
            this.telAuthResult = LgCentrexUtil.authCheck(account[0], account[1], account[2]);
            // Only the code "0000" counts as verified. Any other code, such as "1004", leaves
            // isTelAuth false so the completion handler can choose the message.
            if (this.telAuthResult["SVC_RT"].Equals("0000"))
            {
                this.isTelAuth = true;
            }
            else
            {
                this.isTelAuth = false;
            }
        }

        /// <summary>
        /// Picks exactly one message: the exception text first, then success, then a dedicated
        /// message for code "1004", and otherwise the raw code and message. The buttons are
        /// re-enabled after every branch.
        /// </summary>
        private void telCheckBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // This test comes first because after an exception telAuthResult may still hold an
            // earlier response or be null.
            if (e.Error != null)
            {
                MessageBox.Show("LG센트릭스 연동 오류\n\n" + e.Error.Message);
            }
            else if (this.isTelAuth)
            {
                MessageBox.Show("정장적으로 확인 되었습니다.");
            }else if (this.telAuthResult["SVC_RT"].Equals("1004"))
            {
                MessageBox.Show("전화번호의 LG센트릭스 비밀번호가 맞지 않습니다.\n\n" + this.telAuthResult["SVC_RT"] + ":" + this.telAuthResult["SVC_MSG"]);
            }
            else {
                MessageBox.Show("LG센트릭스 연동 오류\n\n" + this.telAuthResult["SVC_RT"] + ":" + this.telAuthResult["SVC_MSG"]);
            }
            this.telAuthCheckBtn.Enabled = true;
            this.saveBtn.Enabled = true;
            this.cancelBtn.Enabled = true;
        }

        /// <summary>
        /// Opens one of two fixed admin-site addresses, chosen by the current IMS checkbox rather
        /// than the stored value.
        /// </summary>
        private void lgCentrixBtn_Click(object sender, EventArgs e)
        {
            if(telLGIMSCb.Checked == true)
            {
                AppUtil.internetExplorerOpen("https://icentrex.uplus.co.kr");
            }
            else
            {
                AppUtil.internetExplorerOpen("http://centrex.uplus.co.kr");
            }
            
        }

        /// <summary>
        /// Validates, then saves. When phone use is on, an empty or whitespace-only ID or password
        /// stops the save before anything is written. Leaving phone use off skips all account
        /// checks but still saves the typed account fields.
        /// </summary>
        private void saveBtn_Click(object sender, EventArgs e)
        {

            if (telUseCb.Checked)
            {   
                if (this.telIdTb.Text.Trim().Equals(""))
                {
                    MessageBox.Show("전화번호를 입력해 주세요.");
                    return;
                }
                if (this.telPasswordTb.Text.Trim().Equals(""))
                {
                    MessageBox.Show("비밀번호를 입력해 주세요.");
                    return;
                }
                string origin_telId = this.configService.get("telId", "");
                string origin_telPassword = this.configService.get("telPassword", "");
                // Re-verification is needed only when the ID or password differs from what is
                // stored. The comparison uses the untrimmed text, so adding a trailing space
                // counts as a change and calls for a new check.
                if ((!origin_telId.Equals(this.telIdTb.Text) || (!origin_telPassword.Equals(telPasswordTb.Text))))
                {
                    if (!this.isTelAuth)
                    {
                        MessageBox.Show("계정검증 버튼을 눌러 검증해 주세요.");
                        return;
                    }
                }   

                this.configService.set("telUse", "Y");
            }
            else
            {
                this.configService.set("telUse", "N");
            }

            // These registry writes run after the phone checks above, so an early return there
            // leaves them unsaved.
            if (autoRunCb.Checked)
            {
                reg.SetValue("isAutoRun", "Y");
                AppUtil.autoRunSetting(true);
                
            }
            else
            {
                reg.SetValue("isAutoRun", "N");
                AppUtil.autoRunSetting(false);
            }

            // Cleared before the comparison so that each save reports only its own change.
            this.isEdgeDataNotSaveChange = false;


            string originIsEdgeDataNotSave = reg.GetValue("isEdgeDataNotSave", "Y");

            // Flags a change only when the stored value is exactly "N" or "Y" and the box now
            // disagrees. For example, stored "N" with the box checked gives true, and stored "Y"
            // with the box checked gives false.
            if (originIsEdgeDataNotSave.Equals("N") && edgeDataNotSaveCb.Checked)
            {
                this.isEdgeDataNotSaveChange = true;
            }else if (originIsEdgeDataNotSave.Equals("Y") && !edgeDataNotSaveCb.Checked)
            {
                this.isEdgeDataNotSaveChange = true;
            }

            if (edgeDataNotSaveCb.Checked)
            {
                reg.SetValue("isEdgeDataNotSave", "Y");
                
            }
            else
            {
                reg.SetValue("isEdgeDataNotSave", "N");
            }

            this.configService.set("telId", this.telIdTb.Text);
            this.configService.set("telExtension", this.telExtensionTb.Text);
            this.configService.set("telPassword", this.telPasswordTb.Text);
            this.configService.set("telLGIMS", this.telLGIMSCb.Checked ? "Y" : "N");
            
            this.configService.set("returnName1", this.returnName1Tb.Text);
            this.configService.set("returnName2", this.returnName2Tb.Text);
            this.configService.set("returnName3", this.returnName3Tb.Text);
            this.configService.set("returnName4", this.returnName4Tb.Text);
            this.configService.set("returnName5", this.returnName5Tb.Text);
            this.configService.set("returnName6", this.returnName6Tb.Text);
            this.configService.set("returnName7", this.returnName7Tb.Text);
            this.configService.set("returnName8", this.returnName8Tb.Text);
            this.configService.set("returnName9", this.returnName9Tb.Text);
            this.configService.set("returnName10", this.returnName10Tb.Text);
            this.configService.set("returnName11", this.returnName11Tb.Text);
            this.configService.set("returnName12", this.returnName12Tb.Text);

            this.configService.set("returnTel1", this.returnTel1Tb.Text);
            this.configService.set("returnTel2", this.returnTel2Tb.Text);
            this.configService.set("returnTel3", this.returnTel3Tb.Text);
            this.configService.set("returnTel4", this.returnTel4Tb.Text);
            this.configService.set("returnTel5", this.returnTel5Tb.Text);
            this.configService.set("returnTel6", this.returnTel6Tb.Text);
            this.configService.set("returnTel7", this.returnTel7Tb.Text);
            this.configService.set("returnTel8", this.returnTel8Tb.Text);
            this.configService.set("returnTel9", this.returnTel9Tb.Text);
            this.configService.set("returnTel10", this.returnTel10Tb.Text);
            this.configService.set("returnTel11", this.returnTel11Tb.Text);
            this.configService.set("returnTel12", this.returnTel12Tb.Text);

            // Setting DialogResult closes a modally shown form and reports OK to the caller; every
            // early return above leaves the dialog open.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes without writing anything, so a modal caller sees DialogResult.Cancel.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Any edit to the ID invalidates an earlier successful check, so Save will ask for a new
        /// one if the ID differs from the stored value.
        /// </summary>
        private void telIdTb_TextChanged(object sender, EventArgs e)
        {
            Console.WriteLine(telIdTb.Text);
            this.isTelAuth = false;
        }

        /// <summary>
        /// Same invalidation for password edits; extension edits do not clear the flag because the
        /// check never sends the extension.
        /// </summary>
        private void telPasswordTb_TextChanged(object sender, EventArgs e)
        {
            this.isTelAuth = false;
        }

        /// <summary>
        /// Opens a fixed help page describing how to set up these options.
        /// </summary>
        private void helpBtn_Click(object sender, EventArgs e)
        {
            AppUtil.internetExplorerOpen("https://help.example/semuline2-start/03-semulain2-naebu-samusil-gwanli-sayongbeob/01-memo-taeb-hwal-yongbangbeob");
        }
    }
}
