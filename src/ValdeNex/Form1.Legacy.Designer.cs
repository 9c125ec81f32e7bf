using System.Drawing;
using System.Windows.Forms;

namespace ValdeNex
{
    partial class Form1
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btn_downloadframework = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_netframework = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_windowsversion = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_checknet = new System.Windows.Forms.Button();
            this.lbl_checkinternet = new System.Windows.Forms.Label();
            this.lbl_downloadstatus = new System.Windows.Forms.Label();
            this.pBarFileProgress = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_installer = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_downloadframework
            // 
            this.btn_downloadframework.FlatAppearance.BorderSize = 0;
            this.btn_downloadframework.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_downloadframework.Location = new System.Drawing.Point(4, 104);
            this.btn_downloadframework.Name = "btn_downloadframework";
            this.btn_downloadframework.Size = new System.Drawing.Size(94, 29);
            this.btn_downloadframework.TabIndex = 71;
            this.btn_downloadframework.Text = "دانلود و نصب";
            this.btn_downloadframework.UseVisualStyleBackColor = true;
            this.btn_downloadframework.Click += new System.EventHandler(this.btn_downloadframework_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(432, 107);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 29);
            this.label7.TabIndex = 70;
            this.label7.Text = "بررسی نسخه دات نت";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_netframework
            // 
            this.lbl_netframework.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_netframework.Location = new System.Drawing.Point(104, 106);
            this.lbl_netframework.Name = "lbl_netframework";
            this.lbl_netframework.Size = new System.Drawing.Size(322, 29);
            this.lbl_netframework.TabIndex = 68;
            this.lbl_netframework.Text = "بررسی نسخه دات نت 6";
            this.lbl_netframework.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(429, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(113, 29);
            this.label5.TabIndex = 67;
            this.label5.Text = "بررسی نسخه ویندوز";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_windowsversion
            // 
            this.lbl_windowsversion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_windowsversion.Location = new System.Drawing.Point(104, 71);
            this.lbl_windowsversion.Name = "lbl_windowsversion";
            this.lbl_windowsversion.Size = new System.Drawing.Size(322, 29);
            this.lbl_windowsversion.TabIndex = 65;
            this.lbl_windowsversion.Text = "بررسی نسخه ویندوز";
            this.lbl_windowsversion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(1073, 588);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 27);
            this.label4.TabIndex = 64;
            this.label4.Text = "تست اتصال به اینترنت";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_checknet
            // 
            this.btn_checknet.BackColor = System.Drawing.Color.SteelBlue;
            this.btn_checknet.FlatAppearance.BorderSize = 0;
            this.btn_checknet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_checknet.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_checknet.ForeColor = System.Drawing.Color.White;
            this.btn_checknet.Location = new System.Drawing.Point(650, 585);
            this.btn_checknet.Name = "btn_checknet";
            this.btn_checknet.Size = new System.Drawing.Size(89, 29);
            this.btn_checknet.TabIndex = 63;
            this.btn_checknet.Text = "بررسی";
            this.btn_checknet.UseVisualStyleBackColor = false;
            this.btn_checknet.Click += new System.EventHandler(this.btn_checknet_Click);
            // 
            // lbl_checkinternet
            // 
            this.lbl_checkinternet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_checkinternet.Location = new System.Drawing.Point(745, 586);
            this.lbl_checkinternet.Name = "lbl_checkinternet";
            this.lbl_checkinternet.Size = new System.Drawing.Size(322, 29);
            this.lbl_checkinternet.TabIndex = 62;
            this.lbl_checkinternet.Text = "تست اتصال به اینترنت";
            this.lbl_checkinternet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_downloadstatus
            // 
            this.lbl_downloadstatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_downloadstatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_downloadstatus.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lbl_downloadstatus.ForeColor = System.Drawing.Color.Red;
            this.lbl_downloadstatus.Location = new System.Drawing.Point(0, 0);
            this.lbl_downloadstatus.Name = "lbl_downloadstatus";
            this.lbl_downloadstatus.Size = new System.Drawing.Size(323, 30);
            this.lbl_downloadstatus.TabIndex = 73;
            this.lbl_downloadstatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pBarFileProgress
            // 
            this.pBarFileProgress.Dock = System.Windows.Forms.DockStyle.Right;
            this.pBarFileProgress.Location = new System.Drawing.Point(323, 0);
            this.pBarFileProgress.Name = "pBarFileProgress";
            this.pBarFileProgress.Size = new System.Drawing.Size(217, 30);
            this.pBarFileProgress.TabIndex = 72;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pBarFileProgress);
            this.panel1.Controls.Add(this.lbl_downloadstatus);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 174);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(540, 30);
            this.panel1.TabIndex = 74;
            // 
            // btn_installer
            // 
            this.btn_installer.FlatAppearance.BorderSize = 0;
            this.btn_installer.Font = new System.Drawing.Font("Benyamin", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btn_installer.Location = new System.Drawing.Point(103, 138);
            this.btn_installer.Name = "btn_installer";
            this.btn_installer.Size = new System.Drawing.Size(323, 33);
            this.btn_installer.TabIndex = 76;
            this.btn_installer.Text = "بررسی و شروع عملیات نصب";
            this.btn_installer.UseVisualStyleBackColor = true;
            this.btn_installer.Click += new System.EventHandler(this.btn_installer_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Benyamin", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new System.Drawing.Point(104, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(322, 47);
            this.label1.TabIndex = 89;
            this.label1.Text = "سامانه نمونه - همراه همیشگی شما";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(7, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(88, 90);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 91;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(453, 2);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(84, 19);
            this.linkLabel1.TabIndex = 92;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "سامانه نمونه";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // linkLabel2
            // 
            this.linkLabel2.Location = new System.Drawing.Point(464, 42);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(73, 19);
            this.linkLabel2.TabIndex = 93;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "گفتگوی آنلاین";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // linkLabel3
            // 
            this.linkLabel3.Location = new System.Drawing.Point(467, 22);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(70, 19);
            this.linkLabel3.TabIndex = 94;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "راهنمای نصب";
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(540, 204);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.linkLabel3);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_installer);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_downloadframework);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbl_netframework);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbl_windowsversion);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btn_checknet);
            this.Controls.Add(this.lbl_checkinternet);
            this.Font = new System.Drawing.Font("Benyamin", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "بررسی و نصب سامانه نمونه";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Button btn_downloadframework;
        private Label label7;
        private Label lbl_netframework;
        private Label label5;
        private Label lbl_windowsversion;
        private Label label4;
        private Button btn_checknet;
        private Label lbl_checkinternet;
    
        private Label lbl_downloadstatus;
        private ProgressBar pBarFileProgress;
        private Panel panel1;
        private Button btn_installer;
        private Label label1;
        private PictureBox pictureBox2;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel3;
    }
}
