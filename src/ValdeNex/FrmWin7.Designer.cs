namespace ValdeNex
{
    partial class FrmWin7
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
            this.label1 = new System.Windows.Forms.Label();
            this.btn_registryfix = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_win732 = new System.Windows.Forms.Button();
            this.btn_win764 = new System.Windows.Forms.Button();
            this.lbl_art = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Benyamin", 9F);
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(609, 87);
            this.label1.TabIndex = 0;
            this.label1.Text = "اگر در زمان نصب دات نت فریم وورک خطایNET Framework 4.8 is Not Supported On This Operating System مشاهده کردید دکمه رفع خطای رجیستری  را کلیک کنید";
            // 
            // btn_registryfix
            // 
            this.btn_registryfix.BackColor = System.Drawing.Color.SteelBlue;
            this.btn_registryfix.FlatAppearance.BorderSize = 0;
            this.btn_registryfix.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_registryfix.Font = new System.Drawing.Font("Benyamin", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_registryfix.ForeColor = System.Drawing.Color.White;
            this.btn_registryfix.Location = new System.Drawing.Point(12, 36);
            this.btn_registryfix.Name = "btn_registryfix";
            this.btn_registryfix.Size = new System.Drawing.Size(202, 27);
            this.btn_registryfix.TabIndex = 77;
            this.btn_registryfix.Text = "رفع خطا رجیستری";
            this.btn_registryfix.UseVisualStyleBackColor = false;
            this.btn_registryfix.Click += new System.EventHandler(this.btn_registryfix_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Benyamin", 9F);
            this.label2.Location = new System.Drawing.Point(12, 96);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(605, 52);
            this.label2.TabIndex = 78;
            this.label2.Text = "اگر در زمان نصب دات نت فریم وورک خطای A certificate chain processed مشاهده کردید یکی از دکمه های زیر را با توجه به نسخه ویندوز خود کلیک کنید:\r\n";
            // 
            // btn_win732
            // 
            this.btn_win732.BackColor = System.Drawing.Color.SteelBlue;
            this.btn_win732.FlatAppearance.BorderSize = 0;
            this.btn_win732.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_win732.Font = new System.Drawing.Font("Benyamin", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_win732.ForeColor = System.Drawing.Color.White;
            this.btn_win732.Location = new System.Drawing.Point(12, 151);
            this.btn_win732.Name = "btn_win732";
            this.btn_win732.Size = new System.Drawing.Size(300, 27);
            this.btn_win732.TabIndex = 79;
            this.btn_win732.Text = "دنلود و نصب پکیج امنیتی برای ویندوز 7 نسخه 32 بیتی";
            this.btn_win732.UseVisualStyleBackColor = false;
            this.btn_win732.Click += new System.EventHandler(this.btn_win732_Click);
            // 
            // btn_win764
            // 
            this.btn_win764.BackColor = System.Drawing.Color.SteelBlue;
            this.btn_win764.FlatAppearance.BorderSize = 0;
            this.btn_win764.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_win764.Font = new System.Drawing.Font("Benyamin", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_win764.ForeColor = System.Drawing.Color.White;
            this.btn_win764.Location = new System.Drawing.Point(12, 184);
            this.btn_win764.Name = "btn_win764";
            this.btn_win764.Size = new System.Drawing.Size(300, 27);
            this.btn_win764.TabIndex = 80;
            this.btn_win764.Text = "دنلود و نصب پکیج امنیتی برای ویندوز 7 نسخه 64 بیتی";
            this.btn_win764.UseVisualStyleBackColor = false;
            this.btn_win764.Click += new System.EventHandler(this.btn_win764_Click);
            // 
            // lbl_art
            // 
            this.lbl_art.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_art.Font = new System.Drawing.Font("Benyamin", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_art.ForeColor = System.Drawing.Color.Red;
            this.lbl_art.Location = new System.Drawing.Point(318, 151);
            this.lbl_art.Name = "lbl_art";
            this.lbl_art.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl_art.Size = new System.Drawing.Size(258, 60);
            this.lbl_art.TabIndex = 81;
            this.lbl_art.Text = "ویندوز شما 64 بیتی می باشد";
            this.lbl_art.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmWin7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(622, 218);
            this.Controls.Add(this.lbl_art);
            this.Controls.Add(this.btn_win764);
            this.Controls.Add(this.btn_win732);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_registryfix);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmWin7";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ویندوز 7";
            this.Load += new System.EventHandler(this.FrmWin7_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_registryfix;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_win732;
        private System.Windows.Forms.Button btn_win764;
        private System.Windows.Forms.Label lbl_art;
    }
}
