namespace PribeLix
{
    partial class XYTLoginPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XYTLoginPage));
            this.YT_LOGIN_EDIT_EMAIL = new System.Windows.Forms.TextBox();
            this.YT_LOGIN_EDIT_PW = new System.Windows.Forms.TextBox();
            this.YT_LOGIN_STATIC_TITLE = new System.Windows.Forms.Label();
            this.YT_LOGIN_STATIC_EMAIL = new System.Windows.Forms.Label();
            this.YT_LOGIN_STATIC_PW = new System.Windows.Forms.Label();
            this.YT_LOGIN_BTN_LOGIN = new System.Windows.Forms.Button();
            this.YT_LOGIN_BTN_CANCEL = new System.Windows.Forms.Button();
            this.YT_LOGIN_STATIC_ERROR = new System.Windows.Forms.Label();
            this.YT_LOGIN_LINK_YOUTUBE = new System.Windows.Forms.LinkLabel();
            this.YT_LOGIN_CHECK_REMEMBER = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // YT_LOGIN_EDIT_EMAIL
            // 
            this.YT_LOGIN_EDIT_EMAIL.Location = new System.Drawing.Point(197, 192);
            this.YT_LOGIN_EDIT_EMAIL.Name = "YT_LOGIN_EDIT_EMAIL";
            this.YT_LOGIN_EDIT_EMAIL.Size = new System.Drawing.Size(152, 20);
            this.YT_LOGIN_EDIT_EMAIL.TabIndex = 0;
            // 
            // YT_LOGIN_EDIT_PW
            // 
            this.YT_LOGIN_EDIT_PW.Location = new System.Drawing.Point(197, 227);
            this.YT_LOGIN_EDIT_PW.Name = "YT_LOGIN_EDIT_PW";
            this.YT_LOGIN_EDIT_PW.PasswordChar = '*';
            this.YT_LOGIN_EDIT_PW.Size = new System.Drawing.Size(152, 20);
            this.YT_LOGIN_EDIT_PW.TabIndex = 1;
            this.YT_LOGIN_EDIT_PW.KeyUp += new System.Windows.Forms.KeyEventHandler(this.YT_LOGIN_EDIT_PW_KeyUp);
            // 
            // YT_LOGIN_STATIC_TITLE
            // 
            this.YT_LOGIN_STATIC_TITLE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(250)))));
            this.YT_LOGIN_STATIC_TITLE.Location = new System.Drawing.Point(94, 145);
            this.YT_LOGIN_STATIC_TITLE.Name = "YT_LOGIN_STATIC_TITLE";
            this.YT_LOGIN_STATIC_TITLE.Size = new System.Drawing.Size(311, 40);
            this.YT_LOGIN_STATIC_TITLE.TabIndex = 2;
            this.YT_LOGIN_STATIC_TITLE.Text = "Sign in with your Google account or YouTube account";
            this.YT_LOGIN_STATIC_TITLE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // YT_LOGIN_STATIC_EMAIL
            // 
            this.YT_LOGIN_STATIC_EMAIL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(250)))));
            this.YT_LOGIN_STATIC_EMAIL.Location = new System.Drawing.Point(94, 191);
            this.YT_LOGIN_STATIC_EMAIL.Name = "YT_LOGIN_STATIC_EMAIL";
            this.YT_LOGIN_STATIC_EMAIL.Size = new System.Drawing.Size(94, 20);
            this.YT_LOGIN_STATIC_EMAIL.TabIndex = 3;
            this.YT_LOGIN_STATIC_EMAIL.Text = "Email:";
            this.YT_LOGIN_STATIC_EMAIL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // YT_LOGIN_STATIC_PW
            // 
            this.YT_LOGIN_STATIC_PW.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(250)))));
            this.YT_LOGIN_STATIC_PW.Location = new System.Drawing.Point(94, 227);
            this.YT_LOGIN_STATIC_PW.Name = "YT_LOGIN_STATIC_PW";
            this.YT_LOGIN_STATIC_PW.Size = new System.Drawing.Size(94, 20);
            this.YT_LOGIN_STATIC_PW.TabIndex = 4;
            this.YT_LOGIN_STATIC_PW.Text = "Password:";
            this.YT_LOGIN_STATIC_PW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // YT_LOGIN_BTN_LOGIN
            // 
            this.YT_LOGIN_BTN_LOGIN.Location = new System.Drawing.Point(170, 302);
            this.YT_LOGIN_BTN_LOGIN.Name = "YT_LOGIN_BTN_LOGIN";
            this.YT_LOGIN_BTN_LOGIN.Size = new System.Drawing.Size(75, 23);
            this.YT_LOGIN_BTN_LOGIN.TabIndex = 2;
            this.YT_LOGIN_BTN_LOGIN.Text = "Login";
            this.YT_LOGIN_BTN_LOGIN.UseVisualStyleBackColor = true;
            this.YT_LOGIN_BTN_LOGIN.Click += new System.EventHandler(this.YT_LOGIN_BTN_LOGIN_Click);
            // 
            // YT_LOGIN_BTN_CANCEL
            // 
            this.YT_LOGIN_BTN_CANCEL.Location = new System.Drawing.Point(274, 302);
            this.YT_LOGIN_BTN_CANCEL.Name = "YT_LOGIN_BTN_CANCEL";
            this.YT_LOGIN_BTN_CANCEL.Size = new System.Drawing.Size(75, 23);
            this.YT_LOGIN_BTN_CANCEL.TabIndex = 3;
            this.YT_LOGIN_BTN_CANCEL.Text = "Cancel";
            this.YT_LOGIN_BTN_CANCEL.UseVisualStyleBackColor = true;
            this.YT_LOGIN_BTN_CANCEL.Click += new System.EventHandler(this.YT_LOGIN_BTN_CANCEL_Click);
            // 
            // YT_LOGIN_STATIC_ERROR
            // 
            this.YT_LOGIN_STATIC_ERROR.BackColor = System.Drawing.Color.Transparent;
            this.YT_LOGIN_STATIC_ERROR.ForeColor = System.Drawing.Color.Red;
            this.YT_LOGIN_STATIC_ERROR.Location = new System.Drawing.Point(97, 262);
            this.YT_LOGIN_STATIC_ERROR.Name = "YT_LOGIN_STATIC_ERROR";
            this.YT_LOGIN_STATIC_ERROR.Size = new System.Drawing.Size(308, 27);
            this.YT_LOGIN_STATIC_ERROR.TabIndex = 7;
            this.YT_LOGIN_STATIC_ERROR.Text = "Please enter the correct email and password";
            this.YT_LOGIN_STATIC_ERROR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.YT_LOGIN_STATIC_ERROR.Visible = false;
            // 
            // YT_LOGIN_LINK_YOUTUBE
            // 
            this.YT_LOGIN_LINK_YOUTUBE.AutoSize = true;
            this.YT_LOGIN_LINK_YOUTUBE.Location = new System.Drawing.Point(94, 345);
            this.YT_LOGIN_LINK_YOUTUBE.Name = "YT_LOGIN_LINK_YOUTUBE";
            this.YT_LOGIN_LINK_YOUTUBE.Size = new System.Drawing.Size(51, 13);
            this.YT_LOGIN_LINK_YOUTUBE.TabIndex = 4;
            this.YT_LOGIN_LINK_YOUTUBE.TabStop = true;
            this.YT_LOGIN_LINK_YOUTUBE.Text = "YouTube";
            this.YT_LOGIN_LINK_YOUTUBE.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.YT_LOGIN_LINK_YOUTUBE_LinkClicked);
            // 
            // YT_LOGIN_CHECK_REMEMBER
            // 
            this.YT_LOGIN_CHECK_REMEMBER.AutoSize = true;
            this.YT_LOGIN_CHECK_REMEMBER.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(250)))));
            this.YT_LOGIN_CHECK_REMEMBER.Location = new System.Drawing.Point(198, 252);
            this.YT_LOGIN_CHECK_REMEMBER.Name = "YT_LOGIN_CHECK_REMEMBER";
            this.YT_LOGIN_CHECK_REMEMBER.Size = new System.Drawing.Size(126, 17);
            this.YT_LOGIN_CHECK_REMEMBER.TabIndex = 8;
            this.YT_LOGIN_CHECK_REMEMBER.Text = "Remember Password";
            this.YT_LOGIN_CHECK_REMEMBER.UseVisualStyleBackColor = false;
            // 
            // XYTLoginPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(500, 450);
            this.Controls.Add(this.YT_LOGIN_CHECK_REMEMBER);
            this.Controls.Add(this.YT_LOGIN_LINK_YOUTUBE);
            this.Controls.Add(this.YT_LOGIN_STATIC_ERROR);
            this.Controls.Add(this.YT_LOGIN_BTN_CANCEL);
            this.Controls.Add(this.YT_LOGIN_BTN_LOGIN);
            this.Controls.Add(this.YT_LOGIN_STATIC_PW);
            this.Controls.Add(this.YT_LOGIN_STATIC_EMAIL);
            this.Controls.Add(this.YT_LOGIN_STATIC_TITLE);
            this.Controls.Add(this.YT_LOGIN_EDIT_PW);
            this.Controls.Add(this.YT_LOGIN_EDIT_EMAIL);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "XYTLoginPage";
            this.Text = "XYTLoginPage";
            this.TransparencyKey = System.Drawing.Color.White;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox YT_LOGIN_EDIT_EMAIL;
        private System.Windows.Forms.TextBox YT_LOGIN_EDIT_PW;
        private System.Windows.Forms.Label YT_LOGIN_STATIC_TITLE;
        private System.Windows.Forms.Label YT_LOGIN_STATIC_EMAIL;
        private System.Windows.Forms.Label YT_LOGIN_STATIC_PW;
        private System.Windows.Forms.Button YT_LOGIN_BTN_LOGIN;
        private System.Windows.Forms.Button YT_LOGIN_BTN_CANCEL;
        private System.Windows.Forms.Label YT_LOGIN_STATIC_ERROR;
        private System.Windows.Forms.LinkLabel YT_LOGIN_LINK_YOUTUBE;
        private System.Windows.Forms.CheckBox YT_LOGIN_CHECK_REMEMBER;
    }
}
