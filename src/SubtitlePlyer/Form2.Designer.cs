namespace SubtitlePlyer
{
    partial class Form2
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtVideoFile = new System.Windows.Forms.TextBox();
            this.cmdVideoFile = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSubTitleFile = new System.Windows.Forms.TextBox();
            this.cmdSubTitleFile = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "ビデオファイル";
            // 
            // txtVideoFile
            // 
            this.txtVideoFile.Location = new System.Drawing.Point(12, 45);
            this.txtVideoFile.Name = "txtVideoFile";
            this.txtVideoFile.Size = new System.Drawing.Size(600, 31);
            this.txtVideoFile.TabIndex = 1;
            // 
            // cmdVideoFile
            // 
            this.cmdVideoFile.Location = new System.Drawing.Point(618, 40);
            this.cmdVideoFile.Name = "cmdVideoFile";
            this.cmdVideoFile.Size = new System.Drawing.Size(60, 40);
            this.cmdVideoFile.TabIndex = 2;
            this.cmdVideoFile.Text = "...";
            this.cmdVideoFile.UseVisualStyleBackColor = true;
            this.cmdVideoFile.Click += new System.EventHandler(this.cmdVideoFile_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 95);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "字幕ファイル";
            // 
            // txtSubTitleFile
            // 
            this.txtSubTitleFile.Location = new System.Drawing.Point(12, 125);
            this.txtSubTitleFile.Name = "txtSubTitleFile";
            this.txtSubTitleFile.Size = new System.Drawing.Size(600, 31);
            this.txtSubTitleFile.TabIndex = 4;
            // 
            // cmdSubTitleFile
            // 
            this.cmdSubTitleFile.Location = new System.Drawing.Point(618, 120);
            this.cmdSubTitleFile.Name = "cmdSubTitleFile";
            this.cmdSubTitleFile.Size = new System.Drawing.Size(60, 40);
            this.cmdSubTitleFile.TabIndex = 5;
            this.cmdSubTitleFile.Text = "...";
            this.cmdSubTitleFile.UseVisualStyleBackColor = true;
            this.cmdSubTitleFile.Click += new System.EventHandler(this.cmdSubTitleFile_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(472, 180);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(100, 40);
            this.cmdOK.TabIndex = 6;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(578, 180);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(100, 40);
            this.cmdCancel.TabIndex = 7;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 28F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 232);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdSubTitleFile);
            this.Controls.Add(this.txtSubTitleFile);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmdVideoFile);
            this.Controls.Add(this.txtVideoFile);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.Text = "Select";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtVideoFile;
        private System.Windows.Forms.Button cmdVideoFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSubTitleFile;
        private System.Windows.Forms.Button cmdSubTitleFile;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
    }
}
