namespace PribeLix
{
    partial class XYTUploadStateDialog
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
            this.YT_STATE_BTN_DONE = new System.Windows.Forms.Button();
            this.YT_STATE_STATIC_UPLOAD = new System.Windows.Forms.Label();
            this.YT_STATE_PROGRESS = new System.Windows.Forms.ProgressBar();
            this.YT_STATE_STATIC_PERCENT = new System.Windows.Forms.Label();
            this.YT_STATE_STATIC_SIZE_MB = new System.Windows.Forms.Label();
            this.YT_STATE_NAVI_YOUTUBE = new System.Windows.Forms.LinkLabel();
            this.YT_STATE_STATIC_CANCEL = new System.Windows.Forms.Label();
            this.YT_STATE_STATIC_ERROR = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // YT_STATE_BTN_DONE
            // 
            this.YT_STATE_BTN_DONE.AutoSize = true;
            this.YT_STATE_BTN_DONE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YT_STATE_BTN_DONE.ForeColor = System.Drawing.Color.Black;
            this.YT_STATE_BTN_DONE.Location = new System.Drawing.Point(162, 69);
            this.YT_STATE_BTN_DONE.Name = "YT_STATE_BTN_DONE";
            this.YT_STATE_BTN_DONE.Size = new System.Drawing.Size(75, 23);
            this.YT_STATE_BTN_DONE.TabIndex = 5;
            this.YT_STATE_BTN_DONE.Text = "Done";
            this.YT_STATE_BTN_DONE.UseVisualStyleBackColor = true;
            this.YT_STATE_BTN_DONE.Visible = false;
            this.YT_STATE_BTN_DONE.Click += new System.EventHandler(this.YT_STATE_BTN_DONE_Click);
            // 
            // YT_STATE_STATIC_UPLOAD
            // 
            this.YT_STATE_STATIC_UPLOAD.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.YT_STATE_STATIC_UPLOAD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YT_STATE_STATIC_UPLOAD.Location = new System.Drawing.Point(0, 26);
            this.YT_STATE_STATIC_UPLOAD.Name = "YT_STATE_STATIC_UPLOAD";
            this.YT_STATE_STATIC_UPLOAD.Size = new System.Drawing.Size(393, 30);
            this.YT_STATE_STATIC_UPLOAD.TabIndex = 4;
            this.YT_STATE_STATIC_UPLOAD.Text = "Upload 3/10 items to Youtube...";
            this.YT_STATE_STATIC_UPLOAD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // YT_STATE_PROGRESS
            // 
            this.YT_STATE_PROGRESS.Location = new System.Drawing.Point(40, 63);
            this.YT_STATE_PROGRESS.Name = "YT_STATE_PROGRESS";
            this.YT_STATE_PROGRESS.Size = new System.Drawing.Size(320, 23);
            this.YT_STATE_PROGRESS.Step = 1;
            this.YT_STATE_PROGRESS.TabIndex = 3;
            // 
            // YT_STATE_STATIC_PERCENT
            // 
            this.YT_STATE_STATIC_PERCENT.AutoSize = true;
            this.YT_STATE_STATIC_PERCENT.Location = new System.Drawing.Point(362, 68);
            this.YT_STATE_STATIC_PERCENT.Name = "YT_STATE_STATIC_PERCENT";
            this.YT_STATE_STATIC_PERCENT.Size = new System.Drawing.Size(15, 13);
            this.YT_STATE_STATIC_PERCENT.TabIndex = 6;
            this.YT_STATE_STATIC_PERCENT.Text = "%";
            // 
            // YT_STATE_STATIC_SIZE_MB
            // 
            this.YT_STATE_STATIC_SIZE_MB.AutoSize = true;
            this.YT_STATE_STATIC_SIZE_MB.Location = new System.Drawing.Point(35, 93);
            this.YT_STATE_STATIC_SIZE_MB.Name = "YT_STATE_STATIC_SIZE_MB";
            this.YT_STATE_STATIC_SIZE_MB.Size = new System.Drawing.Size(82, 13);
            this.YT_STATE_STATIC_SIZE_MB.TabIndex = 7;
            this.YT_STATE_STATIC_SIZE_MB.Text = "{0}MB of {1}MB";
            // 
            // YT_STATE_NAVI_YOUTUBE
            // 
            this.YT_STATE_NAVI_YOUTUBE.AutoSize = true;
            this.YT_STATE_NAVI_YOUTUBE.Location = new System.Drawing.Point(294, 105);
            this.YT_STATE_NAVI_YOUTUBE.Name = "YT_STATE_NAVI_YOUTUBE";
            this.YT_STATE_NAVI_YOUTUBE.Size = new System.Drawing.Size(95, 13);
            this.YT_STATE_NAVI_YOUTUBE.TabIndex = 11;
            this.YT_STATE_NAVI_YOUTUBE.TabStop = true;
            this.YT_STATE_NAVI_YOUTUBE.Text = "www.youtube.com";
            this.YT_STATE_NAVI_YOUTUBE.Visible = false;
            this.YT_STATE_NAVI_YOUTUBE.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.YT_STATE_NAVI_YOUTUBE_LinkClicked);
            // 
            // YT_STATE_STATIC_CANCEL
            // 
            this.YT_STATE_STATIC_CANCEL.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.YT_STATE_STATIC_CANCEL.Location = new System.Drawing.Point(277, 93);
            this.YT_STATE_STATIC_CANCEL.Name = "YT_STATE_STATIC_CANCEL";
            this.YT_STATE_STATIC_CANCEL.Size = new System.Drawing.Size(83, 12);
            this.YT_STATE_STATIC_CANCEL.TabIndex = 12;
            this.YT_STATE_STATIC_CANCEL.Text = "Cancel";
            this.YT_STATE_STATIC_CANCEL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.YT_STATE_STATIC_CANCEL.MouseClick += new System.Windows.Forms.MouseEventHandler(this.YT_STATE_STATIC_CANCEL_MouseClick);
            this.YT_STATE_STATIC_CANCEL.MouseLeave += new System.EventHandler(this.YT_STATE_STATIC_CANCEL_MouseLeave);
            this.YT_STATE_STATIC_CANCEL.MouseMove += new System.Windows.Forms.MouseEventHandler(this.YT_STATE_STATIC_CANCEL_MouseMove);
            // 
            // YT_STATE_STATIC_ERROR
            // 
            this.YT_STATE_STATIC_ERROR.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.YT_STATE_STATIC_ERROR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YT_STATE_STATIC_ERROR.Location = new System.Drawing.Point(1, 52);
            this.YT_STATE_STATIC_ERROR.Name = "YT_STATE_STATIC_ERROR";
            this.YT_STATE_STATIC_ERROR.Size = new System.Drawing.Size(393, 14);
            this.YT_STATE_STATIC_ERROR.TabIndex = 13;
            this.YT_STATE_STATIC_ERROR.Text = "Error:";
            this.YT_STATE_STATIC_ERROR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.YT_STATE_STATIC_ERROR.Visible = false;
            // 
            // XYTUploadStateDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(394, 122);
            this.ControlBox = false;
            this.Controls.Add(this.YT_STATE_STATIC_ERROR);
            this.Controls.Add(this.YT_STATE_STATIC_CANCEL);
            this.Controls.Add(this.YT_STATE_NAVI_YOUTUBE);
            this.Controls.Add(this.YT_STATE_STATIC_SIZE_MB);
            this.Controls.Add(this.YT_STATE_STATIC_PERCENT);
            this.Controls.Add(this.YT_STATE_BTN_DONE);
            this.Controls.Add(this.YT_STATE_STATIC_UPLOAD);
            this.Controls.Add(this.YT_STATE_PROGRESS);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400, 150);
            this.MinimumSize = new System.Drawing.Size(400, 150);
            this.Name = "XYTUploadStateDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Upload Status";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button YT_STATE_BTN_DONE;
        private System.Windows.Forms.Label YT_STATE_STATIC_UPLOAD;
        private System.Windows.Forms.ProgressBar YT_STATE_PROGRESS;
        private System.Windows.Forms.Label YT_STATE_STATIC_PERCENT;
        private System.Windows.Forms.Label YT_STATE_STATIC_SIZE_MB;
        private System.Windows.Forms.LinkLabel YT_STATE_NAVI_YOUTUBE;
        private System.Windows.Forms.Label YT_STATE_STATIC_CANCEL;
        private System.Windows.Forms.Label YT_STATE_STATIC_ERROR;
    }
}
