namespace TorraRa
{
    partial class frmConnectionString
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.GroupBox grpSPC;
        private DevExpress.XtraEditors.TextEdit txtPassword_SPC;
        private DevExpress.XtraEditors.TextEdit txtLogin_SPC;
        private System.Windows.Forms.GroupBox grpSISGST;
        private DevExpress.XtraEditors.TextEdit txtPassword_SISGST;
        private DevExpress.XtraEditors.TextEdit txtLogin_SISGST;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.GroupBox grpSISAUDIT;
        private DevExpress.XtraEditors.TextEdit txtPassword_SISAUDIT;
        private DevExpress.XtraEditors.TextEdit txtLogin_SISAUDIT;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;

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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.grpSPC = new System.Windows.Forms.GroupBox();
            this.txtPassword_SPC = new DevExpress.XtraEditors.TextEdit();
            this.txtLogin_SPC = new DevExpress.XtraEditors.TextEdit();
            this.grpSISGST = new System.Windows.Forms.GroupBox();
            this.txtPassword_SISGST = new DevExpress.XtraEditors.TextEdit();
            this.txtLogin_SISGST = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpSISAUDIT = new System.Windows.Forms.GroupBox();
            this.txtPassword_SISAUDIT = new DevExpress.XtraEditors.TextEdit();
            this.txtLogin_SISAUDIT = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.grpSPC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword_SPC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogin_SPC.Properties)).BeginInit();
            this.grpSISGST.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword_SISGST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogin_SISGST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.grpSISAUDIT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword_SISAUDIT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogin_SISAUDIT.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(42, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(30, 16);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Login";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(17, 59);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(55, 16);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Password";
            // 
            // grpSPC
            // 
            this.grpSPC.Controls.Add(this.txtPassword_SPC);
            this.grpSPC.Controls.Add(this.txtLogin_SPC);
            this.grpSPC.Controls.Add(this.labelControl1);
            this.grpSPC.Controls.Add(this.labelControl2);
            this.grpSPC.Location = new System.Drawing.Point(12, 12);
            this.grpSPC.Name = "grpSPC";
            this.grpSPC.Size = new System.Drawing.Size(557, 100);
            this.grpSPC.TabIndex = 2;
            this.grpSPC.TabStop = false;
            this.grpSPC.Text = "TaxComp, ComSec, TimeCost";
            // 
            // txtPassword_SPC
            // 
            this.txtPassword_SPC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword_SPC.Location = new System.Drawing.Point(78, 56);
            this.txtPassword_SPC.Name = "txtPassword_SPC";
            this.txtPassword_SPC.Properties.UseSystemPasswordChar = true;
            this.txtPassword_SPC.Size = new System.Drawing.Size(464, 22);
            this.txtPassword_SPC.TabIndex = 3;
            // 
            // txtLogin_SPC
            // 
            this.txtLogin_SPC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLogin_SPC.Location = new System.Drawing.Point(78, 28);
            this.txtLogin_SPC.Name = "txtLogin_SPC";
            this.txtLogin_SPC.Size = new System.Drawing.Size(464, 22);
            this.txtLogin_SPC.TabIndex = 2;
            // 
            // grpSISGST
            // 
            this.grpSISGST.Controls.Add(this.txtPassword_SISGST);
            this.grpSISGST.Controls.Add(this.txtLogin_SISGST);
            this.grpSISGST.Controls.Add(this.labelControl3);
            this.grpSISGST.Controls.Add(this.labelControl4);
            this.grpSISGST.Location = new System.Drawing.Point(12, 118);
            this.grpSISGST.Name = "grpSISGST";
            this.grpSISGST.Size = new System.Drawing.Size(557, 100);
            this.grpSISGST.TabIndex = 4;
            this.grpSISGST.TabStop = false;
            this.grpSISGST.Text = "Account";
            // 
            // txtPassword_SISGST
            // 
            this.txtPassword_SISGST.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword_SISGST.Location = new System.Drawing.Point(78, 56);
            this.txtPassword_SISGST.Name = "txtPassword_SISGST";
            this.txtPassword_SISGST.Properties.UseSystemPasswordChar = true;
            this.txtPassword_SISGST.Size = new System.Drawing.Size(464, 22);
            this.txtPassword_SISGST.TabIndex = 3;
            // 
            // txtLogin_SISGST
            // 
            this.txtLogin_SISGST.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLogin_SISGST.Location = new System.Drawing.Point(78, 28);
            this.txtLogin_SISGST.Name = "txtLogin_SISGST";
            this.txtLogin_SISGST.Size = new System.Drawing.Size(464, 22);
            this.txtLogin_SISGST.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(42, 31);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(30, 16);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Login";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(17, 59);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(55, 16);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "Password";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.Location = new System.Drawing.Point(496, 335);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(73, 28);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Location = new System.Drawing.Point(415, 335);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(73, 28);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // grpSISAUDIT
            // 
            this.grpSISAUDIT.Controls.Add(this.txtPassword_SISAUDIT);
            this.grpSISAUDIT.Controls.Add(this.txtLogin_SISAUDIT);
            this.grpSISAUDIT.Controls.Add(this.labelControl5);
            this.grpSISAUDIT.Controls.Add(this.labelControl6);
            this.grpSISAUDIT.Location = new System.Drawing.Point(12, 224);
            this.grpSISAUDIT.Name = "grpSISAUDIT";
            this.grpSISAUDIT.Size = new System.Drawing.Size(557, 100);
            this.grpSISAUDIT.TabIndex = 5;
            this.grpSISAUDIT.TabStop = false;
            this.grpSISAUDIT.Text = "Audit";
            // 
            // txtPassword_SISAUDIT
            // 
            this.txtPassword_SISAUDIT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword_SISAUDIT.Location = new System.Drawing.Point(78, 56);
            this.txtPassword_SISAUDIT.Name = "txtPassword_SISAUDIT";
            this.txtPassword_SISAUDIT.Properties.UseSystemPasswordChar = true;
            this.txtPassword_SISAUDIT.Size = new System.Drawing.Size(464, 22);
            this.txtPassword_SISAUDIT.TabIndex = 3;
            // 
            // txtLogin_SISAUDIT
            // 
            this.txtLogin_SISAUDIT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLogin_SISAUDIT.Location = new System.Drawing.Point(78, 28);
            this.txtLogin_SISAUDIT.Name = "txtLogin_SISAUDIT";
            this.txtLogin_SISAUDIT.Size = new System.Drawing.Size(464, 22);
            this.txtLogin_SISAUDIT.TabIndex = 2;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(42, 31);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(30, 16);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Login";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(17, 59);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(55, 16);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "Password";
            // 
            // frmConnectionString
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 378);
            this.Controls.Add(this.grpSISAUDIT);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpSISGST);
            this.Controls.Add(this.grpSPC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConnectionString";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SQL credential";
            this.grpSPC.ResumeLayout(false);
            this.grpSPC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword_SPC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogin_SPC.Properties)).EndInit();
            this.grpSISGST.ResumeLayout(false);
            this.grpSISGST.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword_SISGST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogin_SISGST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.grpSISAUDIT.ResumeLayout(false);
            this.grpSISAUDIT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword_SISAUDIT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLogin_SISAUDIT.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
