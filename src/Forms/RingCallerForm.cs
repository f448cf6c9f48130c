/*
 * Shows a small borderless pop-up for a call whose caller record (a TelCaller) is known. It sits
 * in a corner of the primary screen and is stacked beside any other ring pop-ups already open. The
 * constructor fills in the label, the button captions and the enabled states from the TelCaller
 * and its Tel record. Load positions the window, and showOnTop makes it topmost without taking
 * focus. The buttons hand work to the open MainForm, which forwards the call to the staff
 * extension or shows the caller's info page.
 */
using BreadDesktop.Data.Base;
using BreadDesktop.Data.Tel;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BreadDesktop.Forms
{
    public partial class RingCallerForm : Form
    {
        /// <summary>
        /// Drag anchor captured on MouseDown, in client coordinates of the pressed control, and
        /// used by MouseMove.
        /// </summary>
        private Point mousePoint;
        private MainForm mainForm;
        /// <summary>
        /// One of the RING_CALLER_POSITION_* values, read only in Load to pick the screen corner.
        /// </summary>
        private int ringWindowPosition;
        private ConfigService configService;
        private TelService telService;
        /// <summary>
        /// Source of the label text, the button captions and enabled states, the extension used by
        /// returnBtn_Click, and the site number and URL used by infoBtn_Click.
        /// </summary>
        private TelCaller telCaller;

        public const int RING_CALLER_POSITION_RIGHT_TOP = 1;
        public const int RING_CALLER_POSITION_RIGHT_BOTTOM = 2;
        public const int RING_CALLER_POSITION_LEFT_TOP = 3;
        public const int RING_CALLER_POSITION_LEFT_BOTTOM = 4;

        /// <summary>
        /// Returning true lets Show display the pop-up without activating it, so focus stays in the
        /// window the user is working in.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Win32 call that showOnTop uses to change the window's z-order.
        /// </summary>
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
        /// Win32 hWndInsertAfter values for SetWindowPos; showOnTop passes TOPMOST.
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
        /// Win32 SetWindowPos flags, combined with bitwise OR; DRAWFRAME and FRAMECHANGED are two
        /// names for the same bit, as are NOOWNERZORDER and NOREPOSITION.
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
        /// Pop-up for a call whose caller is known. A MainForm must already be open; otherwise mainForm
        /// stays null and the forward and info buttons have nothing to call.
        /// </summary>
        public RingCallerForm(int ringWindowPosition, TelCaller telCaller)
        {
            InitializeComponent();
            configService = new ConfigService();
            telService = new TelService();
            this.telCaller = telCaller;

            // Takes the first open MainForm found and stops looking.
            foreach (var fm in Application.OpenForms)
            {
                if (fm.GetType().Equals(typeof(MainForm)))
                {
                    mainForm = (MainForm)fm;
                    break;
                }
            }
            this.ringWindowPosition = ringWindowPosition;

            Tel tel = telService.find(telCaller.TelKey);
            // The label is MediumBlue only when the call's division is "발신"; every other division
            // gets black text.
            if (tel.Division.Equals("발신"))
            {
                infoLabel.ForeColor = Color.MediumBlue;
            }
            else
            {
                infoLabel.ForeColor = Color.Black;
            }
            infoLabel.Text = telCaller.CallerName;
            // The staff name appears in the caption whenever it is non-blank, even if there is no
            // extension; the next check may still disable the button.
            if(telCaller.StaffName != null && !telCaller.StaffName.Trim().Equals(""))
            {
                returnBtn.Text = telCaller.StaffName + " 돌려주기";
            }
            else
            {
                returnBtn.Text = "돌려주기";
            }
            
            // Forwarding needs both values: with StaffName set and StaffExtension blank, the
            // button shows the name but stays disabled, so returnBtn_Click never runs with a blank
            // extension.
            if(telCaller.StaffName != null && !telCaller.StaffName.Trim().Equals("") && telCaller.StaffExtension != null && !telCaller.StaffExtension.Trim().Equals(""))
            {
                returnBtn.Enabled = true;
            }
            else
            {
                returnBtn.Enabled = false;
            }
            // infoBtn is enabled only when there is a non-blank Url to open.
            if(telCaller.Url != null && !telCaller.Url.Trim().Equals(""))
            {
                infoBtn.Enabled = true;
            }
            else
            {
                infoBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Runs when the form is first shown. Only the working area's width and height are used, so
        /// all coordinates are measured from the screen's top-left corner.
        /// </summary>
        private void RingCallerForm_Load(object sender, EventArgs e)
        {
            var currentScreen = Screen.PrimaryScreen;
            var currentWidth = currentScreen.WorkingArea.Width;
            var currentHeight = currentScreen.WorkingArea.Height;

            int ringCallerOffset = 0;

            // Each other open RingCallerForm or RingForm pushes this one further along by its
            // height plus a 10-pixel gap, so the pop-ups stack instead of overlapping. Example:
            // with one other pop-up 106 high already open, the offset is 116, and at the right top
            // this form's Top becomes 126.
            foreach (Form fm in Application.OpenForms)
            {
                if (!fm.Equals(this))
                {
                    if (fm.GetType() == typeof(RingCallerForm) || fm.GetType() == typeof(RingForm))
                    {
                        ringCallerOffset += fm.Height + 10;
                    }
                }
            }

            if (ringWindowPosition == RING_CALLER_POSITION_RIGHT_TOP)
            {
                currentWidth = currentWidth - this.Width;
                this.Top = 10 + ringCallerOffset;
                this.Left = currentWidth - 10;
            }
            else if (ringWindowPosition == RING_CALLER_POSITION_LEFT_TOP)
            {
                this.Top = 10 + ringCallerOffset;
                this.Left = 10;
            }
            else if (ringWindowPosition == RING_CALLER_POSITION_LEFT_BOTTOM)
            {
                currentHeight = currentHeight - this.Height;
                // The bottom positions subtract the offset, so the stack grows upward from the
                // bottom edge.
                this.Top = currentHeight - 10 - ringCallerOffset;
                this.Left = 10;
            }
            else
            {
                // The bottom right and any other position value land here, stacking upward.
                currentWidth = currentWidth - this.Width;
                // Example: with a working height of 1040, this form 106 high and an offset of 116,
                // Top = 1040 - 106 - 116 - 10 = 808.
                currentHeight = currentHeight - this.Height - ringCallerOffset;
                this.Top = currentHeight - 10;
                this.Left = currentWidth - 10;
            }
        }

        /// <summary>
        /// Wired to both the form and infoLabel, so a drag can start on either one.
        /// </summary>
        private void RingCallerForm_MouseDown(object sender, MouseEventArgs e)
        {
            mousePoint = new Point(e.X, e.Y);
        }

        private void RingCallerForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves the form by the cursor's distance from the anchor: pressing at (50, 20) and
            // moving to (60, 25) shifts the form 10 right and 5 down. Because the form moves with
            // the cursor, the next event is measured against the same anchor again.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                Location = new Point((this.Left - (mousePoint.X - e.X)),
                    this.Top - (mousePoint.Y - e.Y));
            }
        }

        private void returnBtn_Click(object sender, EventArgs e)
        {
            bool returnAfterCheck = false;
            // An unset setting is treated as "Y", so returnAfterCheck is then true. RingForm's
            // checkbox writes this same key.
            if (configService.get("isAfterCheck", "Y").Equals("Y"))
            {
                returnAfterCheck = true;
            }
            mainForm.telReturn(this.telCaller.StaffExtension, returnAfterCheck);
        }

        /// <summary>
        /// Brings MainForm back into view by showing it, restoring it if minimized and activating
        /// it, before asking it to open the info for SiteNumber and Url.
        /// </summary>
        private void infoBtn_Click(object sender, EventArgs e)
        {
            mainForm.Visible = true;

            if (mainForm.WindowState == FormWindowState.Minimized)
            {
                mainForm.WindowState = FormWindowState.Normal;
            }

            mainForm.Activate();

            mainForm.telInfoUrl(telCaller.SiteNumber, telCaller.Url);
        }

        /// <summary>
        /// Closes only this pop-up; the other stacked pop-ups keep their places, since Load
        /// positions a form only when it is first shown.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clicking the caller name does the same as infoBtn, and this path runs even when infoBtn
        /// is disabled.
        /// </summary>
        private void infoLabel_Click(object sender, EventArgs e)
        {
            infoBtn_Click(sender, e);
        }

        /// <summary>
        /// Call this instead of Show. SetWindowPos marks the window topmost while leaving its
        /// position, size and activation alone, because the zero coordinates are ignored under
        /// NOMOVE and NOSIZE. Reading Handle creates the window if needed. Show then raises Load,
        /// which places the form.
        /// </summary>
        public void showOnTop()
        {
            SetWindowPos(this.Handle, HWND.TOPMOST, 0, 0, 0, 0, SWP.NOSIZE | SWP.NOMOVE | SWP.NOACTIVATE);
            this.Show();
        }
    }
}
