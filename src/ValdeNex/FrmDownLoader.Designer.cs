namespace ValdeNex
{
    partial class FrmDownLoader
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pBarFileProgress = new System.Windows.Forms.ProgressBar();
            this.lbl_downloadstatus = new System.Windows.Forms.Label();
            this.btn_openfolder = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pBarFileProgress);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(556, 89);
            this.panel1.TabIndex = 75;
            // 
            // pBarFileProgress
            // 
            this.pBarFileProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBarFileProgress.Location = new System.Drawing.Point(0, 0);
            this.pBarFileProgress.Name = "pBarFileProgress";
            this.pBarFileProgress.Size = new System.Drawing.Size(556, 89);
            this.pBarFileProgress.TabIndex = 72;
            // 
            // lbl_downloadstatus
            // 
            this.lbl_downloadstatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_downloadstatus.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lbl_downloadstatus.ForeColor = System.Drawing.Color.Red;
            this.lbl_downloadstatus.Location = new System.Drawing.Point(0, 0);
            this.lbl_downloadstatus.Name = "lbl_downloadstatus";
            this.lbl_downloadstatus.Size = new System.Drawing.Size(510, 40);
            this.lbl_downloadstatus.TabIndex = 73;
            this.lbl_downloadstatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_openfolder
            // 
            this.btn_openfolder.BackColor = System.Drawing.Color.SteelBlue;
            this.btn_openfolder.FlatAppearance.BorderSize = 0;
            this.btn_openfolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_openfolder.Font = new System.Drawing.Font("Benyamin", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_openfolder.ForeColor = System.Drawing.Color.White;
            this.btn_openfolder.Location = new System.Drawing.Point(509, 0);
            this.btn_openfolder.Name = "btn_openfolder";
            this.btn_openfolder.Size = new System.Drawing.Size(47, 40);
            this.btn_openfolder.TabIndex = 78;
            this.btn_openfolder.Text = "...";
            this.btn_openfolder.UseVisualStyleBackColor = false;
            this.btn_openfolder.Click += new System.EventHandler(this.btn_openfolder_Click);
            // 
            // FrmDownLoader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 130);
            this.Controls.Add(this.btn_openfolder);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbl_downloadstatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.Name = "FrmDownLoader";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "دانلود فایل از سرور";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmDownLoader_FormClosed);
            this.Load += new System.EventHandler(this.FrmDownLoader_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ProgressBar pBarFileProgress;
        private System.Windows.Forms.Label lbl_downloadstatus;
        private System.Windows.Forms.Button btn_openfolder;
    }
}
