/*
 * Shows a borderless pop-up for a call known only by its number, with up to twelve forwarding
 * buttons taken from configuration. The constructor formats the number into the label and loads
 * the name and number pairs from ConfigService into returnInfo, disabling any slot that is
 * incomplete. Load restores the checkbox from the shared isAfterCheck setting and places the form
 * in a screen corner. Each forwarding button passes its configured number and the checkbox state
 * to MainForm.telReturn, and every checkbox change is saved to the setting that RingCallerForm
 * also reads. The close button dismisses every ring pop-up at once.
 */
using BreadDesktop.Data.Base;
using BreadDesktop.Data.Tel;
using BreadDesktop.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BreadDesktop.Forms
{
    public partial class RingForm : Form
    {
        /// <summary>
        /// Drag anchor set by RingForm_MouseDown, in client coordinates of the pressed control.
        /// </summary>
        private Point mousePoint;
        private MainForm mainForm;
        private int ringWindowPosition;
        private ConfigService configService;
        /// <summary>
        /// Holds twelve pairs under the keys "returnName1" to "returnName12" and "returnTel1" to
        /// "returnTel12". The constructor fills it and the returnNBtn_Click handlers read from it.
        /// </summary>
        private Dictionary<string, string> returnInfo;
        /// <summary>
        /// Formatted caller number that infoLabel_Click copies to the clipboard.
        /// </summary>
        private string callerNumber;

        public const int RING_POSITION_RIGHT_TOP = 1;
        public const int RING_POSITION_RIGHT_BOTTOM = 2;
        public const int RING_POSITION_LEFT_TOP = 3;
        public const int RING_POSITION_LEFT_BOTTOM = 4;

        /// <summary>
        /// The form is shown without activation, so the pop-up does not take keyboard focus.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(
            IntPtr hWnd,
            IntPtr hWndInsertAfter,
            int X,
            int Y,
            int cx,
            int cy,
            int uFlags);

        /// <summary>
        /// hWndInsertAfter values for SetWindowPos; showOnTop uses TOPMOST.
        /// </summary>
        public static class HWND
        {
            public static readonly IntPtr
            NOTOPMOST = new IntPtr(-2);
            public static readonly IntPtr
            BROADCAST = new IntPtr(0xffff);
            public static readonly IntPtr
            TOPMOST = new IntPtr(-1);
            public static readonly IntPtr
            TOP = new IntPtr(0);
            public static readonly IntPtr
            BOTTOM = new IntPtr(1);
        }

        /// <summary>
        /// SetWindowPos flags to OR together; showOnTop combines NOSIZE, NOMOVE and NOACTIVATE.
        /// </summary>
        public static class SWP
        {
            public static readonly int
            NOSIZE = 0x0001;
            public static readonly int
            NOMOVE = 0x0002;
            public static readonly int
            NOZORDER = 0x0004;
            public static readonly int
            NOREDRAW = 0x0008;
            public static readonly int
            NOACTIVATE = 0x0010;
            public static readonly int
            DRAWFRAME = 0x0020;
            public static readonly int
            FRAMECHANGED = 0x0020;
            public static readonly int
            SHOWWINDOW = 0x0040;
            public static readonly int
            HIDEWINDOW = 0x0080;
            public static readonly int
            NOCOPYBITS = 0x0100;
            public static readonly int
            NOOWNERZORDER = 0x0200;
            public static readonly int
            NOREPOSITION = 0x0200;
            public static readonly int
            NOSENDCHANGING = 0x0400;
            public static readonly int
            DEFERERASE = 0x2000;
            public static readonly int
            ASYNCWINDOWPOS = 0x4000;
        }

        /// <summary>
        /// Pop-up for a call known only by its number, offering up to 12 configured forwarding
        /// targets. A MainForm must already be open, or mainForm stays null.
        /// </summary>
        public RingForm(int ringWindowPosition, Tel tel)
        {
            InitializeComponent();
            configService = new ConfigService();

            foreach (var fm in Application.OpenForms)
            {
                if (fm.GetType().Equals(typeof(MainForm)))
                {
                    mainForm = (MainForm)fm;
                    break;
                }
            }
            this.ringWindowPosition = ringWindowPosition;

            if (tel.Division.Equals("발신"))
            {
                infoLabel.ForeColor = Color.MediumBlue;
            }
            else
            {
                infoLabel.ForeColor = Color.Black;
            }
            // The first line of the label is the formatted number. The second is the division and
            // the current time as month-day hour:minute.
            this.infoLabel.Text = TelUtil.telFormat(tel.CallerNumber) + "\n" + tel.Division + " " + DateTime.Now.ToString("MM-dd HH:mm");

            returnInfo = new Dictionary<string, string>();

            // Order matters here: list index i - 1 must match config slot i, so return1Btn is slot
            // 1 and return12Btn is slot 12.
            var returnBtns = new List<Button>();
            returnBtns.Add(return1Btn);
            returnBtns.Add(return2Btn);
            returnBtns.Add(return3Btn);
            returnBtns.Add(return4Btn);
            returnBtns.Add(return5Btn);
            returnBtns.Add(return6Btn);
            returnBtns.Add(return7Btn);
            returnBtns.Add(return8Btn);
            returnBtns.Add(return9Btn);
            returnBtns.Add(return10Btn);
            returnBtns.Add(return11Btn);
            returnBtns.Add(return12Btn);

            // All 12 name and number keys are always written, so the click handlers' lookups never
            // miss. Values are trimmed, so a setting that is only whitespace counts as empty.
            for (int i = 1; i <= 12; i++)
            {
                returnInfo["returnName" + i.ToString()] = configService.get("returnName" + i.ToString(), "").Trim();
                returnInfo["returnTel" + i.ToString()] = configService.get("returnTel" + i.ToString(), "").Trim();
                // A slot needs both a name and a number. For example, a name set for slot 3 with
                // no returnTel3 leaves button 3 showing "-" and disabled, so its click handler
                // cannot run.
                if(returnInfo["returnName" + i.ToString()].Equals("") || returnInfo["returnTel" + i.ToString()].Equals(""))
                {
                    returnBtns[i-1].Text = "-";
                    returnBtns[i-1].Enabled = false;
                }
                else
                {
                    returnBtns[i - 1].Text = returnInfo["returnName" + i.ToString()];
                }
            }

            // Formatted the same way as the label, so the clipboard gets the number exactly as
            // displayed.
            this.callerNumber = TelUtil.telFormat(tel.CallerNumber);
        }

        private void RingForm_Load(object sender, EventArgs e)
        {
            // Here an unset isAfterCheck means unchecked. Setting Checked raises
            // afterCb_CheckedChanged when the value changes, and that handler writes the setting
            // back.
            if (configService.get("isAfterCheck", "N").Equals("Y"))
            {
                afterCb.Checked = true;
            }
            else
            {
                afterCb.Checked = false;
            }
            var currentScreen = Screen.PrimaryScreen;
            var currentWidth = currentScreen.WorkingArea.Width;
            var currentHeight = currentScreen.WorkingArea.Height;
            // The branch layout matches RingCallerForm_Load; the bottom right and any unrecognized
            // position value go to the last branch.
            if (ringWindowPosition == RING_POSITION_RIGHT_TOP)
            {
                // Unlike RingCallerForm, no offset is added for other pop-ups, so a RingForm
                // always sits right in its corner; RingCallerForms shown after it stack beside it.
                currentWidth = currentWidth - this.Width;
                this.Top = 10;
                this.Left = currentWidth - 10;
            }
            else if (ringWindowPosition == RING_POSITION_LEFT_TOP)
            {
                this.Top = 10;
                this.Left = 10;
            }
            else if (ringWindowPosition == RING_POSITION_LEFT_BOTTOM)
            {
                currentHeight = currentHeight - this.Height;
                this.Top = currentHeight - 10;
                this.Left = 10;
            }
            else
            {
                currentWidth = currentWidth - this.Width;
                currentHeight = currentHeight - this.Height;
                this.Top = currentHeight - 10;
                this.Left = currentWidth - 10;
            }
        }

        private void RingForm_MouseDown(object sender, MouseEventArgs e)
        {
            mousePoint = new Point(e.X, e.Y);
        }

        private void RingForm_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Moves the form by the cursor's distance from the anchor; the drag needs a
                // MouseDown first to set mousePoint.
                Location = new Point((this.Left - (mousePoint.X - e.X)),
                    this.Top - (mousePoint.Y - e.Y));
            }
        }

        /// <summary>
        /// Passes slot 1's number and the checkbox state; the other eleven handlers differ only in
        /// the slot number.
        /// </summary>
        private void return1Btn_Click(object sender, EventArgs e)
        {
            mainForm.telReturn(returnInfo["returnTel1"], afterCb.Checked);
        }

        private void return2Btn_Click(object sender, EventArgs e)
        {
            mainForm.telReturn(returnInfo["returnTel2"], afterCb.Checked);
        }

        private void return3Btn_Click(object sender, EventArgs e)
        {
            mainForm.telReturn(returnInfo["returnTel3"], afterCb.Checked);
        }

        private void return4Btn_Click(object sender, EventArgs e)
        {
            mainForm.telReturn(returnInfo["returnTel4"], afterCb.Checked);
        }

        private void return5Btn_Click(object sender, EventArgs e)
        {
            mainForm.telReturn(returnInfo["returnTel5"], afterCb.Checked);
        }

        private void return6Btn_Click(object sender, EventArgs e)
        {
            mainForm.telReturn(returnInfo["returnTel6"], afterCb.Checked);
        }

        private void return7Btn_Click(object sender, EventArgs e)
        {
            mainForm.telReturn(returnInfo["returnTel7"], afterCb.Checked);
        }

        private void return8Btn_Click(object sender, EventArgs e)
        {
            mainForm.telReturn(returnInfo["returnTel8"], afterCb.Checked);
        }

        private void return9Btn_Click(object sender, EventArgs e)
        {
            mainForm.telReturn(returnInfo["returnTel9"], afterCb.Checked);
        }

        private void return10Btn_Click(object sender, EventArgs e)
        {
            mainForm.telReturn(returnInfo["returnTel10"], afterCb.Checked);
        }

        private void return11Btn_Click(object sender, EventArgs e)
        {
            mainForm.telReturn(returnInfo["returnTel11"], afterCb.Checked);
        }

        private void return12Btn_Click(object sender, EventArgs e)
        {
            mainForm.telReturn(returnInfo["returnTel12"], afterCb.Checked);
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            // Closes every RingForm and RingCallerForm, not just this one. The forms are gathered
            // into a list first because closing a form removes it from Application.OpenForms,
            // which would break enumeration over that collection.
            var removeForm = new List<Form>();

            foreach (Form fm in Application.OpenForms)
            {
                if (fm.GetType() == typeof(RingForm) || fm.GetType() == typeof(RingCallerForm))
                {
                    removeForm.Add(fm);
                }
            }

            foreach(var fm in removeForm)
            {
                fm.Close();
            }
        }

        /// <summary>
        /// Call this instead of Show: the window is made topmost in place without activation,
        /// reading Handle creates it if needed, and Show then raises Load, which places it.
        /// </summary>
        public void showOnTop()
        {
            SetWindowPos(this.Handle, HWND.TOPMOST, 0, 0, 0, 0, SWP.NOSIZE | SWP.NOMOVE | SWP.NOACTIVATE);
            this.Show();
        }

        private void infoLabel_Click(object sender, EventArgs e)
        {
            // MessageBox.Show is modal, so the copy happens only after the user dismisses the
            // notice.
            MessageBox.Show("발신번호가 복사 되었습니다.");
            Clipboard.SetText(this.callerNumber);
        }

        /// <summary>
        /// Saves the state, so the next RingForm starts the same way and RingCallerForm's forward
        /// button uses the same choice.
        /// </summary>
        private void afterCb_CheckedChanged(object sender, EventArgs e)
        {
            if (afterCb.Checked)
            {
                configService.set("isAfterCheck", "Y");
            }
            else
            {
                configService.set("isAfterCheck", "N");
            }
        }

        private void afterCBLabel_Click(object sender, EventArgs e)
        {
            // Lets a click on the caption toggle the checkbox, as a click on the box itself would.
            if (afterCb.Checked)
            {
                this.afterCb.Checked = false;
            }
            else
            {
                this.afterCb.Checked = true;
            }
            afterCb_CheckedChanged(sender, e);
        }
    }
}
