namespace BooksReader
{
    partial class ForgetPassword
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForgetPassword));
            this.btnLogin = new System.Windows.Forms.Button();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lnkbtnForgotPassword = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.errLogin = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblInvalidLogin = new System.Windows.Forms.Label();
            this.lblEnterEmail = new System.Windows.Forms.Label();
            this.lblEnterPassword = new System.Windows.Forms.Label();
            this.pbLogin = new System.Windows.Forms.ProgressBar();
            this.tmrCheckOnlineStatus = new System.Windows.Forms.Timer(this.components);
            this.pnlOnlineStatus = new System.Windows.Forms.Panel();
            this.lblConnected = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errLogin)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(84)))), ((int)(((byte)(103)))));
            this.btnLogin.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogin.ForeColor = System.Drawing.Color.White;
            this.btnLogin.Location = new System.Drawing.Point(169, 207);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(172, 29);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Text = "أرسل كلمة مرور جديدة";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserName.Location = new System.Drawing.Point(92, 169);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(101, 18);
            this.lblUserName.TabIndex = 1;
            this.lblUserName.Text = " البريد الالكتروني :";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(199, 170);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(141, 20);
            this.txtUserName.TabIndex = 0;
            // 
            // lnkbtnForgotPassword
            // 
            this.lnkbtnForgotPassword.AutoSize = true;
            this.lnkbtnForgotPassword.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkbtnForgotPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lnkbtnForgotPassword.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lnkbtnForgotPassword.Location = new System.Drawing.Point(175, 259);
            this.lnkbtnForgotPassword.Name = "lnkbtnForgotPassword";
            this.lnkbtnForgotPassword.Size = new System.Drawing.Size(134, 18);
            this.lnkbtnForgotPassword.TabIndex = 3;
            this.lnkbtnForgotPassword.TabStop = true;
            this.lnkbtnForgotPassword.Text = "عودة الى الشاشة الرئيسة";
            this.lnkbtnForgotPassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkbtnForgotPassword_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(218)))), ((int)(((byte)(225)))));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Image = global::EBooksReader.Properties.Resources.logo;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Padding = new System.Windows.Forms.Padding(5);
            this.pictureBox1.Size = new System.Drawing.Size(472, 99);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // errLogin
            // 
            this.errLogin.ContainerControl = this;
            // 
            // lblInvalidLogin
            // 
            this.lblInvalidLogin.AutoSize = true;
            this.lblInvalidLogin.ForeColor = System.Drawing.Color.Red;
            this.lblInvalidLogin.Location = new System.Drawing.Point(134, 302);
            this.lblInvalidLogin.Name = "lblInvalidLogin";
            this.lblInvalidLogin.Size = new System.Drawing.Size(0, 14);
            this.lblInvalidLogin.TabIndex = 5;
            // 
            // lblEnterEmail
            // 
            this.lblEnterEmail.AutoSize = true;
            this.lblEnterEmail.ForeColor = System.Drawing.Color.Red;
            this.lblEnterEmail.Location = new System.Drawing.Point(341, 173);
            this.lblEnterEmail.Name = "lblEnterEmail";
            this.lblEnterEmail.Size = new System.Drawing.Size(0, 14);
            this.lblEnterEmail.TabIndex = 6;
            // 
            // lblEnterPassword
            // 
            this.lblEnterPassword.AutoSize = true;
            this.lblEnterPassword.ForeColor = System.Drawing.Color.Red;
            this.lblEnterPassword.Location = new System.Drawing.Point(341, 202);
            this.lblEnterPassword.Name = "lblEnterPassword";
            this.lblEnterPassword.Size = new System.Drawing.Size(0, 14);
            this.lblEnterPassword.TabIndex = 7;
            // 
            // pbLogin
            // 
            this.pbLogin.Location = new System.Drawing.Point(0, 365);
            this.pbLogin.Minimum = 20;
            this.pbLogin.Name = "pbLogin";
            this.pbLogin.Size = new System.Drawing.Size(470, 11);
            this.pbLogin.TabIndex = 8;
            this.pbLogin.Value = 20;
            this.pbLogin.Visible = false;
            // 
            // tmrCheckOnlineStatus
            // 
            this.tmrCheckOnlineStatus.Tick += new System.EventHandler(this.tmrCheckOnlineStatus_Tick);
            // 
            // pnlOnlineStatus
            // 
            this.pnlOnlineStatus.Location = new System.Drawing.Point(3, 345);
            this.pnlOnlineStatus.Name = "pnlOnlineStatus";
            this.pnlOnlineStatus.Size = new System.Drawing.Size(14, 15);
            this.pnlOnlineStatus.TabIndex = 9;
            // 
            // lblConnected
            // 
            this.lblConnected.AutoSize = true;
            this.lblConnected.Location = new System.Drawing.Point(21, 346);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(0, 14);
            this.lblConnected.TabIndex = 10;
            // 
            // ForgetPassword
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(472, 377);
            this.Controls.Add(this.lblConnected);
            this.Controls.Add(this.pnlOnlineStatus);
            this.Controls.Add(this.pbLogin);
            this.Controls.Add(this.lblEnterPassword);
            this.Controls.Add(this.lblEnterEmail);
            this.Controls.Add(this.lblInvalidLogin);
            this.Controls.Add(this.lnkbtnForgotPassword);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.btnLogin);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ForgetPassword";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "قارىء الكتب الإلكترونية";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ForgetPassword_FormClosed);
            this.Load += new System.EventHandler(this.ForgetPassword_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errLogin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel lnkbtnForgotPassword;
        private System.Windows.Forms.ErrorProvider errLogin;
        private System.Windows.Forms.Label lblInvalidLogin;
        private System.Windows.Forms.Label lblEnterPassword;
        private System.Windows.Forms.Label lblEnterEmail;
        private System.Windows.Forms.ProgressBar pbLogin;
        private System.Windows.Forms.Timer tmrCheckOnlineStatus;
        private System.Windows.Forms.Panel pnlOnlineStatus;
        private System.Windows.Forms.Label lblConnected;
    }
}
