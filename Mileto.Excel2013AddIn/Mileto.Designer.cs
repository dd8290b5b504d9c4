namespace Mileto.Excel2013AddIn
{
    partial class Mileto : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Mileto()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabMileto = this.Factory.CreateRibbonTab();
            this.grpMiletoLogo = this.Factory.CreateRibbonGroup();
            this.btnGoToMileto = this.Factory.CreateRibbonButton();
            this.grpMileto = this.Factory.CreateRibbonGroup();
            this.btnMaps = this.Factory.CreateRibbonButton();
            this.btnAddDataset = this.Factory.CreateRibbonButton();
            this.btnReplace = this.Factory.CreateRibbonButton();
            this.btnDownload = this.Factory.CreateRibbonButton();
            this.grpUser = this.Factory.CreateRibbonGroup();
            this.lblWelcome = this.Factory.CreateRibbonLabel();
            this.lblGrpUserEmail = this.Factory.CreateRibbonLabel();
            this.separator1 = this.Factory.CreateRibbonSeparator();
            this.btnGrpUserLogout = this.Factory.CreateRibbonButton();
            this.grpUpdateHelp = this.Factory.CreateRibbonGroup();
            this.btnHelp = this.Factory.CreateRibbonButton();
            this.btnUpdate = this.Factory.CreateRibbonButton();
            this.tabMileto.SuspendLayout();
            this.grpMiletoLogo.SuspendLayout();
            this.grpMileto.SuspendLayout();
            this.grpUser.SuspendLayout();
            this.grpUpdateHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMileto
            // 
            this.tabMileto.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.tabMileto.Groups.Add(this.grpMiletoLogo);
            this.tabMileto.Groups.Add(this.grpMileto);
            this.tabMileto.Groups.Add(this.grpUser);
            this.tabMileto.Groups.Add(this.grpUpdateHelp);
            this.tabMileto.Label = "Mileto";
            this.tabMileto.Name = "tabMileto";
            // 
            // grpMiletoLogo
            // 
            this.grpMiletoLogo.Items.Add(this.btnGoToMileto);
            this.grpMiletoLogo.Label = " ";
            this.grpMiletoLogo.Name = "grpMiletoLogo";
            // 
            // btnGoToMileto
            // 
            this.btnGoToMileto.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnGoToMileto.Image = global::Mileto.Excel2013AddIn.Properties.Resources.mileto_swirl_64x64;
            this.btnGoToMileto.Label = "Mileto";
            this.btnGoToMileto.Name = "btnGoToMileto";
            this.btnGoToMileto.ShowImage = true;
            this.btnGoToMileto.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGoToMileto_Click);
            // 
            // grpMileto
            // 
            this.grpMileto.Items.Add(this.btnMaps);
            this.grpMileto.Items.Add(this.btnAddDataset);
            this.grpMileto.Items.Add(this.btnReplace);
            this.grpMileto.Items.Add(this.btnDownload);
            this.grpMileto.Label = " ";
            this.grpMileto.Name = "grpMileto";
            // 
            // btnMaps
            // 
            this.btnMaps.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnMaps.Image = global::Mileto.Excel2013AddIn.Properties.Resources.X_Add_on_Maps_icon_64x64;
            this.btnMaps.Label = "Maps";
            this.btnMaps.Name = "btnMaps";
            this.btnMaps.ScreenTip = "Open map.";
            this.btnMaps.ShowImage = true;
            this.btnMaps.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnMaps_Click);
            // 
            // btnAddDataset
            // 
            this.btnAddDataset.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnAddDataset.Image = global::Mileto.Excel2013AddIn.Properties.Resources.X_Add_on_Upload_icon_64x64;
            this.btnAddDataset.Label = "Upload";
            this.btnAddDataset.Name = "btnAddDataset";
            this.btnAddDataset.ScreenTip = "Create new dataset.";
            this.btnAddDataset.ShowImage = true;
            this.btnAddDataset.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnAddDataset_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnReplace.Image = global::Mileto.Excel2013AddIn.Properties.Resources.X_Add_on_Replace_icon_64x64;
            this.btnReplace.Label = "Replace";
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.ScreenTip = "Replace existing dataset.";
            this.btnReplace.ShowImage = true;
            this.btnReplace.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnReplace_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnDownload.Image = global::Mileto.Excel2013AddIn.Properties.Resources.X_Add_on_Download_icon_64x64;
            this.btnDownload.Label = "Download";
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.ScreenTip = "Download dataset.";
            this.btnDownload.ShowImage = true;
            this.btnDownload.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnDownload_Click);
            // 
            // grpUser
            // 
            this.grpUser.Items.Add(this.lblWelcome);
            this.grpUser.Items.Add(this.lblGrpUserEmail);
            this.grpUser.Items.Add(this.separator1);
            this.grpUser.Items.Add(this.btnGrpUserLogout);
            this.grpUser.Name = "grpUser";
            this.grpUser.Visible = false;
            // 
            // lblWelcome
            // 
            this.lblWelcome.Label = "You are signed in as";
            this.lblWelcome.Name = "lblWelcome";
            // 
            // lblGrpUserEmail
            // 
            this.lblGrpUserEmail.Label = " ";
            this.lblGrpUserEmail.Name = "lblGrpUserEmail";
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            // 
            // btnGrpUserLogout
            // 
            this.btnGrpUserLogout.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnGrpUserLogout.Image = global::Mileto.Excel2013AddIn.Properties.Resources.X_Add_on_Logout_icon_64x64;
            this.btnGrpUserLogout.Label = "Logout";
            this.btnGrpUserLogout.Name = "btnGrpUserLogout";
            this.btnGrpUserLogout.ScreenTip = "Log Out";
            this.btnGrpUserLogout.ShowImage = true;
            this.btnGrpUserLogout.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnGrpUserLogout_Click);
            // 
            // grpUpdateHelp
            // 
            this.grpUpdateHelp.Items.Add(this.btnHelp);
            this.grpUpdateHelp.Items.Add(this.btnUpdate);
            this.grpUpdateHelp.Name = "grpUpdateHelp";
            // 
            // btnHelp
            // 
            this.btnHelp.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnHelp.Image = global::Mileto.Excel2013AddIn.Properties.Resources.X_Add_on_Help_icon_64x64;
            this.btnHelp.Label = "Help";
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ShowImage = true;
            this.btnHelp.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnHelp_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnUpdate.Image = global::Mileto.Excel2013AddIn.Properties.Resources.X_Add_on_Update_icon_64x64;
            this.btnUpdate.Label = "Upgrade";
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.ShowImage = true;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnUpdate_Click);
            // 
            // Mileto
            // 
            this.Name = "Mileto";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.tabMileto);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.Mileto_Load);
            this.tabMileto.ResumeLayout(false);
            this.tabMileto.PerformLayout();
            this.grpMiletoLogo.ResumeLayout(false);
            this.grpMiletoLogo.PerformLayout();
            this.grpMileto.ResumeLayout(false);
            this.grpMileto.PerformLayout();
            this.grpUser.ResumeLayout(false);
            this.grpUser.PerformLayout();
            this.grpUpdateHelp.ResumeLayout(false);
            this.grpUpdateHelp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tabMileto;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpMileto;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpUser;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel lblGrpUserEmail;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel lblWelcome;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpMiletoLogo;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpUpdateHelp;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnGoToMileto;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnMaps;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnAddDataset;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnReplace;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnDownload;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnGrpUserLogout;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnHelp;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnUpdate;
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
    internal sealed class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        internal ThisRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory factory)
            : base(factory)
        {
        }

        internal Mileto Mileto
        {
            get { return this.GetRibbon<Mileto>(); }
        }
    }
}
