namespace PribeLix
{
    partial class XYTUploadInfoPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XYTUploadInfoPage));
            this.YT_INFO_STATIC_INFO = new System.Windows.Forms.Label();
            this.YT_INFO_STATIC_ACCOUNT = new System.Windows.Forms.Label();
            this.YT_INFO_STATIC_ACCOUNT_NAME = new System.Windows.Forms.Label();
            this.YT_INFO_STATIC_FILES = new System.Windows.Forms.Label();
            this.YT_INFO_STATIC_TITLE = new System.Windows.Forms.Label();
            this.YT_INFO_STATIC_TAGS = new System.Windows.Forms.Label();
            this.YT_INFO_STATIC_PRIVACY = new System.Windows.Forms.Label();
            this.YT_INFO_LISTBOX_FILES = new System.Windows.Forms.ListBox();
            this.YT_INFO_EDIT_TITLE = new System.Windows.Forms.TextBox();
            this.YT_INFO_EDIT_TAGS = new System.Windows.Forms.TextBox();
            this.YT_INFO_BTN_CANCEL = new System.Windows.Forms.Button();
            this.YT_INFO_BTN_NEXT = new System.Windows.Forms.Button();
            this.YT_INFO_STATIC_PRIVATE_DES = new System.Windows.Forms.Label();
            this.YT_INFO_EDIT_DESCRIPTION = new System.Windows.Forms.TextBox();
            this.YT_INFO_STATIC_DESCRIPTION = new System.Windows.Forms.Label();
            this.YT_INFO_COMBO_CATEGORY = new System.Windows.Forms.ComboBox();
            this.YT_INFO_STATIC_CATEGORY = new System.Windows.Forms.Label();
            this.YT_INFO_COMBO_PRIVACY = new System.Windows.Forms.ComboBox();
            this.YT_INFO_STATIC_TAGS_DES = new System.Windows.Forms.Label();
            this.YT_INFO_BTN_DELETE = new System.Windows.Forms.Button();
            this.YT_INFO_BTN_FILES = new System.Windows.Forms.Button();
            this.YT_INFO_STATIC_LOGOUT = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // YT_INFO_STATIC_INFO
            // 
            this.YT_INFO_STATIC_INFO.BackColor = System.Drawing.Color.Transparent;
            this.YT_INFO_STATIC_INFO.Location = new System.Drawing.Point(12, 9);
            this.YT_INFO_STATIC_INFO.Name = "YT_INFO_STATIC_INFO";
            this.YT_INFO_STATIC_INFO.Size = new System.Drawing.Size(476, 12);
            this.YT_INFO_STATIC_INFO.TabIndex = 0;
            this.YT_INFO_STATIC_INFO.Text = "Upload Video(s) to YouTube";
            this.YT_INFO_STATIC_INFO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // YT_INFO_STATIC_ACCOUNT
            // 
            this.YT_INFO_STATIC_ACCOUNT.BackColor = System.Drawing.Color.Transparent;
            this.YT_INFO_STATIC_ACCOUNT.Location = new System.Drawing.Point(7, 36);
            this.YT_INFO_STATIC_ACCOUNT.Name = "YT_INFO_STATIC_ACCOUNT";
            this.YT_INFO_STATIC_ACCOUNT.Size = new System.Drawing.Size(111, 13);
            this.YT_INFO_STATIC_ACCOUNT.TabIndex = 1;
            this.YT_INFO_STATIC_ACCOUNT.Text = "YouTube Account:";
            this.YT_INFO_STATIC_ACCOUNT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // YT_INFO_STATIC_ACCOUNT_NAME
            // 
            this.YT_INFO_STATIC_ACCOUNT_NAME.AutoSize = true;
            this.YT_INFO_STATIC_ACCOUNT_NAME.BackColor = System.Drawing.Color.Transparent;
            this.YT_INFO_STATIC_ACCOUNT_NAME.Location = new System.Drawing.Point(115, 36);
            this.YT_INFO_STATIC_ACCOUNT_NAME.Name = "YT_INFO_STATIC_ACCOUNT_NAME";
            this.YT_INFO_STATIC_ACCOUNT_NAME.Size = new System.Drawing.Size(78, 13);
            this.YT_INFO_STATIC_ACCOUNT_NAME.TabIndex = 2;
            this.YT_INFO_STATIC_ACCOUNT_NAME.Text = "Account Name";
            // 
            // YT_INFO_STATIC_FILES
            // 
            this.YT_INFO_STATIC_FILES.BackColor = System.Drawing.Color.Transparent;
            this.YT_INFO_STATIC_FILES.Location = new System.Drawing.Point(10, 59);
            this.YT_INFO_STATIC_FILES.Name = "YT_INFO_STATIC_FILES";
            this.YT_INFO_STATIC_FILES.Size = new System.Drawing.Size(108, 13);
            this.YT_INFO_STATIC_FILES.TabIndex = 3;
            this.YT_INFO_STATIC_FILES.Text = "Upload File(s):";
            this.YT_INFO_STATIC_FILES.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // YT_INFO_STATIC_TITLE
            // 
            this.YT_INFO_STATIC_TITLE.BackColor = System.Drawing.Color.Transparent;
            this.YT_INFO_STATIC_TITLE.Location = new System.Drawing.Point(10, 169);
            this.YT_INFO_STATIC_TITLE.Name = "YT_INFO_STATIC_TITLE";
            this.YT_INFO_STATIC_TITLE.Size = new System.Drawing.Size(108, 13);
            this.YT_INFO_STATIC_TITLE.TabIndex = 5;
            this.YT_INFO_STATIC_TITLE.Text = "Title:";
            this.YT_INFO_STATIC_TITLE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // YT_INFO_STATIC_TAGS
            // 
            this.YT_INFO_STATIC_TAGS.BackColor = System.Drawing.Color.Transparent;
            this.YT_INFO_STATIC_TAGS.Location = new System.Drawing.Point(10, 222);
            this.YT_INFO_STATIC_TAGS.Name = "YT_INFO_STATIC_TAGS";
            this.YT_INFO_STATIC_TAGS.Size = new System.Drawing.Size(108, 13);
            this.YT_INFO_STATIC_TAGS.TabIndex = 7;
            this.YT_INFO_STATIC_TAGS.Text = "Tags:";
            this.YT_INFO_STATIC_TAGS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // YT_INFO_STATIC_PRIVACY
            // 
            this.YT_INFO_STATIC_PRIVACY.BackColor = System.Drawing.Color.Transparent;
            this.YT_INFO_STATIC_PRIVACY.Location = new System.Drawing.Point(10, 356);
            this.YT_INFO_STATIC_PRIVACY.Name = "YT_INFO_STATIC_PRIVACY";
            this.YT_INFO_STATIC_PRIVACY.Size = new System.Drawing.Size(108, 13);
            this.YT_INFO_STATIC_PRIVACY.TabIndex = 9;
            this.YT_INFO_STATIC_PRIVACY.Text = "Privacy:";
            this.YT_INFO_STATIC_PRIVACY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // YT_INFO_LISTBOX_FILES
            // 
            this.YT_INFO_LISTBOX_FILES.FormattingEnabled = true;
            this.YT_INFO_LISTBOX_FILES.Location = new System.Drawing.Point(118, 59);
            this.YT_INFO_LISTBOX_FILES.Name = "YT_INFO_LISTBOX_FILES";
            this.YT_INFO_LISTBOX_FILES.Size = new System.Drawing.Size(320, 69);
            this.YT_INFO_LISTBOX_FILES.TabIndex = 11;
            this.YT_INFO_LISTBOX_FILES.SelectedIndexChanged += new System.EventHandler(this.YT_INFO_LISTBOX_FILES_SelectedIndexChanged);
            // 
            // YT_INFO_EDIT_TITLE
            // 
            this.YT_INFO_EDIT_TITLE.Location = new System.Drawing.Point(118, 169);
            this.YT_INFO_EDIT_TITLE.Name = "YT_INFO_EDIT_TITLE";
            this.YT_INFO_EDIT_TITLE.Size = new System.Drawing.Size(320, 20);
            this.YT_INFO_EDIT_TITLE.TabIndex = 13;
            this.YT_INFO_EDIT_TITLE.Leave += new System.EventHandler(this.YT_INFO_EDIT_TITLE_Leave);
            // 
            // YT_INFO_EDIT_TAGS
            // 
            this.YT_INFO_EDIT_TAGS.Location = new System.Drawing.Point(118, 222);
            this.YT_INFO_EDIT_TAGS.Multiline = true;
            this.YT_INFO_EDIT_TAGS.Name = "YT_INFO_EDIT_TAGS";
            this.YT_INFO_EDIT_TAGS.Size = new System.Drawing.Size(320, 35);
            this.YT_INFO_EDIT_TAGS.TabIndex = 15;
            this.YT_INFO_EDIT_TAGS.Leave += new System.EventHandler(this.YT_INFO_EDIT_TAGS_Leave);
            // 
            // YT_INFO_BTN_CANCEL
            // 
            this.YT_INFO_BTN_CANCEL.Location = new System.Drawing.Point(267, 415);
            this.YT_INFO_BTN_CANCEL.Name = "YT_INFO_BTN_CANCEL";
            this.YT_INFO_BTN_CANCEL.Size = new System.Drawing.Size(75, 23);
            this.YT_INFO_BTN_CANCEL.TabIndex = 16;
            this.YT_INFO_BTN_CANCEL.Text = "Cancel";
            this.YT_INFO_BTN_CANCEL.UseVisualStyleBackColor = true;
            this.YT_INFO_BTN_CANCEL.Click += new System.EventHandler(this.YT_INFO_BTN_CANCEL_Click);
            // 
            // YT_INFO_BTN_NEXT
            // 
            this.YT_INFO_BTN_NEXT.Location = new System.Drawing.Point(363, 415);
            this.YT_INFO_BTN_NEXT.Name = "YT_INFO_BTN_NEXT";
            this.YT_INFO_BTN_NEXT.Size = new System.Drawing.Size(75, 23);
            this.YT_INFO_BTN_NEXT.TabIndex = 17;
            this.YT_INFO_BTN_NEXT.Text = "Next";
            this.YT_INFO_BTN_NEXT.UseVisualStyleBackColor = true;
            this.YT_INFO_BTN_NEXT.Click += new System.EventHandler(this.YT_INFO_BTN_NEXT_Click);
            // 
            // YT_INFO_STATIC_PRIVATE_DES
            // 
            this.YT_INFO_STATIC_PRIVATE_DES.BackColor = System.Drawing.Color.Transparent;
            this.YT_INFO_STATIC_PRIVATE_DES.Location = new System.Drawing.Point(115, 374);
            this.YT_INFO_STATIC_PRIVATE_DES.Name = "YT_INFO_STATIC_PRIVATE_DES";
            this.YT_INFO_STATIC_PRIVATE_DES.Size = new System.Drawing.Size(323, 42);
            this.YT_INFO_STATIC_PRIVATE_DES.TabIndex = 18;
            this.YT_INFO_STATIC_PRIVATE_DES.Text = "Personal movies can only be viewed from your account and other YouTube accounts that you authorize.";
            // 
            // YT_INFO_EDIT_DESCRIPTION
            // 
            this.YT_INFO_EDIT_DESCRIPTION.Location = new System.Drawing.Point(118, 293);
            this.YT_INFO_EDIT_DESCRIPTION.Multiline = true;
            this.YT_INFO_EDIT_DESCRIPTION.Name = "YT_INFO_EDIT_DESCRIPTION";
            this.YT_INFO_EDIT_DESCRIPTION.Size = new System.Drawing.Size(320, 54);
            this.YT_INFO_EDIT_DESCRIPTION.TabIndex = 22;
            this.YT_INFO_EDIT_DESCRIPTION.Leave += new System.EventHandler(this.YT_INFO_EDIT_DESCRIPTION_Leave);
            // 
            // YT_INFO_STATIC_DESCRIPTION
            // 
            this.YT_INFO_STATIC_DESCRIPTION.BackColor = System.Drawing.Color.Transparent;
            this.YT_INFO_STATIC_DESCRIPTION.Location = new System.Drawing.Point(10, 293);
            this.YT_INFO_STATIC_DESCRIPTION.Name = "YT_INFO_STATIC_DESCRIPTION";
            this.YT_INFO_STATIC_DESCRIPTION.Size = new System.Drawing.Size(108, 13);
            this.YT_INFO_STATIC_DESCRIPTION.TabIndex = 21;
            this.YT_INFO_STATIC_DESCRIPTION.Text = "Description:";
            this.YT_INFO_STATIC_DESCRIPTION.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // YT_INFO_COMBO_CATEGORY
            // 
            this.YT_INFO_COMBO_CATEGORY.FormattingEnabled = true;
            this.YT_INFO_COMBO_CATEGORY.Location = new System.Drawing.Point(118, 195);
            this.YT_INFO_COMBO_CATEGORY.Name = "YT_INFO_COMBO_CATEGORY";
            this.YT_INFO_COMBO_CATEGORY.Size = new System.Drawing.Size(320, 21);
            this.YT_INFO_COMBO_CATEGORY.TabIndex = 24;
            this.YT_INFO_COMBO_CATEGORY.Leave += new System.EventHandler(this.YT_INFO_COMBO_CATEGORY_Leave);
            // 
            // YT_INFO_STATIC_CATEGORY
            // 
            this.YT_INFO_STATIC_CATEGORY.BackColor = System.Drawing.Color.Transparent;
            this.YT_INFO_STATIC_CATEGORY.Location = new System.Drawing.Point(10, 195);
            this.YT_INFO_STATIC_CATEGORY.Name = "YT_INFO_STATIC_CATEGORY";
            this.YT_INFO_STATIC_CATEGORY.Size = new System.Drawing.Size(108, 13);
            this.YT_INFO_STATIC_CATEGORY.TabIndex = 23;
            this.YT_INFO_STATIC_CATEGORY.Text = "Category:";
            this.YT_INFO_STATIC_CATEGORY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // YT_INFO_COMBO_PRIVACY
            // 
            this.YT_INFO_COMBO_PRIVACY.FormattingEnabled = true;
            this.YT_INFO_COMBO_PRIVACY.Location = new System.Drawing.Point(118, 353);
            this.YT_INFO_COMBO_PRIVACY.Name = "YT_INFO_COMBO_PRIVACY";
            this.YT_INFO_COMBO_PRIVACY.Size = new System.Drawing.Size(164, 21);
            this.YT_INFO_COMBO_PRIVACY.TabIndex = 25;
            this.YT_INFO_COMBO_PRIVACY.Leave += new System.EventHandler(this.YT_INFO_COMBO_PRIVACY_Leave);
            // 
            // YT_INFO_STATIC_TAGS_DES
            // 
            this.YT_INFO_STATIC_TAGS_DES.BackColor = System.Drawing.Color.Transparent;
            this.YT_INFO_STATIC_TAGS_DES.Location = new System.Drawing.Point(115, 260);
            this.YT_INFO_STATIC_TAGS_DES.Name = "YT_INFO_STATIC_TAGS_DES";
            this.YT_INFO_STATIC_TAGS_DES.Size = new System.Drawing.Size(323, 37);
            this.YT_INFO_STATIC_TAGS_DES.TabIndex = 26;
            this.YT_INFO_STATIC_TAGS_DES.Text = "Separate multiple tags with commas. Each Tag must contain at least two characters.";
            // 
            // YT_INFO_BTN_DELETE
            // 
            this.YT_INFO_BTN_DELETE.Image = ((System.Drawing.Image)(resources.GetObject("YT_INFO_BTN_DELETE.Image")));
            this.YT_INFO_BTN_DELETE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.YT_INFO_BTN_DELETE.Location = new System.Drawing.Point(413, 134);
            this.YT_INFO_BTN_DELETE.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.YT_INFO_BTN_DELETE.Name = "YT_INFO_BTN_DELETE";
            this.YT_INFO_BTN_DELETE.Size = new System.Drawing.Size(23, 23);
            this.YT_INFO_BTN_DELETE.TabIndex = 20;
            this.YT_INFO_BTN_DELETE.UseVisualStyleBackColor = true;
            this.YT_INFO_BTN_DELETE.Click += new System.EventHandler(this.YT_INFO_BTN_DELETE_Click);
            // 
            // YT_INFO_BTN_FILES
            // 
            this.YT_INFO_BTN_FILES.AutoSize = true;
            this.YT_INFO_BTN_FILES.Image = ((System.Drawing.Image)(resources.GetObject("YT_INFO_BTN_FILES.Image")));
            this.YT_INFO_BTN_FILES.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.YT_INFO_BTN_FILES.Location = new System.Drawing.Point(118, 134);
            this.YT_INFO_BTN_FILES.Name = "YT_INFO_BTN_FILES";
            this.YT_INFO_BTN_FILES.Size = new System.Drawing.Size(84, 23);
            this.YT_INFO_BTN_FILES.TabIndex = 19;
            this.YT_INFO_BTN_FILES.Text = "File(s)...";
            this.YT_INFO_BTN_FILES.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.YT_INFO_BTN_FILES.UseVisualStyleBackColor = true;
            this.YT_INFO_BTN_FILES.Click += new System.EventHandler(this.YT_INFO_BTN_FILES_Click);
            // 
            // YT_INFO_STATIC_LOGOUT
            // 
            this.YT_INFO_STATIC_LOGOUT.BackColor = System.Drawing.Color.Transparent;
            this.YT_INFO_STATIC_LOGOUT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.YT_INFO_STATIC_LOGOUT.ForeColor = System.Drawing.Color.Blue;
            this.YT_INFO_STATIC_LOGOUT.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.YT_INFO_STATIC_LOGOUT.Location = new System.Drawing.Point(355, 34);
            this.YT_INFO_STATIC_LOGOUT.Name = "YT_INFO_STATIC_LOGOUT";
            this.YT_INFO_STATIC_LOGOUT.Size = new System.Drawing.Size(133, 15);
            this.YT_INFO_STATIC_LOGOUT.TabIndex = 27;
            this.YT_INFO_STATIC_LOGOUT.Text = "Logout";
            this.YT_INFO_STATIC_LOGOUT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.YT_INFO_STATIC_LOGOUT.Click += new System.EventHandler(this.YT_INFO_STATIC_LOGOUT_Click);
            this.YT_INFO_STATIC_LOGOUT.MouseLeave += new System.EventHandler(this.YT_INFO_STATIC_LOGOUT_MouseLeave);
            this.YT_INFO_STATIC_LOGOUT.MouseMove += new System.Windows.Forms.MouseEventHandler(this.YT_INFO_STATIC_LOGOUT_MouseMove);
            // 
            // XYTUploadInfoPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(500, 450);
            this.Controls.Add(this.YT_INFO_STATIC_INFO);
            this.Controls.Add(this.YT_INFO_STATIC_LOGOUT);
            this.Controls.Add(this.YT_INFO_COMBO_PRIVACY);
            this.Controls.Add(this.YT_INFO_COMBO_CATEGORY);
            this.Controls.Add(this.YT_INFO_STATIC_CATEGORY);
            this.Controls.Add(this.YT_INFO_EDIT_DESCRIPTION);
            this.Controls.Add(this.YT_INFO_STATIC_DESCRIPTION);
            this.Controls.Add(this.YT_INFO_BTN_DELETE);
            this.Controls.Add(this.YT_INFO_BTN_FILES);
            this.Controls.Add(this.YT_INFO_BTN_NEXT);
            this.Controls.Add(this.YT_INFO_BTN_CANCEL);
            this.Controls.Add(this.YT_INFO_STATIC_PRIVATE_DES);
            this.Controls.Add(this.YT_INFO_EDIT_TAGS);
            this.Controls.Add(this.YT_INFO_EDIT_TITLE);
            this.Controls.Add(this.YT_INFO_LISTBOX_FILES);
            this.Controls.Add(this.YT_INFO_STATIC_PRIVACY);
            this.Controls.Add(this.YT_INFO_STATIC_TAGS);
            this.Controls.Add(this.YT_INFO_STATIC_TITLE);
            this.Controls.Add(this.YT_INFO_STATIC_FILES);
            this.Controls.Add(this.YT_INFO_STATIC_ACCOUNT_NAME);
            this.Controls.Add(this.YT_INFO_STATIC_ACCOUNT);
            this.Controls.Add(this.YT_INFO_STATIC_TAGS_DES);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "XYTUploadInfoPage";
            this.Text = "XYTUploadInfoPage";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label YT_INFO_STATIC_INFO;
        private System.Windows.Forms.Label YT_INFO_STATIC_ACCOUNT;
        private System.Windows.Forms.Label YT_INFO_STATIC_ACCOUNT_NAME;
        private System.Windows.Forms.Label YT_INFO_STATIC_FILES;
        private System.Windows.Forms.Label YT_INFO_STATIC_TITLE;
        private System.Windows.Forms.Label YT_INFO_STATIC_TAGS;
        private System.Windows.Forms.Label YT_INFO_STATIC_PRIVACY;
        private System.Windows.Forms.ListBox YT_INFO_LISTBOX_FILES;
        private System.Windows.Forms.TextBox YT_INFO_EDIT_TITLE;
        private System.Windows.Forms.TextBox YT_INFO_EDIT_TAGS;
        private System.Windows.Forms.Button YT_INFO_BTN_CANCEL;
        private System.Windows.Forms.Button YT_INFO_BTN_NEXT;
        private System.Windows.Forms.Label YT_INFO_STATIC_PRIVATE_DES;
        private System.Windows.Forms.Button YT_INFO_BTN_FILES;
        private System.Windows.Forms.Button YT_INFO_BTN_DELETE;
        private System.Windows.Forms.TextBox YT_INFO_EDIT_DESCRIPTION;
        private System.Windows.Forms.Label YT_INFO_STATIC_DESCRIPTION;
        private System.Windows.Forms.ComboBox YT_INFO_COMBO_CATEGORY;
        private System.Windows.Forms.Label YT_INFO_STATIC_CATEGORY;
        private System.Windows.Forms.ComboBox YT_INFO_COMBO_PRIVACY;
        private System.Windows.Forms.Label YT_INFO_STATIC_TAGS_DES;
        private System.Windows.Forms.Label YT_INFO_STATIC_LOGOUT;
    }
}
