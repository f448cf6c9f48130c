namespace BreadDesktop.Forms
{
    partial class RingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RingForm));
            this.return1Btn = new System.Windows.Forms.Button();
            this.return2Btn = new System.Windows.Forms.Button();
            this.return3Btn = new System.Windows.Forms.Button();
            this.return4Btn = new System.Windows.Forms.Button();
            this.return5Btn = new System.Windows.Forms.Button();
            this.return6Btn = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.Button();
            this.infoLabel = new System.Windows.Forms.Label();
            this.return7Btn = new System.Windows.Forms.Button();
            this.return8Btn = new System.Windows.Forms.Button();
            this.return9Btn = new System.Windows.Forms.Button();
            this.return10Btn = new System.Windows.Forms.Button();
            this.return11Btn = new System.Windows.Forms.Button();
            this.return12Btn = new System.Windows.Forms.Button();
            this.afterCb = new System.Windows.Forms.CheckBox();
            this.afterCBLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // return1Btn
            // 
            this.return1Btn.Location = new System.Drawing.Point(12, 73);
            this.return1Btn.Name = "return1Btn";
            this.return1Btn.Size = new System.Drawing.Size(75, 23);
            this.return1Btn.TabIndex = 0;
            this.return1Btn.Text = "button1";
            this.return1Btn.UseVisualStyleBackColor = true;
            this.return1Btn.Click += new System.EventHandler(this.return1Btn_Click);
            // 
            // return2Btn
            // 
            this.return2Btn.Location = new System.Drawing.Point(93, 73);
            this.return2Btn.Name = "return2Btn";
            this.return2Btn.Size = new System.Drawing.Size(75, 23);
            this.return2Btn.TabIndex = 1;
            this.return2Btn.Text = "button2";
            this.return2Btn.UseVisualStyleBackColor = true;
            this.return2Btn.Click += new System.EventHandler(this.return2Btn_Click);
            // 
            // return3Btn
            // 
            this.return3Btn.Location = new System.Drawing.Point(174, 73);
            this.return3Btn.Name = "return3Btn";
            this.return3Btn.Size = new System.Drawing.Size(75, 23);
            this.return3Btn.TabIndex = 2;
            this.return3Btn.Text = "button3";
            this.return3Btn.UseVisualStyleBackColor = true;
            this.return3Btn.Click += new System.EventHandler(this.return3Btn_Click);
            // 
            // return4Btn
            // 
            this.return4Btn.Location = new System.Drawing.Point(12, 102);
            this.return4Btn.Name = "return4Btn";
            this.return4Btn.Size = new System.Drawing.Size(75, 23);
            this.return4Btn.TabIndex = 3;
            this.return4Btn.Text = "button4";
            this.return4Btn.UseVisualStyleBackColor = true;
            this.return4Btn.Click += new System.EventHandler(this.return4Btn_Click);
            // 
            // return5Btn
            // 
            this.return5Btn.Location = new System.Drawing.Point(93, 102);
            this.return5Btn.Name = "return5Btn";
            this.return5Btn.Size = new System.Drawing.Size(75, 23);
            this.return5Btn.TabIndex = 4;
            this.return5Btn.Text = "button5";
            this.return5Btn.UseVisualStyleBackColor = true;
            this.return5Btn.Click += new System.EventHandler(this.return5Btn_Click);
            // 
            // return6Btn
            // 
            this.return6Btn.Location = new System.Drawing.Point(174, 102);
            this.return6Btn.Name = "return6Btn";
            this.return6Btn.Size = new System.Drawing.Size(75, 23);
            this.return6Btn.TabIndex = 5;
            this.return6Btn.Text = "button6";
            this.return6Btn.UseVisualStyleBackColor = true;
            this.return6Btn.Click += new System.EventHandler(this.return6Btn_Click);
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
            this.infoLabel.AutoSize = true;
            this.infoLabel.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.infoLabel.ForeColor = System.Drawing.Color.MediumBlue;
            this.infoLabel.Location = new System.Drawing.Point(12, 9);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(156, 50);
            this.infoLabel.TabIndex = 7;
            this.infoLabel.Text = "070-1234-1234\r\n발신 12-23 14:55\r\n";
            this.infoLabel.Click += new System.EventHandler(this.infoLabel_Click);
            this.infoLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RingForm_MouseDown);
            this.infoLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RingForm_MouseMove);
            // 
            // return7Btn
            // 
            this.return7Btn.Location = new System.Drawing.Point(12, 131);
            this.return7Btn.Name = "return7Btn";
            this.return7Btn.Size = new System.Drawing.Size(75, 23);
            this.return7Btn.TabIndex = 8;
            this.return7Btn.Text = "button7";
            this.return7Btn.UseVisualStyleBackColor = true;
            this.return7Btn.Click += new System.EventHandler(this.return7Btn_Click);
            // 
            // return8Btn
            // 
            this.return8Btn.Location = new System.Drawing.Point(93, 131);
            this.return8Btn.Name = "return8Btn";
            this.return8Btn.Size = new System.Drawing.Size(75, 23);
            this.return8Btn.TabIndex = 9;
            this.return8Btn.Text = "button8";
            this.return8Btn.UseVisualStyleBackColor = true;
            this.return8Btn.Click += new System.EventHandler(this.return8Btn_Click);
            // 
            // return9Btn
            // 
            this.return9Btn.Location = new System.Drawing.Point(173, 131);
            this.return9Btn.Name = "return9Btn";
            this.return9Btn.Size = new System.Drawing.Size(75, 23);
            this.return9Btn.TabIndex = 10;
            this.return9Btn.Text = "button9";
            this.return9Btn.UseVisualStyleBackColor = true;
            this.return9Btn.Click += new System.EventHandler(this.return9Btn_Click);
            // 
            // return10Btn
            // 
            this.return10Btn.Location = new System.Drawing.Point(12, 160);
            this.return10Btn.Name = "return10Btn";
            this.return10Btn.Size = new System.Drawing.Size(75, 23);
            this.return10Btn.TabIndex = 11;
            this.return10Btn.Text = "button10";
            this.return10Btn.UseVisualStyleBackColor = true;
            this.return10Btn.Click += new System.EventHandler(this.return10Btn_Click);
            // 
            // return11Btn
            // 
            this.return11Btn.Location = new System.Drawing.Point(93, 160);
            this.return11Btn.Name = "return11Btn";
            this.return11Btn.Size = new System.Drawing.Size(75, 23);
            this.return11Btn.TabIndex = 12;
            this.return11Btn.Text = "button11";
            this.return11Btn.UseVisualStyleBackColor = true;
            this.return11Btn.Click += new System.EventHandler(this.return11Btn_Click);
            // 
            // return12Btn
            // 
            this.return12Btn.Location = new System.Drawing.Point(173, 160);
            this.return12Btn.Name = "return12Btn";
            this.return12Btn.Size = new System.Drawing.Size(75, 23);
            this.return12Btn.TabIndex = 13;
            this.return12Btn.Text = "button12";
            this.return12Btn.UseVisualStyleBackColor = true;
            this.return12Btn.Click += new System.EventHandler(this.return12Btn_Click);
            // 
            // afterCb
            // 
            this.afterCb.AutoSize = true;
            this.afterCb.Location = new System.Drawing.Point(186, 48);
            this.afterCb.Name = "afterCb";
            this.afterCb.Size = new System.Drawing.Size(15, 14);
            this.afterCb.TabIndex = 14;
            this.afterCb.UseVisualStyleBackColor = true;
            this.afterCb.CheckedChanged += new System.EventHandler(this.afterCb_CheckedChanged);
            // 
            // afterCBLabel
            // 
            this.afterCBLabel.AutoSize = true;
            this.afterCBLabel.Location = new System.Drawing.Point(205, 43);
            this.afterCBLabel.Name = "afterCBLabel";
            this.afterCBLabel.Size = new System.Drawing.Size(53, 24);
            this.afterCBLabel.TabIndex = 15;
            this.afterCBLabel.Text = "통화 후\r\n돌려주기";
            this.afterCBLabel.Click += new System.EventHandler(this.afterCBLabel_Click);
            // 
            // RingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(260, 190);
            this.Controls.Add(this.afterCBLabel);
            this.Controls.Add(this.afterCb);
            this.Controls.Add(this.return12Btn);
            this.Controls.Add(this.return11Btn);
            this.Controls.Add(this.return10Btn);
            this.Controls.Add(this.return9Btn);
            this.Controls.Add(this.return8Btn);
            this.Controls.Add(this.return7Btn);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.return6Btn);
            this.Controls.Add(this.return5Btn);
            this.Controls.Add(this.return4Btn);
            this.Controls.Add(this.return3Btn);
            this.Controls.Add(this.return2Btn);
            this.Controls.Add(this.return1Btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RingForm";
            this.ShowInTaskbar = false;
            this.Text = "RingForm";
            this.Load += new System.EventHandler(this.RingForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RingForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RingForm_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button return1Btn;
        private System.Windows.Forms.Button return2Btn;
        private System.Windows.Forms.Button return3Btn;
        private System.Windows.Forms.Button return4Btn;
        private System.Windows.Forms.Button return5Btn;
        private System.Windows.Forms.Button return6Btn;
        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Button return7Btn;
        private System.Windows.Forms.Button return8Btn;
        private System.Windows.Forms.Button return9Btn;
        private System.Windows.Forms.Button return10Btn;
        private System.Windows.Forms.Button return11Btn;
        private System.Windows.Forms.Button return12Btn;
        private System.Windows.Forms.CheckBox afterCb;
        private System.Windows.Forms.Label afterCBLabel;
    }
}
