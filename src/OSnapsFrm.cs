/*
 * Shows a modal dialog with one check box per object-snap flag of a drawing document and writes
 * the chosen flags back as a bitmask. Check boxes are tied to the OsnapMode enum by name: a flag
 * takes part only when exactly one control named "cb" plus its enum name exists. The constructor
 * clears every box, then ticks those whose flag is set in the document. OK rebuilds the document's
 * mask from the boxes. Labels named "lbl" plus a key get an icon image in place of their text.
 */
#region Using directives

using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using VectorDraw.Professional.vdObjects;
using ILVSLib;
using System.Resources;
using VectorDraw.Geometry;
using ILStandardLIB;
#endregion

namespace miraRix {
    public class OSnapsFrm : ilForm {
        private CheckEdit cbEND;
        private CheckEdit cbMID;
        private CheckEdit cbCEN;
        private CheckEdit cbAPPARENTINT;
        private CheckEdit cbINS;
        private CheckEdit cbPER;
        private CheckEdit cbNEA;
        private CheckEdit cbNODE;
        private CheckEdit cbINTERS;
        private CheckEdit cbQUA;
        private CheckEdit cbTANG;
        private SimpleButton sbSelectAll;
        private SimpleButton sbClearAll;
        private SimpleButton sbDefault;
        private SimpleButton sbOk;
        private SimpleButton sbCancel;
        private Label lblEndPoint;
        private Label lblMidPoint;
        private Label lblCenter;
        private Label lblApparentIntersection;
        private Label lblInsertion;
        private Label lblPerpendicular;
        private Label lblNearest;
        private Label lblNode;
        private Label lblIntersection;
        private Label lblQuandrant;
        private Label lblTangent;

        // Launch and look after the form
        public static bool SetOsnapMode(Guid operationId, vdDocument aDoc, ref OsnapMode storeOsnapMode) {
            // The document's osnapMode is written by the OK handler before the dialog closes, so
            // after OK it already holds the new mask. It is copied into the ref argument, and the
            // method returns true. On cancel, both stay unchanged.
            using (var OSnapsFr = new OSnapsFrm(operationId, aDoc)) {
                if (OSnapsFr.ShowDialog() == DialogResult.OK) {
                    storeOsnapMode = aDoc.osnapMode;
                    return true;
                }
            }
            return false;
        }

        vdDocument fDoc = null;
        CheckEdit[] OSnapBtns = new CheckEdit[2];
        System.Windows.Forms.ImageList fIcons = null;
        private System.ComponentModel.IContainer components = null;

