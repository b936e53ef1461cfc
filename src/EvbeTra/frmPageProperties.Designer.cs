namespace EvbeTra
{
    partial class frmPageProperties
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
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpDetails = new System.Windows.Forms.GroupBox();
            this.chkEncrypted = new System.Windows.Forms.CheckBox();
            this.lblCreatedCaption = new System.Windows.Forms.Label();
            this.lblCreated = new System.Windows.Forms.Label();
            this.lblUpdatedCaption = new System.Windows.Forms.Label();
            this.lblUpdated = new System.Windows.Forms.Label();
            this.lblPublishedCaption = new System.Windows.Forms.Label();
            this.lblPublished = new System.Windows.Forms.Label();
            this.txtPublishedUrl = new System.Windows.Forms.TextBox();
            this.grpDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(80, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 20);
            this.txtName.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(286, 10);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(286, 39);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grpDetails
            // 
            this.grpDetails.Controls.Add(this.chkEncrypted);
            this.grpDetails.Controls.Add(this.lblCreatedCaption);
            this.grpDetails.Controls.Add(this.lblCreated);
            this.grpDetails.Controls.Add(this.lblUpdatedCaption);
            this.grpDetails.Controls.Add(this.lblUpdated);
            this.grpDetails.Controls.Add(this.lblPublishedCaption);
            this.grpDetails.Controls.Add(this.lblPublished);
            this.grpDetails.Controls.Add(this.txtPublishedUrl);
            this.grpDetails.Location = new System.Drawing.Point(12, 70);
            this.grpDetails.Name = "grpDetails";
            this.grpDetails.Size = new System.Drawing.Size(349, 150);
            this.grpDetails.TabIndex = 4;
            this.grpDetails.TabStop = false;
            this.grpDetails.Text = "Page";
            // 
            // chkEncrypted
            // 
            this.chkEncrypted.AutoSize = true;
            this.chkEncrypted.Location = new System.Drawing.Point(10, 20);
            this.chkEncrypted.Name = "chkEncrypted";
            this.chkEncrypted.Size = new System.Drawing.Size(74, 17);
            this.chkEncrypted.TabIndex = 0;
            this.chkEncrypted.Text = "Encrypted";
            this.chkEncrypted.UseVisualStyleBackColor = true;
            // 
            // lblCreatedCaption
            // 
            this.lblCreatedCaption.AutoSize = true;
            this.lblCreatedCaption.Location = new System.Drawing.Point(10, 48);
            this.lblCreatedCaption.Name = "lblCreatedCaption";
            this.lblCreatedCaption.Size = new System.Drawing.Size(47, 13);
            this.lblCreatedCaption.TabIndex = 1;
            this.lblCreatedCaption.Text = "Created:";
            // 
            // lblCreated
            // 
            this.lblCreated.AutoSize = true;
            this.lblCreated.Location = new System.Drawing.Point(80, 48);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Size = new System.Drawing.Size(0, 13);
            this.lblCreated.TabIndex = 2;
            // 
            // lblUpdatedCaption
            // 
            this.lblUpdatedCaption.AutoSize = true;
            this.lblUpdatedCaption.Location = new System.Drawing.Point(10, 70);
            this.lblUpdatedCaption.Name = "lblUpdatedCaption";
            this.lblUpdatedCaption.Size = new System.Drawing.Size(51, 13);
            this.lblUpdatedCaption.TabIndex = 3;
            this.lblUpdatedCaption.Text = "Updated:";
            // 
            // lblUpdated
            // 
            this.lblUpdated.AutoSize = true;
            this.lblUpdated.Location = new System.Drawing.Point(80, 70);
            this.lblUpdated.Name = "lblUpdated";
            this.lblUpdated.Size = new System.Drawing.Size(0, 13);
            this.lblUpdated.TabIndex = 4;
            // 
            // lblPublishedCaption
            // 
            this.lblPublishedCaption.AutoSize = true;
            this.lblPublishedCaption.Location = new System.Drawing.Point(10, 92);
            this.lblPublishedCaption.Name = "lblPublishedCaption";
            this.lblPublishedCaption.Size = new System.Drawing.Size(56, 13);
            this.lblPublishedCaption.TabIndex = 5;
            this.lblPublishedCaption.Text = "Published:";
            // 
            // lblPublished
            // 
            this.lblPublished.AutoSize = true;
            this.lblPublished.Location = new System.Drawing.Point(80, 92);
            this.lblPublished.Name = "lblPublished";
            this.lblPublished.Size = new System.Drawing.Size(33, 13);
            this.lblPublished.TabIndex = 6;
            this.lblPublished.Text = "Never";
            // 
            // txtPublishedUrl
            // 
            this.txtPublishedUrl.Location = new System.Drawing.Point(80, 114);
            this.txtPublishedUrl.Name = "txtPublishedUrl";
            this.txtPublishedUrl.ReadOnly = true;
            this.txtPublishedUrl.Size = new System.Drawing.Size(259, 20);
            this.txtPublishedUrl.TabIndex = 7;
            // 
            // frmPageProperties
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(373, 232);
            this.Controls.Add(this.grpDetails);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPageProperties";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Page Properties";
            this.grpDetails.ResumeLayout(false);
            this.grpDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpDetails;
        private System.Windows.Forms.CheckBox chkEncrypted;
        private System.Windows.Forms.Label lblCreatedCaption;
        private System.Windows.Forms.Label lblCreated;
        private System.Windows.Forms.Label lblUpdatedCaption;
        private System.Windows.Forms.Label lblUpdated;
        private System.Windows.Forms.Label lblPublishedCaption;
        private System.Windows.Forms.Label lblPublished;
        private System.Windows.Forms.TextBox txtPublishedUrl;
    }
}
