namespace BreadDesktop.Forms
{
    partial class RingCallerForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RingCallerForm));
            this.returnBtn = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.Button();
            this.infoLabel = new System.Windows.Forms.Label();
            this.infoBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // returnBtn
            // 
            this.returnBtn.Location = new System.Drawing.Point(12, 73);
            this.returnBtn.Name = "returnBtn";
            this.returnBtn.Size = new System.Drawing.Size(117, 23);
            this.returnBtn.TabIndex = 0;
            this.returnBtn.Text = "홍길동 돌려주기";
            this.returnBtn.UseVisualStyleBackColor = true;
            this.returnBtn.Click += new System.EventHandler(this.returnBtn_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(226, 9);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(26, 23);
            this.closeBtn.TabIndex = 6;
            this.closeBtn.Text = "X";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // infoLabel
            // 
            this.infoLabel.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.infoLabel.ForeColor = System.Drawing.Color.MediumBlue;
            this.infoLabel.Location = new System.Drawing.Point(12, 9);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(208, 50);
            this.infoLabel.TabIndex = 7;
            this.infoLabel.Text = "개인 [23] 예시상점 테스트지점";
            this.infoLabel.Click += new System.EventHandler(this.infoLabel_Click);
            this.infoLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RingCallerForm_MouseDown);
            this.infoLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RingCallerForm_MouseMove);
            // 
            // infoBtn
            // 
            this.infoBtn.Location = new System.Drawing.Point(135, 73);
            this.infoBtn.Name = "infoBtn";
            this.infoBtn.Size = new System.Drawing.Size(113, 23);
            this.infoBtn.TabIndex = 8;
            this.infoBtn.Text = "정보";
            this.infoBtn.UseVisualStyleBackColor = true;
            this.infoBtn.Click += new System.EventHandler(this.infoBtn_Click);
            // 
            // RingCallerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(260, 106);
            this.Controls.Add(this.infoBtn);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.returnBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RingCallerForm";
            this.ShowInTaskbar = false;
            this.Text = "RingCallerForm";
            this.Load += new System.EventHandler(this.RingCallerForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RingCallerForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RingCallerForm_MouseMove);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button returnBtn;
        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Button infoBtn;
    }
}