        // Constructor   
        public OSnapsFrm(Guid operationId, vdDocument aDoc) : base(operationId) {
            InitializeComponent();
            // The three null arguments and false are passed to the base form's PrepareControls.
            PrepareControls(null, null, null, false);

            fDoc = aDoc;
            SetLabelsIcons();
            // The designer sets every box to checked, so all are cleared first. Only flags set in
            // the document end up ticked.
            SetAll(false);

            foreach (OsnapMode Val in Enum.GetValues(typeof(OsnapMode))) {
                // Any nonzero AND result counts as set. For example, if the mask holds END and
                // CEN, only cbEND and cbCEN are ticked.
                if ((aDoc.osnapMode & Val) > 0) {
                    Control[] CndCtrl = this.Controls.Find(string.Format("cb{0}", Val.ToString()), true);
                    if (CndCtrl.Length == 1) {
                        (CndCtrl[0] as CheckEdit).Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Collects the label names without their three-letter prefix, for example "lblNode"
        /// becomes "Node". They are joined with semicolons in Controls order and used as image
        /// keys.
        /// </summary>
        void SetLabelsIcons() {
            string CtrlsNames = string.Empty;
            foreach (Control Ctrl in this.Controls)
                if (Ctrl is Label)
                    CtrlsNames = CtrlsNames == string.Empty ? Ctrl.Name.Remove(0, 3) : string.Format("{0};{1}", CtrlsNames, Ctrl.Name.Remove(0, 3));
            fIcons = ilStandardLIB.RsrcMngr.LoadImages(null, CtrlsNames);

            // The loop depends on StrUpToToken shortening CtrlsNames on each call until it is
            // empty. A label with no matching image keeps its designer text.
            while (CtrlsNames != string.Empty) {
                string ImageName = ilStandardLIB.StrUpToToken(ref CtrlsNames, ";");
                int Index = fIcons.Images.IndexOfKey(ImageName);
                if (Index >= 0) {
                    int CtrlIndex = this.Controls.IndexOfKey("lbl" + ImageName);
                    (this.Controls[CtrlIndex] as Label).ImageList = fIcons;
                    (this.Controls[CtrlIndex] as Label).ImageIndex = Index;
                    (this.Controls[CtrlIndex] as Label).Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Only direct children of the form are visited, unlike the recursive Find used for the
        /// flags.
        /// </summary>
        void SetAll(bool Val) {
            for (int i = 0; i < this.Controls.Count; i++)
                if (this.Controls[i] is CheckEdit)
                    (this.Controls[i] as CheckEdit).Checked = Val;
        }

        private void sbSelectAll_Click(object sender, EventArgs e) {
            SetAll(true);
        }

        private void sbClearAll_Click(object sender, EventArgs e) {
            SetAll(false);
        }

        /// <summary>
        /// The default set is endpoint, center and intersection only.
        /// </summary>
        private void sbDefault_Click(object sender, EventArgs e) {
            SetAll(false);
            cbEND.Checked = true;
            cbCEN.Checked = true;
            cbINTERS.Checked = true;
        }

        private void sbOk_Click(object sender, EventArgs e) {
            // Starts from an empty mask, so unchecked flags are dropped, not kept from before. For
            // example, with cbEND and cbINTERS checked the result is END | INTERS.
            fDoc.osnapMode = 0;
            foreach (OsnapMode Val in Enum.GetValues(typeof(OsnapMode))) {
                Control[] CndCtrl = this.Controls.Find(string.Format("cb{0}", Val.ToString()), true);
                if (CndCtrl.Length == 1 && (CndCtrl[0] as CheckEdit).Checked) {
                    fDoc.osnapMode |= Val;
                }
            }
            // Setting DialogResult closes the modal dialog. Cancel closes through the DialogResult
            // the designer sets on sbCancel.
            DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.cbEND = new DevExpress.XtraEditors.CheckEdit();
            this.cbMID = new DevExpress.XtraEditors.CheckEdit();
            this.cbCEN = new DevExpress.XtraEditors.CheckEdit();
            this.cbAPPARENTINT = new DevExpress.XtraEditors.CheckEdit();
            this.cbINS = new DevExpress.XtraEditors.CheckEdit();
            this.cbPER = new DevExpress.XtraEditors.CheckEdit();
            this.cbNEA = new DevExpress.XtraEditors.CheckEdit();
            this.cbNODE = new DevExpress.XtraEditors.CheckEdit();
            this.cbINTERS = new DevExpress.XtraEditors.CheckEdit();
            this.cbQUA = new DevExpress.XtraEditors.CheckEdit();
            this.cbTANG = new DevExpress.XtraEditors.CheckEdit();
            this.sbSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.sbClearAll = new DevExpress.XtraEditors.SimpleButton();
            this.sbDefault = new DevExpress.XtraEditors.SimpleButton();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblEndPoint = new System.Windows.Forms.Label();
            this.lblMidPoint = new System.Windows.Forms.Label();
            this.lblCenter = new System.Windows.Forms.Label();
            this.lblApparentIntersection = new System.Windows.Forms.Label();
            this.lblInsertion = new System.Windows.Forms.Label();
            this.lblPerpendicular = new System.Windows.Forms.Label();
            this.lblNearest = new System.Windows.Forms.Label();
            this.lblNode = new System.Windows.Forms.Label();
            this.lblIntersection = new System.Windows.Forms.Label();
            this.lblQuandrant = new System.Windows.Forms.Label();
            this.lblTangent = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cbEND.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCEN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAPPARENTINT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbINS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPER.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNEA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNODE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbINTERS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbQUA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTANG.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbEND
            // 
            this.cbEND.EditValue = true;
            this.cbEND.Location = new System.Drawing.Point(58, 12);
            this.cbEND.Name = "cbEND";
            this.cbEND.Properties.AppearanceFocused.Image = null;
            this.cbEND.Properties.AppearanceFocused.Options.UseImage = true;
            this.cbEND.Properties.Caption = "¢êñï (Endpoint)";
            this.cbEND.Size = new System.Drawing.Size(122, 19);
            this.cbEND.TabIndex = 2;
            // 
            // cbMID
            // 
            this.cbMID.EditValue = true;
            this.cbMID.Location = new System.Drawing.Point(58, 37);
            this.cbMID.Name = "cbMID";
            this.cbMID.Properties.AppearanceFocused.Image = null;
            this.cbMID.Properties.AppearanceFocused.Options.UseImage = true;
            this.cbMID.Properties.Caption = "ÌÝóï (Midpoint)";
            this.cbMID.Size = new System.Drawing.Size(122, 19);
            this.cbMID.TabIndex = 4;
            // 
            // cbCEN
            // 
            this.cbCEN.EditValue = true;
            this.cbCEN.Location = new System.Drawing.Point(58, 62);
            this.cbCEN.Name = "cbCEN";
            this.cbCEN.Properties.AppearanceFocused.Image = null;
            this.cbCEN.Properties.AppearanceFocused.Options.UseImage = true;
            this.cbCEN.Properties.Caption = "ÊÝíôñï (Center)";
            this.cbCEN.Size = new System.Drawing.Size(155, 19);
            this.cbCEN.TabIndex = 6;
            // 
            // cbAPPARENTINT
            // 
            this.cbAPPARENTINT.EditValue = true;
            this.cbAPPARENTINT.Location = new System.Drawing.Point(58, 87);
            this.cbAPPARENTINT.Name = "cbAPPARENTINT";
            this.cbAPPARENTINT.Properties.AppearanceFocused.Image = null;
            this.cbAPPARENTINT.Properties.AppearanceFocused.Options.UseImage = true;
            this.cbAPPARENTINT.Properties.Caption = "ÍïçôÞ ôïìÞ (Apparent intersection)";
            this.cbAPPARENTINT.Size = new System.Drawing.Size(219, 19);
            this.cbAPPARENTINT.TabIndex = 8;
            // 
            // cbINS
            // 
            this.cbINS.EditValue = true;
            this.cbINS.Location = new System.Drawing.Point(58, 112);
            this.cbINS.Name = "cbINS";
            this.cbINS.Properties.AppearanceFocused.Image = null;
            this.cbINS.Properties.AppearanceFocused.Options.UseImage = true;
            this.cbINS.Properties.Caption = "ÐáñåìâïëÞ (Insertion)";
            this.cbINS.Size = new System.Drawing.Size(175, 19);
            this.cbINS.TabIndex = 10;
            // 
            // cbPER
            // 
            this.cbPER.EditValue = true;
            this.cbPER.Location = new System.Drawing.Point(58, 137);
            this.cbPER.Name = "cbPER";
            this.cbPER.Properties.AppearanceFocused.Image = null;
            this.cbPER.Properties.AppearanceFocused.Options.UseImage = true;
            this.cbPER.Properties.Caption = "ÊÜèåôïò (Perpendicular)";
            this.cbPER.Size = new System.Drawing.Size(155, 19);
            this.cbPER.TabIndex = 12;
            // 
            // cbNEA
            // 
            this.cbNEA.EditValue = true;
            this.cbNEA.Location = new System.Drawing.Point(58, 162);
            this.cbNEA.Name = "cbNEA";
            this.cbNEA.Properties.AppearanceFocused.Image = null;
            this.cbNEA.Properties.AppearanceFocused.Options.UseImage = true;
            this.cbNEA.Properties.Caption = "ÐëçóéÝóôåñï (Nearest)";
            this.cbNEA.Size = new System.Drawing.Size(155, 19);
            this.cbNEA.TabIndex = 14;
            // 
            // cbNODE
            // 
            this.cbNODE.EditValue = true;
            this.cbNODE.Location = new System.Drawing.Point(58, 187);
            this.cbNODE.Name = "cbNODE";
            this.cbNODE.Properties.AppearanceFocused.Image = null;
            this.cbNODE.Properties.AppearanceFocused.Options.UseImage = true;
            this.cbNODE.Properties.Caption = "Êüìâïò (Node)";
            this.cbNODE.Size = new System.Drawing.Size(155, 19);
            this.cbNODE.TabIndex = 16;
            // 
            // cbINTERS
            // 
            this.cbINTERS.EditValue = true;
            this.cbINTERS.Location = new System.Drawing.Point(58, 212);
            this.cbINTERS.Name = "cbINTERS";
            this.cbINTERS.Properties.AppearanceFocused.Image = null;
            this.cbINTERS.Properties.AppearanceFocused.Options.UseImage = true;
            this.cbINTERS.Properties.Caption = "ÔïìÞ (Intersection)";
            this.cbINTERS.Size = new System.Drawing.Size(155, 19);
            this.cbINTERS.TabIndex = 18;
            // 
            // cbQUA
            // 
            this.cbQUA.EditValue = true;
            this.cbQUA.Location = new System.Drawing.Point(58, 237);
            this.cbQUA.Name = "cbQUA";
            this.cbQUA.Properties.AppearanceFocused.Image = null;
            this.cbQUA.Properties.AppearanceFocused.Options.UseImage = true;
            this.cbQUA.Properties.Caption = "Ôåôáñôïêýêëéï (Quandrant)";
            this.cbQUA.Size = new System.Drawing.Size(175, 19);
            this.cbQUA.TabIndex = 20;
            // 
            // cbTANG
            // 
            this.cbTANG.EditValue = true;
            this.cbTANG.Location = new System.Drawing.Point(58, 262);
            this.cbTANG.Name = "cbTANG";
            this.cbTANG.Properties.AppearanceFocused.Image = null;
            this.cbTANG.Properties.AppearanceFocused.Options.UseImage = true;
            this.cbTANG.Properties.Caption = "ÅöáðôïìÝíç (Tangent)";
            this.cbTANG.Size = new System.Drawing.Size(175, 19);
            this.cbTANG.TabIndex = 22;
            // 
            // sbSelectAll
            // 
            this.sbSelectAll.Location = new System.Drawing.Point(284, 14);
            this.sbSelectAll.Name = "sbSelectAll";
            this.sbSelectAll.Size = new System.Drawing.Size(101, 23);
            this.sbSelectAll.TabIndex = 24;
            this.sbSelectAll.Text = "ÅðéëïãÞ üëùí ";
            this.sbSelectAll.Click += new System.EventHandler(this.sbSelectAll_Click);
            // 
            // sbClearAll
            // 
            this.sbClearAll.Location = new System.Drawing.Point(284, 64);
            this.sbClearAll.Name = "sbClearAll";
            this.sbClearAll.Size = new System.Drawing.Size(101, 23);
            this.sbClearAll.TabIndex = 25;
            this.sbClearAll.Text = "Êáèáñéóìüò üëùí ";
            this.sbClearAll.Click += new System.EventHandler(this.sbClearAll_Click);
            // 
            // sbDefault
            // 
            this.sbDefault.Location = new System.Drawing.Point(284, 114);
            this.sbDefault.Name = "sbDefault";
            this.sbDefault.Size = new System.Drawing.Size(101, 23);
            this.sbDefault.TabIndex = 26;
            this.sbDefault.Text = "ÅðáíáöïñÜ";
            this.sbDefault.Click += new System.EventHandler(this.sbDefault_Click);
            // 
            // sbOk
            // 
            this.sbOk.Location = new System.Drawing.Point(176, 287);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new System.Drawing.Size(101, 23);
            this.sbOk.TabIndex = 27;
            this.sbOk.Text = "OK";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // sbCancel
            // 
            this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancel.Location = new System.Drawing.Point(284, 287);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new System.Drawing.Size(101, 23);
            this.sbCancel.TabIndex = 28;
            this.sbCancel.Text = "Áêýñùóç";
            // 
            // lblEndPoint
            // 
            this.lblEndPoint.ImageIndex = 0;
            this.lblEndPoint.Location = new System.Drawing.Point(18, 9);
            this.lblEndPoint.Name = "lblEndPoint";
            this.lblEndPoint.Size = new System.Drawing.Size(34, 23);
            this.lblEndPoint.TabIndex = 30;
            this.lblEndPoint.Text = "lblEndPoint";
            // 
            // lblMidPoint
            // 
            this.lblMidPoint.ImageIndex = 1;
            this.lblMidPoint.Location = new System.Drawing.Point(18, 34);
            this.lblMidPoint.Name = "lblMidPoint";
            this.lblMidPoint.Size = new System.Drawing.Size(34, 23);
            this.lblMidPoint.TabIndex = 31;
            this.lblMidPoint.Text = "lblMidPoint";
            // 
            // lblCenter
            // 
            this.lblCenter.ImageIndex = 2;
            this.lblCenter.Location = new System.Drawing.Point(18, 59);
            this.lblCenter.Name = "lblCenter";
            this.lblCenter.Size = new System.Drawing.Size(34, 23);
            this.lblCenter.TabIndex = 32;
            this.lblCenter.Text = "lblCenter";
            // 
            // lblApparentIntersection
            // 
            this.lblApparentIntersection.ImageIndex = 3;
            this.lblApparentIntersection.Location = new System.Drawing.Point(18, 84);
            this.lblApparentIntersection.Name = "lblApparentIntersection";
            this.lblApparentIntersection.Size = new System.Drawing.Size(34, 23);
            this.lblApparentIntersection.TabIndex = 33;
            this.lblApparentIntersection.Text = "lblApparentIntersection";
            // 
            // lblInsertion
            // 
            this.lblInsertion.ImageIndex = 4;
            this.lblInsertion.Location = new System.Drawing.Point(18, 109);
            this.lblInsertion.Name = "lblInsertion";
            this.lblInsertion.Size = new System.Drawing.Size(34, 23);
            this.lblInsertion.TabIndex = 34;
            this.lblInsertion.Text = "lblInsertion";
            // 
            // lblPerpendicular
            // 
            this.lblPerpendicular.ImageIndex = 5;
            this.lblPerpendicular.Location = new System.Drawing.Point(18, 134);
            this.lblPerpendicular.Name = "lblPerpendicular";
            this.lblPerpendicular.Size = new System.Drawing.Size(34, 23);
            this.lblPerpendicular.TabIndex = 35;
            this.lblPerpendicular.Text = "lblPerpendicular";
            // 
            // lblNearest
            // 
            this.lblNearest.ImageIndex = 6;
            this.lblNearest.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNearest.Location = new System.Drawing.Point(18, 159);
            this.lblNearest.Name = "lblNearest";
            this.lblNearest.Size = new System.Drawing.Size(34, 23);
            this.lblNearest.TabIndex = 36;
            this.lblNearest.Text = "lblNearest";
            // 
            // lblNode
            // 
            this.lblNode.ImageIndex = 7;
            this.lblNode.Location = new System.Drawing.Point(18, 184);
            this.lblNode.Name = "lblNode";
            this.lblNode.Size = new System.Drawing.Size(34, 23);
            this.lblNode.TabIndex = 37;
            this.lblNode.Text = "lblNode";
            // 
            // lblIntersection
            // 
            this.lblIntersection.ImageIndex = 8;
            this.lblIntersection.Location = new System.Drawing.Point(18, 209);
            this.lblIntersection.Name = "lblIntersection";
            this.lblIntersection.Size = new System.Drawing.Size(34, 23);
            this.lblIntersection.TabIndex = 38;
            this.lblIntersection.Text = "lblIntersection";
            // 
            // lblQuandrant
            // 
            this.lblQuandrant.ImageIndex = 9;
            this.lblQuandrant.Location = new System.Drawing.Point(18, 234);
            this.lblQuandrant.Name = "lblQuandrant";
            this.lblQuandrant.Size = new System.Drawing.Size(34, 23);
            this.lblQuandrant.TabIndex = 39;
            this.lblQuandrant.Text = "lblQuandrant";
            // 
            // lblTangent
            // 
            this.lblTangent.ImageIndex = 10;
            this.lblTangent.Location = new System.Drawing.Point(18, 259);
            this.lblTangent.Name = "lblTangent";
            this.lblTangent.Size = new System.Drawing.Size(34, 23);
            this.lblTangent.TabIndex = 40;
            this.lblTangent.Text = "lblTangent";
            // 
            // OSnapsFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 332);
            this.Controls.Add(this.lblTangent);
            this.Controls.Add(this.lblQuandrant);
            this.Controls.Add(this.lblIntersection);
            this.Controls.Add(this.lblNode);
            this.Controls.Add(this.lblNearest);
            this.Controls.Add(this.lblPerpendicular);
            this.Controls.Add(this.lblInsertion);
            this.Controls.Add(this.lblApparentIntersection);
            this.Controls.Add(this.lblCenter);
            this.Controls.Add(this.lblMidPoint);
            this.Controls.Add(this.lblEndPoint);
            this.Controls.Add(this.sbCancel);
            this.Controls.Add(this.sbOk);
            this.Controls.Add(this.sbDefault);
            this.Controls.Add(this.sbClearAll);
            this.Controls.Add(this.sbSelectAll);
            this.Controls.Add(this.cbTANG);
            this.Controls.Add(this.cbQUA);
            this.Controls.Add(this.cbINTERS);
            this.Controls.Add(this.cbNODE);
            this.Controls.Add(this.cbNEA);
            this.Controls.Add(this.cbPER);
            this.Controls.Add(this.cbINS);
            this.Controls.Add(this.cbAPPARENTINT);
            this.Controls.Add(this.cbCEN);
            this.Controls.Add(this.cbMID);
            this.Controls.Add(this.cbEND);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OSnapsFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Ñõèìßóåéò Ýëîçò óôá áíôéêåßìåíá";
            ((System.ComponentModel.ISupportInitialize)(this.cbEND.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCEN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAPPARENTINT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbINS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPER.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNEA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNODE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbINTERS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbQUA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTANG.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
