namespace HF_Download
{
    partial class HF_Filter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HF_Filter));
            this.pbDownloadProgress = new System.Windows.Forms.ProgressBar();
            this.lblProgressStatus = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblTraining = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.lblTrainee = new System.Windows.Forms.Label();
            this.btnDownload = new System.Windows.Forms.Button();
            this.lblAdvisor = new System.Windows.Forms.Label();
            this.cmbTrainees = new System.Windows.Forms.ComboBox();
            this.cmbCourseList = new System.Windows.Forms.ComboBox();
            this.datePickerStartDate = new System.Windows.Forms.DateTimePicker();
            this.datePickerEndDate = new System.Windows.Forms.DateTimePicker();
            this.cbFilterDate = new System.Windows.Forms.CheckBox();
            this.lblTraineeType = new System.Windows.Forms.Label();
            this.cmbTraineeType = new System.Windows.Forms.ComboBox();
            this.pnlVersion = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.pnlVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbDownloadProgress
            // 
            this.pbDownloadProgress.Location = new System.Drawing.Point(103, 342);
            this.pbDownloadProgress.Margin = new System.Windows.Forms.Padding(0);
            this.pbDownloadProgress.Name = "pbDownloadProgress";
            this.pbDownloadProgress.Size = new System.Drawing.Size(345, 20);
            this.pbDownloadProgress.Step = 1;
            this.pbDownloadProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbDownloadProgress.TabIndex = 28;
            this.pbDownloadProgress.Visible = false;
            // 
            // lblProgressStatus
            // 
            this.lblProgressStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblProgressStatus.Location = new System.Drawing.Point(343, 319);
            this.lblProgressStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblProgressStatus.Name = "lblProgressStatus";
            this.lblProgressStatus.Size = new System.Drawing.Size(100, 13);
            this.lblProgressStatus.TabIndex = 27;
            this.lblProgressStatus.Text = "0 of 0";
            this.lblProgressStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblProgressStatus.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(100, 40);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(281, 16);
            this.lblTitle.TabIndex = 30;
            this.lblTitle.Text = "Brightpath training record download ";
            // 
            // lblTraining
            // 
            this.lblTraining.AutoSize = true;
            this.lblTraining.Location = new System.Drawing.Point(100, 196);
            this.lblTraining.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblTraining.Name = "lblTraining";
            this.lblTraining.Size = new System.Drawing.Size(78, 13);
            this.lblTraining.TabIndex = 24;
            this.lblTraining.Text = "Select Training";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(100, 236);
            this.lblDate.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(63, 13);
            this.lblDate.TabIndex = 25;
            this.lblDate.Text = "Select Date";
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Location = new System.Drawing.Point(100, 319);
            this.lblError.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(10, 13);
            this.lblError.TabIndex = 26;
            this.lblError.Text = "-";
            // 
            // lblTrainee
            // 
            this.lblTrainee.AutoSize = true;
            this.lblTrainee.Location = new System.Drawing.Point(100, 156);
            this.lblTrainee.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblTrainee.Name = "lblTrainee";
            this.lblTrainee.Size = new System.Drawing.Size(76, 13);
            this.lblTrainee.TabIndex = 23;
            this.lblTrainee.Text = "Select Trainee";
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(218, 272);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(120, 23);
            this.btnDownload.TabIndex = 21;
            this.btnDownload.Text = "Start Download";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // lblAdvisor
            // 
            this.lblAdvisor.AutoSize = true;
            this.lblAdvisor.Location = new System.Drawing.Point(100, 372);
            this.lblAdvisor.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblAdvisor.Name = "lblAdvisor";
            this.lblAdvisor.Size = new System.Drawing.Size(244, 13);
            this.lblAdvisor.TabIndex = 29;
            this.lblAdvisor.Text = "Please do not close app otherwise data will be lost";
            this.lblAdvisor.Visible = false;
            // 
            // cmbTrainees
            // 
            this.cmbTrainees.DisplayMember = "TraineeAKA";
            this.cmbTrainees.FormattingEnabled = true;
            this.cmbTrainees.Location = new System.Drawing.Point(218, 153);
            this.cmbTrainees.Name = "cmbTrainees";
            this.cmbTrainees.Size = new System.Drawing.Size(232, 21);
            this.cmbTrainees.TabIndex = 16;
            this.cmbTrainees.ValueMember = "UserID";
            // 
            // cmbCourseList
            // 
            this.cmbCourseList.DisplayMember = "CBTTitle";
            this.cmbCourseList.DropDownWidth = 500;
            this.cmbCourseList.FormattingEnabled = true;
            this.cmbCourseList.Location = new System.Drawing.Point(218, 192);
            this.cmbCourseList.Name = "cmbCourseList";
            this.cmbCourseList.Size = new System.Drawing.Size(232, 21);
            this.cmbCourseList.TabIndex = 17;
            this.cmbCourseList.ValueMember = "CBTIdent";
            // 
            // datePickerStartDate
            // 
            this.datePickerStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePickerStartDate.Location = new System.Drawing.Point(240, 233);
            this.datePickerStartDate.Name = "datePickerStartDate";
            this.datePickerStartDate.Size = new System.Drawing.Size(100, 20);
            this.datePickerStartDate.TabIndex = 19;
            // 
            // datePickerEndDate
            // 
            this.datePickerEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePickerEndDate.Location = new System.Drawing.Point(348, 233);
            this.datePickerEndDate.Name = "datePickerEndDate";
            this.datePickerEndDate.Size = new System.Drawing.Size(100, 20);
            this.datePickerEndDate.TabIndex = 20;
            this.datePickerEndDate.Value = new System.DateTime(2018, 6, 26, 15, 21, 47, 0);
            // 
            // cbFilterDate
            // 
            this.cbFilterDate.AutoSize = true;
            this.cbFilterDate.Location = new System.Drawing.Point(218, 236);
            this.cbFilterDate.Name = "cbFilterDate";
            this.cbFilterDate.Size = new System.Drawing.Size(15, 14);
            this.cbFilterDate.TabIndex = 18;
            this.cbFilterDate.UseVisualStyleBackColor = true;
            this.cbFilterDate.CheckedChanged += new System.EventHandler(this.cbFilterDate_CheckedChanged);
            // 
            // lblTraineeType
            // 
            this.lblTraineeType.AutoSize = true;
            this.lblTraineeType.Location = new System.Drawing.Point(100, 116);
            this.lblTraineeType.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblTraineeType.Name = "lblTraineeType";
            this.lblTraineeType.Size = new System.Drawing.Size(103, 13);
            this.lblTraineeType.TabIndex = 22;
            this.lblTraineeType.Text = "Select Trainee Type";
            // 
            // cmbTraineeType
            // 
            this.cmbTraineeType.DisplayMember = "Type";
            this.cmbTraineeType.FormattingEnabled = true;
            this.cmbTraineeType.Location = new System.Drawing.Point(218, 113);
            this.cmbTraineeType.Name = "cmbTraineeType";
            this.cmbTraineeType.Size = new System.Drawing.Size(232, 21);
            this.cmbTraineeType.TabIndex = 15;
            this.cmbTraineeType.ValueMember = "TypeID";
            this.cmbTraineeType.SelectedIndexChanged += new System.EventHandler(this.cmbTraineeType_SelectedIndexChanged);
            // 
            // pnlVersion
            // 

            this.pnlVersion.BackColor = System.Drawing.Color.LightGray;
            this.pnlVersion.Controls.Add(this.lblVersion);
            this.pnlVersion.Location = new System.Drawing.Point(0, 418);
            this.pnlVersion.Name = "pnlVersion";
            this.pnlVersion.Size = new System.Drawing.Size(534, 23);
            this.pnlVersion.TabIndex = 31;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblVersion.Location = new System.Drawing.Point(10, 5);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(48, 13);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "Version: ";
            // 
            // HF_Filter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 441);
            this.Controls.Add(this.pnlVersion);
            this.Controls.Add(this.cmbTraineeType);
            this.Controls.Add(this.lblTraineeType);
            this.Controls.Add(this.cbFilterDate);
            this.Controls.Add(this.datePickerEndDate);
            this.Controls.Add(this.datePickerStartDate);
            this.Controls.Add(this.cmbCourseList);
            this.Controls.Add(this.cmbTrainees);
            this.Controls.Add(this.lblAdvisor);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.lblTrainee);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblProgressStatus);
            this.Controls.Add(this.lblTraining);
            this.Controls.Add(this.pbDownloadProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "HF_Filter";
            this.Text = "CALRONOR Bulk Download Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HF_FormClosing);
            this.Load += new System.EventHandler(this.HF_Filter_Load);
            this.pnlVersion.ResumeLayout(false);
            this.pnlVersion.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ProgressBar pbDownloadProgress;
        private System.Windows.Forms.Label lblProgressStatus;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblTraining;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Label lblTrainee;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Label lblAdvisor;
        private System.Windows.Forms.ComboBox cmbTrainees;
        private System.Windows.Forms.ComboBox cmbCourseList;
        private System.Windows.Forms.DateTimePicker datePickerStartDate;
        private System.Windows.Forms.DateTimePicker datePickerEndDate;
        private System.Windows.Forms.CheckBox cbFilterDate;
        private System.Windows.Forms.Label lblTraineeType;
        private System.Windows.Forms.ComboBox cmbTraineeType;
        private System.Windows.Forms.Panel pnlVersion;
        private System.Windows.Forms.Label lblVersion;
    }
}
