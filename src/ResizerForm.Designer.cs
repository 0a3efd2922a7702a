namespace ImageToaster
{
    partial class ResizerForm
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ResizerForm ) );
			this.lblImgFile = new System.Windows.Forms.Label();
			this.radAbsSize = new System.Windows.Forms.RadioButton();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnSkip = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radFbProfilePic = new System.Windows.Forms.RadioButton();
			this.radFbCoverPhoto = new System.Windows.Forms.RadioButton();
			this.lblWidth = new System.Windows.Forms.Label();
			this.lblHeight = new System.Windows.Forms.Label();
			this.lblPixelsWidth = new System.Windows.Forms.Label();
			this.lblPixelsHeight = new System.Windows.Forms.Label();
			this.chkProportional = new System.Windows.Forms.CheckBox();
			this.radPercentage = new System.Windows.Forms.RadioButton();
			this.lblPercentage = new System.Windows.Forms.Label();
			this.cmbPercent = new System.Windows.Forms.ComboBox();
			this.chkOverwrite = new System.Windows.Forms.CheckBox();
			this.numHeight = new NumericTextBox();
			this.numWidth = new NumericTextBox();
			this.picBox = new System.Windows.Forms.PictureBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)( this.picBox ) ).BeginInit();
			this.SuspendLayout();
			// 
			// lblImgFile
			// 
			resources.ApplyResources( this.lblImgFile, "lblImgFile" );
			this.lblImgFile.BackColor = System.Drawing.Color.Transparent;
			this.lblImgFile.Name = "lblImgFile";
			this.lblImgFile.Click += new System.EventHandler( this.lblImgFile_Click );
			this.lblImgFile.MouseEnter += new System.EventHandler( this.lblImgFile_MouseEnter );
			this.lblImgFile.MouseLeave += new System.EventHandler( this.lblImgFile_MouseLeave );
			// 
			// radAbsSize
			// 
			resources.ApplyResources( this.radAbsSize, "radAbsSize" );
			this.radAbsSize.BackColor = System.Drawing.Color.Transparent;
			this.radAbsSize.Name = "radAbsSize";
			this.radAbsSize.UseVisualStyleBackColor = false;
			this.radAbsSize.CheckedChanged += new System.EventHandler( this.radAbsSize_CheckedChanged );
			// 
			// btnOk
			// 
			resources.ApplyResources( this.btnOk, "btnOk" );
			this.btnOk.ForeColor = System.Drawing.Color.Black;
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler( this.btnOk_Click );
			// 
			// btnSkip
			// 
			resources.ApplyResources( this.btnSkip, "btnSkip" );
			this.btnSkip.Name = "btnSkip";
			this.btnSkip.UseVisualStyleBackColor = true;
			this.btnSkip.Click += new System.EventHandler( this.btnSkip_Click );
			// 
			// groupBox1
			// 
			resources.ApplyResources( this.groupBox1, "groupBox1" );
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add( this.radFbProfilePic );
			this.groupBox1.Controls.Add( this.radFbCoverPhoto );
			this.groupBox1.ForeColor = System.Drawing.Color.Blue;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// radFbProfilePic
			// 
			resources.ApplyResources( this.radFbProfilePic, "radFbProfilePic" );
			this.radFbProfilePic.Name = "radFbProfilePic";
			this.radFbProfilePic.UseVisualStyleBackColor = true;
			this.radFbProfilePic.CheckedChanged += new System.EventHandler( this.radFbProfilePic_CheckedChanged );
			// 
			// radFbCoverPhoto
			// 
			resources.ApplyResources( this.radFbCoverPhoto, "radFbCoverPhoto" );
			this.radFbCoverPhoto.Name = "radFbCoverPhoto";
			this.radFbCoverPhoto.UseVisualStyleBackColor = true;
			this.radFbCoverPhoto.CheckedChanged += new System.EventHandler( this.radFbCoverPhoto_CheckedChanged );
			// 
			// lblWidth
			// 
			resources.ApplyResources( this.lblWidth, "lblWidth" );
			this.lblWidth.BackColor = System.Drawing.Color.Transparent;
			this.lblWidth.Name = "lblWidth";
			// 
			// lblHeight
			// 
			resources.ApplyResources( this.lblHeight, "lblHeight" );
			this.lblHeight.BackColor = System.Drawing.Color.Transparent;
			this.lblHeight.Name = "lblHeight";
			// 
			// lblPixelsWidth
			// 
			resources.ApplyResources( this.lblPixelsWidth, "lblPixelsWidth" );
			this.lblPixelsWidth.BackColor = System.Drawing.Color.Transparent;
			this.lblPixelsWidth.Name = "lblPixelsWidth";
			// 
			// lblPixelsHeight
			// 
			resources.ApplyResources( this.lblPixelsHeight, "lblPixelsHeight" );
			this.lblPixelsHeight.BackColor = System.Drawing.Color.Transparent;
			this.lblPixelsHeight.Name = "lblPixelsHeight";
			// 
			// chkProportional
			// 
			resources.ApplyResources( this.chkProportional, "chkProportional" );
			this.chkProportional.BackColor = System.Drawing.Color.Transparent;
			this.chkProportional.Name = "chkProportional";
			this.chkProportional.UseVisualStyleBackColor = false;
			this.chkProportional.CheckedChanged += new System.EventHandler( this.chkProportional_CheckedChanged );
			// 
			// radPercentage
			// 
			resources.ApplyResources( this.radPercentage, "radPercentage" );
			this.radPercentage.BackColor = System.Drawing.Color.Transparent;
			this.radPercentage.Checked = true;
			this.radPercentage.Name = "radPercentage";
			this.radPercentage.TabStop = true;
			this.radPercentage.UseVisualStyleBackColor = false;
			this.radPercentage.CheckedChanged += new System.EventHandler( this.radPercentage_CheckedChanged );
			// 
			// lblPercentage
			// 
			resources.ApplyResources( this.lblPercentage, "lblPercentage" );
			this.lblPercentage.BackColor = System.Drawing.Color.Transparent;
			this.lblPercentage.Name = "lblPercentage";
			// 
			// cmbPercent
			// 
			resources.ApplyResources( this.cmbPercent, "cmbPercent" );
			this.cmbPercent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPercent.FormattingEnabled = true;
			this.cmbPercent.Items.AddRange( new object[] {
            resources.GetString( "cmbPercent.Items" ),
            resources.GetString( "cmbPercent.Items1" ),
            resources.GetString( "cmbPercent.Items2" ),
            resources.GetString( "cmbPercent.Items3" ),
            resources.GetString( "cmbPercent.Items4" )} );
			this.cmbPercent.Name = "cmbPercent";
			this.cmbPercent.SelectedIndexChanged += new System.EventHandler( this.cmbPercent_SelectedIndexChanged );
			// 
			// chkOverwrite
			// 
			resources.ApplyResources( this.chkOverwrite, "chkOverwrite" );
			this.chkOverwrite.BackColor = System.Drawing.Color.Transparent;
			this.chkOverwrite.Name = "chkOverwrite";
			this.chkOverwrite.UseVisualStyleBackColor = false;
			// 
			// numHeight
			// 
			resources.ApplyResources( this.numHeight, "numHeight" );
			this.numHeight.Maximum = 9000;
			this.numHeight.Minimum = 1;
			this.numHeight.Name = "numHeight";
			this.numHeight.Value = 100;
			this.numHeight.TextChanged += new System.EventHandler( this.numHeight_TextChanged );
			// 
			// numWidth
			// 
			resources.ApplyResources( this.numWidth, "numWidth" );
			this.numWidth.Maximum = 9000;
			this.numWidth.Minimum = 1;
			this.numWidth.Name = "numWidth";
			this.numWidth.Value = 100;
			this.numWidth.TextChanged += new System.EventHandler( this.numWidth_TextChanged );
			// 
			// picBox
			// 
			resources.ApplyResources( this.picBox, "picBox" );
			this.picBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picBox.Name = "picBox";
			this.picBox.TabStop = false;
			// 
			// ResizerForm
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.chkOverwrite );
			this.Controls.Add( this.cmbPercent );
			this.Controls.Add( this.numHeight );
			this.Controls.Add( this.numWidth );
			this.Controls.Add( this.chkProportional );
			this.Controls.Add( this.lblPixelsHeight );
			this.Controls.Add( this.lblPixelsWidth );
			this.Controls.Add( this.lblHeight );
			this.Controls.Add( this.lblWidth );
			this.Controls.Add( this.groupBox1 );
			this.Controls.Add( this.btnSkip );
			this.Controls.Add( this.btnOk );
			this.Controls.Add( this.lblPercentage );
			this.Controls.Add( this.radAbsSize );
			this.Controls.Add( this.radPercentage );
			this.Controls.Add( this.picBox );
			this.Controls.Add( this.lblImgFile );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ResizerForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler( this.ResizerForm_Load );
			this.Paint += new System.Windows.Forms.PaintEventHandler( this.ResizerForm_Paint );
			this.groupBox1.ResumeLayout( false );
			this.groupBox1.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.picBox ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

        }

        #endregion

		private System.Windows.Forms.Label lblImgFile;
		private System.Windows.Forms.PictureBox picBox;
		private System.Windows.Forms.RadioButton radAbsSize;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnSkip;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radFbProfilePic;
		private System.Windows.Forms.RadioButton radFbCoverPhoto;
		private System.Windows.Forms.Label lblWidth;
		private System.Windows.Forms.Label lblHeight;
		private System.Windows.Forms.Label lblPixelsWidth;
		private System.Windows.Forms.Label lblPixelsHeight;
		private System.Windows.Forms.CheckBox chkProportional;
		private NumericTextBox numWidth;
		private NumericTextBox numHeight;
		private System.Windows.Forms.RadioButton radPercentage;
		private System.Windows.Forms.Label lblPercentage;
		private System.Windows.Forms.ComboBox cmbPercent;
		private System.Windows.Forms.CheckBox chkOverwrite;


    }
}
