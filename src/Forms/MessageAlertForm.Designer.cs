namespace BreadDesktop.Forms
{
    partial class MessageAlertForm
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
            this.messageLb = new System.Windows.Forms.Label();
            this.closeTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // messageLb
            // 
            this.messageLb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageLb.Name = "messageLb";
            this.messageLb.Padding = new System.Windows.Forms.Padding(10);
            this.messageLb.TabIndex = 0;
            this.messageLb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // closeTimer
            // 
            this.closeTimer.Tick += new System.EventHandler(this.closeTimer_Tick);
            // 
            // MessageAlertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(300, 80);
            this.Controls.Add(this.messageLb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MessageAlertForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "알림";
            this.Load += new System.EventHandler(this.MessageAlertForm_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label messageLb;
        private System.Windows.Forms.Timer closeTimer;
    }
}
