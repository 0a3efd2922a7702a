using System.ComponentModel;
using System.Windows.Forms;

namespace ImageToaster
{
    partial class CropperForm
    {
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CropperForm));
            this.panel = new System.Windows.Forms.Panel();
            this.chkOverwrite = new System.Windows.Forms.CheckBox();
            this.btnSkip = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.lblImgFile = new System.Windows.Forms.Label();
            this.imageResizer = new ImageToaster.ImageResizer();
            this.panel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // panel
            //
            this.panel.Controls.Add(this.chkOverwrite);
            this.panel.Controls.Add(this.btnSkip);
            this.panel.Controls.Add(this.btnOk);
            resources.ApplyResources(this.panel, "panel");
            this.panel.Name = "panel";
            this.panel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            //
            // chkOverwrite
            //
            resources.ApplyResources(this.chkOverwrite, "chkOverwrite");
            this.chkOverwrite.BackColor = System.Drawing.Color.Transparent;
            this.chkOverwrite.Name = "chkOverwrite";
            this.chkOverwrite.UseVisualStyleBackColor = false;
            //
            // btnSkip
            //
            resources.ApplyResources(this.btnSkip, "btnSkip");
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.UseVisualStyleBackColor = true;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            //
            // btnOk
            //
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ForeColor = System.Drawing.Color.Black;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            //
            // topPanel
            //
            this.topPanel.BackColor = System.Drawing.Color.White;
            this.topPanel.Controls.Add(this.lblImgFile);
            resources.ApplyResources(this.topPanel, "topPanel");
            this.topPanel.Name = "topPanel";
            //
            // lblImgFile
            //
            resources.ApplyResources(this.lblImgFile, "lblImgFile");
            this.lblImgFile.BackColor = System.Drawing.Color.Transparent;
            this.lblImgFile.Name = "lblImgFile";
            this.lblImgFile.Click += new System.EventHandler(this.lblImgFile_Click);
            //
            // imageResizer
            //
            this.imageResizer.BaseImage = null;
            resources.ApplyResources(this.imageResizer, "imageResizer");
            this.imageResizer.Name = "imageResizer";
            this.imageResizer.RequiredHeight = 0;
            this.imageResizer.RequiredWidth = 0;
            //
            // CropperForm
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.imageResizer);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CropperForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CropperForm_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private Panel panel;
        private CheckBox chkOverwrite;
        private Button btnSkip;
        private Button btnOk;
        private Panel topPanel;
        private Label lblImgFile;
        private ImageResizer imageResizer;
    }
}
