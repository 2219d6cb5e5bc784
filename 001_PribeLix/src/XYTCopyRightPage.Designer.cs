namespace PribeLix
{
    partial class XYTCopyRightPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XYTCopyRightPage));
            this.YT_COPY_STATIC_INFO = new System.Windows.Forms.Label();
            this.YT_COPY_EDIT_COPY_RIGHT = new System.Windows.Forms.TextBox();
            this.YT_COPY_BTN_UPLOAD = new System.Windows.Forms.Button();
            this.YT_COPY_BTN_PREVIES = new System.Windows.Forms.Button();
            this.YT_COPY_BTN_CANCEL = new System.Windows.Forms.Button();
            this.YT_COPY_CHECK_AGREE = new System.Windows.Forms.CheckBox();
            this.YT_COPY_STATIC_TERMS_SERVICE = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // YT_COPY_STATIC_INFO
            // 
            this.YT_COPY_STATIC_INFO.BackColor = System.Drawing.Color.Transparent;
            this.YT_COPY_STATIC_INFO.Location = new System.Drawing.Point(12, 9);
            this.YT_COPY_STATIC_INFO.Name = "YT_COPY_STATIC_INFO";
            this.YT_COPY_STATIC_INFO.Size = new System.Drawing.Size(476, 12);
            this.YT_COPY_STATIC_INFO.TabIndex = 1;
            this.YT_COPY_STATIC_INFO.Text = "Upload Video(s) to YouTube";
            this.YT_COPY_STATIC_INFO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // YT_COPY_EDIT_COPY_RIGHT
            // 
            this.YT_COPY_EDIT_COPY_RIGHT.BackColor = System.Drawing.Color.White;
            this.YT_COPY_EDIT_COPY_RIGHT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.YT_COPY_EDIT_COPY_RIGHT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YT_COPY_EDIT_COPY_RIGHT.ForeColor = System.Drawing.SystemColors.WindowText;
            this.YT_COPY_EDIT_COPY_RIGHT.Location = new System.Drawing.Point(50, 58);
            this.YT_COPY_EDIT_COPY_RIGHT.Multiline = true;
            this.YT_COPY_EDIT_COPY_RIGHT.Name = "YT_COPY_EDIT_COPY_RIGHT";
            this.YT_COPY_EDIT_COPY_RIGHT.Size = new System.Drawing.Size(403, 276);
            this.YT_COPY_EDIT_COPY_RIGHT.TabIndex = 22;
            // 
            // YT_COPY_BTN_UPLOAD
            // 
            this.YT_COPY_BTN_UPLOAD.Enabled = false;
            this.YT_COPY_BTN_UPLOAD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YT_COPY_BTN_UPLOAD.Location = new System.Drawing.Point(378, 415);
            this.YT_COPY_BTN_UPLOAD.Name = "YT_COPY_BTN_UPLOAD";
            this.YT_COPY_BTN_UPLOAD.Size = new System.Drawing.Size(75, 23);
            this.YT_COPY_BTN_UPLOAD.TabIndex = 21;
            this.YT_COPY_BTN_UPLOAD.Text = "Upload";
            this.YT_COPY_BTN_UPLOAD.UseVisualStyleBackColor = true;
            this.YT_COPY_BTN_UPLOAD.Click += new System.EventHandler(this.YT_COPY_BTN_UPLOAD_Click);
            // 
            // YT_COPY_BTN_PREVIES
            // 
            this.YT_COPY_BTN_PREVIES.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YT_COPY_BTN_PREVIES.Location = new System.Drawing.Point(215, 415);
            this.YT_COPY_BTN_PREVIES.Name = "YT_COPY_BTN_PREVIES";
            this.YT_COPY_BTN_PREVIES.Size = new System.Drawing.Size(75, 23);
            this.YT_COPY_BTN_PREVIES.TabIndex = 20;
            this.YT_COPY_BTN_PREVIES.Text = "< Previes";
            this.YT_COPY_BTN_PREVIES.UseVisualStyleBackColor = true;
            this.YT_COPY_BTN_PREVIES.Click += new System.EventHandler(this.YT_COPY_BTN_PREVIES_Click);
            // 
            // YT_COPY_BTN_CANCEL
            // 
            this.YT_COPY_BTN_CANCEL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YT_COPY_BTN_CANCEL.Location = new System.Drawing.Point(296, 415);
            this.YT_COPY_BTN_CANCEL.Name = "YT_COPY_BTN_CANCEL";
            this.YT_COPY_BTN_CANCEL.Size = new System.Drawing.Size(75, 23);
            this.YT_COPY_BTN_CANCEL.TabIndex = 19;
            this.YT_COPY_BTN_CANCEL.Text = "Cancel";
            this.YT_COPY_BTN_CANCEL.UseVisualStyleBackColor = true;
            this.YT_COPY_BTN_CANCEL.Click += new System.EventHandler(this.YT_COPY_BTN_CANCEL_Click);
            // 
            // YT_COPY_CHECK_AGREE
            // 
            this.YT_COPY_CHECK_AGREE.BackColor = System.Drawing.Color.Transparent;
            this.YT_COPY_CHECK_AGREE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YT_COPY_CHECK_AGREE.Location = new System.Drawing.Point(50, 340);
            this.YT_COPY_CHECK_AGREE.Name = "YT_COPY_CHECK_AGREE";
            this.YT_COPY_CHECK_AGREE.Size = new System.Drawing.Size(403, 50);
            this.YT_COPY_CHECK_AGREE.TabIndex = 18;
            this.YT_COPY_CHECK_AGREE.Text = "I have read the above statement and I confirm that I have the copyright " +
    "of the video and the background music I an about to upload YouTube.";
            this.YT_COPY_CHECK_AGREE.UseVisualStyleBackColor = false;
            this.YT_COPY_CHECK_AGREE.CheckedChanged += new System.EventHandler(this.YT_COPY_CHECK_AGREE_CheckedChanged);
            // 
            // YT_COPY_STATIC_TERMS_SERVICE
            // 
            this.YT_COPY_STATIC_TERMS_SERVICE.AutoSize = true;
            this.YT_COPY_STATIC_TERMS_SERVICE.BackColor = System.Drawing.Color.Transparent;
            this.YT_COPY_STATIC_TERMS_SERVICE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YT_COPY_STATIC_TERMS_SERVICE.Location = new System.Drawing.Point(47, 42);
            this.YT_COPY_STATIC_TERMS_SERVICE.Name = "YT_COPY_STATIC_TERMS_SERVICE";
            this.YT_COPY_STATIC_TERMS_SERVICE.Size = new System.Drawing.Size(128, 13);
            this.YT_COPY_STATIC_TERMS_SERVICE.TabIndex = 17;
            this.YT_COPY_STATIC_TERMS_SERVICE.Text = "Copyright and Disclaimers";
            // 
            // XYTCopyRightPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(500, 450);
            this.Controls.Add(this.YT_COPY_EDIT_COPY_RIGHT);
            this.Controls.Add(this.YT_COPY_BTN_UPLOAD);
            this.Controls.Add(this.YT_COPY_BTN_PREVIES);
            this.Controls.Add(this.YT_COPY_BTN_CANCEL);
            this.Controls.Add(this.YT_COPY_CHECK_AGREE);
            this.Controls.Add(this.YT_COPY_STATIC_TERMS_SERVICE);
            this.Controls.Add(this.YT_COPY_STATIC_INFO);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "XYTCopyRightPage";
            this.Text = "XYTCopyRightPage";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label YT_COPY_STATIC_INFO;
        private System.Windows.Forms.TextBox YT_COPY_EDIT_COPY_RIGHT;
        private System.Windows.Forms.Button YT_COPY_BTN_UPLOAD;
        private System.Windows.Forms.Button YT_COPY_BTN_PREVIES;
        private System.Windows.Forms.Button YT_COPY_BTN_CANCEL;
        private System.Windows.Forms.CheckBox YT_COPY_CHECK_AGREE;
        private System.Windows.Forms.Label YT_COPY_STATIC_TERMS_SERVICE;
    }
}
