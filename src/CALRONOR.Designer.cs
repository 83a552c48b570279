namespace HF_Download
{
    partial class CALRONOR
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALRONOR));
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnSchedule = new System.Windows.Forms.Button();
            this.btnCancelSchedule = new System.Windows.Forms.Button();
            this.txtPersonIdent = new System.Windows.Forms.TextBox();
            this.lblPerson = new System.Windows.Forms.Label();
            this.txtOrganIdent = new System.Windows.Forms.TextBox();
            this.lblPass = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.lblOrgan = new System.Windows.Forms.Label();
            this.btnDownload = new System.Windows.Forms.Button();
            this.lblOrganErr = new System.Windows.Forms.Label();
            this.lblPersonErr = new System.Windows.Forms.Label();
            this.lblPassErr = new System.Windows.Forms.Label();
            this.pnlVersion = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.pnlVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(100, 48);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(281, 16);
            this.lblTitle.TabIndex = 11;
            this.lblTitle.Text = "VelnoLix training record download ";
            // 
            // btnSchedule
            // 
            this.btnSchedule.Location = new System.Drawing.Point(103, 317);
            this.btnSchedule.Name = "btnSchedule";
            this.btnSchedule.Size = new System.Drawing.Size(120, 23);
            this.btnSchedule.TabIndex = 9;
            this.btnSchedule.Text = "Schedule Download";
            this.btnSchedule.UseVisualStyleBackColor = true;
            this.btnSchedule.Visible = false;
            this.btnSchedule.Click += new System.EventHandler(this.btnSchedule_Click);
            // 
            // btnCancelSchedule
            // 
            this.btnCancelSchedule.Location = new System.Drawing.Point(229, 317);
            this.btnCancelSchedule.Name = "btnCancelSchedule";
            this.btnCancelSchedule.Size = new System.Drawing.Size(120, 23);
            this.btnCancelSchedule.TabIndex = 10;
            this.btnCancelSchedule.Text = "Cancel";
            this.btnCancelSchedule.UseVisualStyleBackColor = true;
            this.btnCancelSchedule.Visible = false;
            this.btnCancelSchedule.Click += new System.EventHandler(this.btnCancelSchedule_Click);
            // 
            // txtPersonIdent
            // 
            this.txtPersonIdent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPersonIdent.Location = new System.Drawing.Point(240, 161);
            this.txtPersonIdent.Name = "txtPersonIdent";
            this.txtPersonIdent.Size = new System.Drawing.Size(210, 20);
            this.txtPersonIdent.TabIndex = 2;
            // 
            // lblPerson
            // 
            this.lblPerson.AutoSize = true;
            this.lblPerson.Location = new System.Drawing.Point(100, 164);
            this.lblPerson.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new System.Drawing.Size(83, 13);
            this.lblPerson.TabIndex = 5;
            this.lblPerson.Text = "Person Identifier";
            // 
            // txtOrganIdent
            // 
            this.txtOrganIdent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrganIdent.Location = new System.Drawing.Point(240, 121);
            this.txtOrganIdent.Name = "txtOrganIdent";
            this.txtOrganIdent.Size = new System.Drawing.Size(210, 20);
            this.txtOrganIdent.TabIndex = 1;
            // 
            // lblPass
            // 
            this.lblPass.AutoSize = true;
            this.lblPass.Location = new System.Drawing.Point(100, 204);
            this.lblPass.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblPass.Name = "lblPass";
            this.lblPass.Size = new System.Drawing.Size(53, 13);
            this.lblPass.TabIndex = 6;
            this.lblPass.Text = "Password";
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Location = new System.Drawing.Point(100, 287);
            this.lblError.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(10, 13);
            this.lblError.TabIndex = 8;
            this.lblError.Text = "-";
            // 
            // txtPass
            // 
            this.txtPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPass.Location = new System.Drawing.Point(240, 201);
            this.txtPass.Name = "txtPass";
            this.txtPass.PasswordChar = '*';
            this.txtPass.Size = new System.Drawing.Size(210, 20);
            this.txtPass.TabIndex = 3;
            // 
            // lblOrgan
            // 
            this.lblOrgan.AutoSize = true;
            this.lblOrgan.Location = new System.Drawing.Point(100, 124);
            this.lblOrgan.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblOrgan.Name = "lblOrgan";
            this.lblOrgan.Size = new System.Drawing.Size(109, 13);
            this.lblOrgan.TabIndex = 4;
            this.lblOrgan.Text = "Organisation Identifier";
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(240, 241);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(120, 23);
            this.btnDownload.TabIndex = 7;
            this.btnDownload.Text = "Login";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // lblOrganErr
            // 
            this.lblOrganErr.AutoSize = true;
            this.lblOrganErr.ForeColor = System.Drawing.Color.Red;
            this.lblOrganErr.Location = new System.Drawing.Point(240, 145);
            this.lblOrganErr.Name = "lblOrganErr";
            this.lblOrganErr.Size = new System.Drawing.Size(142, 13);
            this.lblOrganErr.TabIndex = 12;
            this.lblOrganErr.Text = "Please Enter Organ Identifier";
            this.lblOrganErr.Visible = false;
            // 
            // lblPersonErr
            // 
            this.lblPersonErr.AutoSize = true;
            this.lblPersonErr.ForeColor = System.Drawing.Color.Red;
            this.lblPersonErr.Location = new System.Drawing.Point(240, 184);
            this.lblPersonErr.Name = "lblPersonErr";
            this.lblPersonErr.Size = new System.Drawing.Size(146, 13);
            this.lblPersonErr.TabIndex = 13;
            this.lblPersonErr.Text = "Please Enter Person Identifier";
            this.lblPersonErr.Visible = false;
            // 
            // lblPassErr
            // 
            this.lblPassErr.AutoSize = true;
            this.lblPassErr.ForeColor = System.Drawing.Color.Red;
            this.lblPassErr.Location = new System.Drawing.Point(240, 224);
            this.lblPassErr.Name = "lblPassErr";
            this.lblPassErr.Size = new System.Drawing.Size(116, 13);
            this.lblPassErr.TabIndex = 14;
            this.lblPassErr.Text = "Please Enter Password";
            this.lblPassErr.Visible = false;
            // 
            // pnlVersion
            // 
            this.pnlVersion.BackColor = System.Drawing.Color.LightGray;
            this.pnlVersion.Controls.Add(this.lblVersion);
            this.pnlVersion.Location = new System.Drawing.Point(0, 418);
            this.pnlVersion.Name = "pnlVersion";
            this.pnlVersion.Size = new System.Drawing.Size(534, 23);
            this.pnlVersion.TabIndex = 15;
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
            // CALRONOR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 441);
            this.Controls.Add(this.pnlVersion);
            this.Controls.Add(this.lblPassErr);
            this.Controls.Add(this.lblPersonErr);
            this.Controls.Add(this.lblOrganErr);
            this.Controls.Add(this.txtOrganIdent);
            this.Controls.Add(this.txtPass);
            this.Controls.Add(this.txtPersonIdent);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnCancelSchedule);
            this.Controls.Add(this.lblOrgan);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblPass);
            this.Controls.Add(this.btnSchedule);
            this.Controls.Add(this.lblPerson);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CALRONOR";
            this.Text = "CALRONOR Bulk Download Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HF_FormClosing);
            this.Load += new System.EventHandler(this.CALRONOR_Load);
            this.pnlVersion.ResumeLayout(false);
            this.pnlVersion.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnSchedule;
        private System.Windows.Forms.Button btnCancelSchedule;
        private System.Windows.Forms.TextBox txtPersonIdent;
        private System.Windows.Forms.Label lblPerson;
        private System.Windows.Forms.TextBox txtOrganIdent;
        private System.Windows.Forms.Label lblPass;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.TextBox txtPass;
        private System.Windows.Forms.Label lblOrgan;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Label lblOrganErr;
        private System.Windows.Forms.Label lblPersonErr;
        private System.Windows.Forms.Label lblPassErr;
        private System.Windows.Forms.Panel pnlVersion;
        private System.Windows.Forms.Label lblVersion;
    }
}
