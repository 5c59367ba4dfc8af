namespace miraRix
{
    partial class GridDimensionsFrm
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
            this.teXDir = new DevExpress.XtraEditors.TextEdit();
            this.lblXDir = new DevExpress.XtraEditors.LabelControl();
            this.teYDir = new DevExpress.XtraEditors.TextEdit();
            this.lblYDir = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pcDialog)).BeginInit();
            this.pcDialog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teXDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teYDir.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pcDialog
            // 
            this.pcDialog.Location = new System.Drawing.Point(0, 80);
            this.pcDialog.Size = new System.Drawing.Size(205, 43);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOk.Location = new System.Drawing.Point(17, 8);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(116, 8);
            // 
            // ttcCommon
            // 
            this.ttcCommon.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ttcCommon.Appearance.Options.UseFont = true;
            // 
            // teXDir
            // 
            this.teXDir.Location = new System.Drawing.Point(133, 12);
            this.teXDir.Name = "teXDir";
            this.teXDir.Properties.Appearance.Options.UseTextOptions = true;
            this.teXDir.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.teXDir.Size = new System.Drawing.Size(48, 20);
            this.teXDir.TabIndex = 4;
            // 
            // lblXDir
            // 
            this.lblXDir.Location = new System.Drawing.Point(25, 15);
            this.lblXDir.Name = "lblXDir";
            this.lblXDir.Size = new System.Drawing.Size(75, 13);
            this.lblXDir.TabIndex = 3;
            this.lblXDir.Text = "x-direction step";
            // 
            // teYDir
            // 
            this.teYDir.Location = new System.Drawing.Point(133, 38);
            this.teYDir.Name = "teYDir";
            this.teYDir.Properties.Appearance.Options.UseTextOptions = true;
            this.teYDir.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.teYDir.Size = new System.Drawing.Size(48, 20);
            this.teYDir.TabIndex = 6;
            // 
            // lblYDir
            // 
            this.lblYDir.Location = new System.Drawing.Point(25, 41);
            this.lblYDir.Name = "lblYDir";
            this.lblYDir.Size = new System.Drawing.Size(75, 13);
            this.lblYDir.TabIndex = 5;
            this.lblYDir.Text = "y-direction step";
            // 
            // GridDimensionsFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(205, 123);
            this.Controls.Add(this.teYDir);
            this.Controls.Add(this.lblYDir);
            this.Controls.Add(this.teXDir);
            this.Controls.Add(this.lblXDir);
            this.Name = "GridDimensionsFrm";
            this.Text = "Grid dimensions";
            this.Load += new System.EventHandler(this.GridDimensionsFrm_Load);
            this.Controls.SetChildIndex(this.pcDialog, 0);
            this.Controls.SetChildIndex(this.lblXDir, 0);
            this.Controls.SetChildIndex(this.teXDir, 0);
            this.Controls.SetChildIndex(this.lblYDir, 0);
            this.Controls.SetChildIndex(this.teYDir, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pcDialog)).EndInit();
            this.pcDialog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teXDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teYDir.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit teXDir;
        private DevExpress.XtraEditors.LabelControl lblXDir;
        private DevExpress.XtraEditors.TextEdit teYDir;
        private DevExpress.XtraEditors.LabelControl lblYDir;
    }
}
