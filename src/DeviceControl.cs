using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.IO;

namespace BradeVel.Drivers.FJS_INVS
{
	/// <summary>
	/// Summary description for DeviceControl.
	/// </summary>
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.TextBox EditAddress;
		private System.Windows.Forms.Button bnDetails;
		public System.Windows.Forms.ComboBox ComboDeviceType;
		/// <summary>
		/// The numeric values are the model numbers stored in "dev,model". They also index the sdf
		/// file name array in bnDetails_Click, so values must not be reordered.
		/// </summary>
		private enum FJS_INVS_Series : ushort
		{
			FRENIC5000G11S_P11S = 0,
			FVR_E11S = 1,
			FVR_C11S = 2,
			FRENIC_MEGA = 3,
			FRENIC_Mini = 4,				
			FRENIC_Eco = 5,
			FRENIC_Multi = 6
		}
		public string path;
		public bool BitFlag;
		public string strDeviceType;
		private ResourceManager m_resxString;

		public	DeviceControl()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// This must exist before ControlInitialize adds entries to it. An empty table makes
			// DoDataExchange fail.
			m_Tbl = new System.Collections.Hashtable();

			// 컨트롤이 있을때 GetControl()함수를 호출해서 보관한다.
			EditAddress = (TextBox)ControlGet( "EditAddress" );
			ComboDeviceType = (ComboBox)ControlGet( "ComboDeviceType" );
			// Subscribing here keeps the details button state in step with every selection,
			// including selections made by code in DoDataExchange.
			ComboDeviceType.SelectedIndexChanged +=new EventHandler(ComboDeviceType_SelectedIndexChanged);
			// The resource strings give the sdf directory and the warning texts used by
			// bnDetails_Click.
			m_resxString = new ResourceManager("BradeVel.Drivers.FJS_INVS.String", Assembly.GetExecutingAssembly());
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
			this.bnDetails = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// bnDetails
			// 
			this.bnDetails.AccessibleDescription = resources.GetString("bnDetails.AccessibleDescription");
			this.bnDetails.AccessibleName = resources.GetString("bnDetails.AccessibleName");
			this.bnDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDetails.Anchor")));
			this.bnDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDetails.BackgroundImage")));
			this.bnDetails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDetails.Dock")));
			this.bnDetails.Enabled = ((bool)(resources.GetObject("bnDetails.Enabled")));
			this.bnDetails.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDetails.FlatStyle")));
			this.bnDetails.Font = ((System.Drawing.Font)(resources.GetObject("bnDetails.Font")));
			this.bnDetails.Image = ((System.Drawing.Image)(resources.GetObject("bnDetails.Image")));
			this.bnDetails.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDetails.ImageAlign")));
			this.bnDetails.ImageIndex = ((int)(resources.GetObject("bnDetails.ImageIndex")));
			this.bnDetails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDetails.ImeMode")));
			this.bnDetails.Location = ((System.Drawing.Point)(resources.GetObject("bnDetails.Location")));
			this.bnDetails.Name = "bnDetails";
			this.bnDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDetails.RightToLeft")));
			this.bnDetails.Size = ((System.Drawing.Size)(resources.GetObject("bnDetails.Size")));
			this.bnDetails.TabIndex = ((int)(resources.GetObject("bnDetails.TabIndex")));
			this.bnDetails.Text = resources.GetString("bnDetails.Text");
			this.bnDetails.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDetails.TextAlign")));
			this.bnDetails.Visible = ((bool)(resources.GetObject("bnDetails.Visible")));
			this.bnDetails.Click += new System.EventHandler(this.bnDetails_Click);
			// 
			// DeviceControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.bnDetails);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DeviceControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.bnDetails, 0);
			this.ResumeLayout(false);

		}
		#endregion
		//----------------------------------------------------------------------------------
		// overloading function
		public override	void	ControlInitialize( string strGroup, ushort usModel, string strAddress )
		{
			// This fills the device letters the user may pick and the code-to-letter map used by
			// DoDataExchange. The two must hold the same letters, since loading looks a letter up
			// by code and saving takes it from the combo text. Series and groups differ in which
			// letters they offer. A model number outside the enum adds nothing, so m_Tbl stays
			// empty.
			ComboBox cb = (ComboBox)ControlGet( "ComboDeviceType" );
			switch(strGroup)
			{
			case "guidsystemdevice" :
				BitFlag = false;
				switch((FJS_INVS_Series)usModel)
				{
					case FJS_INVS_Series.FRENIC5000G11S_P11S :
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("A");				// FRDST_D_A		0x85
						m_Tbl[0x85]	= "A";
						cb.Items.Add("o");				// FRDST_D_o		0x86
						m_Tbl[0x86]	= "o";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						break;
					case FJS_INVS_Series.FVR_E11S :
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("A");				// FRDST_D_A		0x85
						m_Tbl[0x85]	= "A";
						cb.Items.Add("o");				// FRDST_D_o		0x86
						m_Tbl[0x86]	= "o";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						break;
					case FJS_INVS_Series.FVR_C11S :
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("o");				// FRDST_D_o		0x86
						m_Tbl[0x86]	= "o";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						break;
					case FJS_INVS_Series.FRENIC_MEGA :
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("A");				// FRDST_D_A		0x85
						m_Tbl[0x85]	= "A";
						cb.Items.Add("o");				// FRDST_D_o		0x86
						m_Tbl[0x86]	= "o";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						break;
					case FJS_INVS_Series.FRENIC_Mini :
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						break;
					case FJS_INVS_Series.FRENIC_Eco :	
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("o");				// FRDST_D_o		0x86
						m_Tbl[0x86]	= "o";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						break;
					case FJS_INVS_Series.FRENIC_Multi :
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("A");				// FRDST_D_A		0x85
						m_Tbl[0x85]	= "A";
						cb.Items.Add("o");				// FRDST_D_o		0x86
						m_Tbl[0x86]	= "o";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						break;
				}
				break;
			// In bit addresses a "." separates the word part from the bit number, as in "00.00".
			case "guibitdevice" :
				BitFlag = true;
				// This must come before any address is shown or parsed in this group.
				SetSeparator(".");
				switch((FJS_INVS_Series)usModel)
				{
					case FJS_INVS_Series.FRENIC5000G11S_P11S :
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("A");				// FRDST_D_A		0x85
						m_Tbl[0x85]	= "A";
						cb.Items.Add("o");				// FRDST_D_o		0x86
						m_Tbl[0x86]	= "o";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						break;
					case FJS_INVS_Series.FVR_E11S :
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("A");				// FRDST_D_A		0x85
						m_Tbl[0x85]	= "A";
						cb.Items.Add("o");				// FRDST_D_o		0x86
						m_Tbl[0x86]	= "o";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						break;
					case FJS_INVS_Series.FVR_C11S :
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("o");				// FRDST_D_o		0x86
						m_Tbl[0x86]	= "o";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						break;
					case FJS_INVS_Series.FRENIC_MEGA :
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("A");				// FRDST_D_A		0x85
						m_Tbl[0x85]	= "A";
						cb.Items.Add("o");				// FRDST_D_o		0x86
						m_Tbl[0x86]	= "o";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						// Only FRENIC_MEGA offers b, r and d here. The other series with J to Z
						// skip those codes.
						cb.Items.Add("b");				// FRDST_D_b		0x89
						m_Tbl[0x89]	= "b";
						cb.Items.Add("r");				// FRDST_D_r		0x8a
						m_Tbl[0x8a]	= "r";
						cb.Items.Add("J");				// FRDST_D_J		0x8b
						m_Tbl[0x8b]	= "J";
						cb.Items.Add("d");				// FRDST_D_d		0x8c
						m_Tbl[0x8c]	= "d";
						cb.Items.Add("y");				// FRDST_D_y		0x8d
						m_Tbl[0x8d]	= "y";
						cb.Items.Add("W");				// FRDST_D_W		0x8e
						m_Tbl[0x8e]	= "W";
						cb.Items.Add("X");				// FRDST_D_X		0x8f
						m_Tbl[0x8f]	= "X";
						cb.Items.Add("Z");				// FRDST_D_Z		0x90
						m_Tbl[0x90]	= "Z";
						break;
					case FJS_INVS_Series.FRENIC_Mini :
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						cb.Items.Add("J");				// FRDST_D_J		0x8b
						m_Tbl[0x8b]	= "J";
						cb.Items.Add("y");				// FRDST_D_y		0x8d
						m_Tbl[0x8d]	= "y";
						cb.Items.Add("W");				// FRDST_D_W		0x8e
						m_Tbl[0x8e]	= "W";
						cb.Items.Add("X");				// FRDST_D_X		0x8f
						m_Tbl[0x8f]	= "X";
						cb.Items.Add("Z");				// FRDST_D_Z		0x90
						m_Tbl[0x90]	= "Z";
						break;
					case FJS_INVS_Series.FRENIC_Eco :	
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("o");				// FRDST_D_o		0x86
						m_Tbl[0x86]	= "o";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						cb.Items.Add("J");				// FRDST_D_J		0x8b
						m_Tbl[0x8b]	= "J";
						cb.Items.Add("y");				// FRDST_D_y		0x8d
						m_Tbl[0x8d]	= "y";
						cb.Items.Add("W");				// FRDST_D_W		0x8e
						m_Tbl[0x8e]	= "W";
						cb.Items.Add("X");				// FRDST_D_X		0x8f
						m_Tbl[0x8f]	= "X";
						cb.Items.Add("Z");				// FRDST_D_Z		0x90
						m_Tbl[0x90]	= "Z";
						break;
					case FJS_INVS_Series.FRENIC_Multi :
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("A");				// FRDST_D_A		0x85
						m_Tbl[0x85]	= "A";
						cb.Items.Add("o");				// FRDST_D_o		0x86
						m_Tbl[0x86]	= "o";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						cb.Items.Add("J");				// FRDST_D_J		0x8b
						m_Tbl[0x8b]	= "J";
						cb.Items.Add("y");				// FRDST_D_y		0x8d
						m_Tbl[0x8d]	= "y";
						cb.Items.Add("W");				// FRDST_D_W		0x8e
						m_Tbl[0x8e]	= "W";
						cb.Items.Add("X");				// FRDST_D_X		0x8f
						m_Tbl[0x8f]	= "X";
						cb.Items.Add("Z");				// FRDST_D_Z		0x90
						m_Tbl[0x90]	= "Z";
						break;
				}
				break;
			// Only the word group adds "m" with code 0x60. Its details button is disabled by
			// ComboDeviceType_SelectedIndexChanged.
			case "guiworddevice" :
				BitFlag = false;
				switch((FJS_INVS_Series)usModel)
				{
					case FJS_INVS_Series.FRENIC5000G11S_P11S :
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("A");				// FRDST_D_A		0x85
						m_Tbl[0x85]	= "A";
						cb.Items.Add("o");				// FRDST_D_o		0x86
						m_Tbl[0x86]	= "o";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						cb.Items.Add("m");				// FRDST_D_m		0x60
						m_Tbl[0x60]	= "m";
						break;
					case FJS_INVS_Series.FVR_E11S :
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("A");				// FRDST_D_A		0x85
						m_Tbl[0x85]	= "A";
						cb.Items.Add("o");				// FRDST_D_o		0x86
						m_Tbl[0x86]	= "o";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						cb.Items.Add("m");				// FRDST_D_m		0x60
						m_Tbl[0x60]	= "m";
						break;
					case FJS_INVS_Series.FVR_C11S :
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("o");				// FRDST_D_o		0x86
						m_Tbl[0x86]	= "o";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						cb.Items.Add("m");				// FRDST_D_m		0x60
						m_Tbl[0x60]	= "m";
						break;
					case FJS_INVS_Series.FRENIC_MEGA :
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("A");				// FRDST_D_A		0x85
						m_Tbl[0x85]	= "A";
						cb.Items.Add("o");				// FRDST_D_o		0x86
						m_Tbl[0x86]	= "o";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						cb.Items.Add("b");				// FRDST_D_b		0x89
						m_Tbl[0x89]	= "b";
						cb.Items.Add("r");				// FRDST_D_r		0x8a
						m_Tbl[0x8a]	= "r";
						cb.Items.Add("J");				// FRDST_D_J		0x8b
						m_Tbl[0x8b]	= "J";
						cb.Items.Add("d");				// FRDST_D_d		0x8c
						m_Tbl[0x8c]	= "d";
						cb.Items.Add("y");				// FRDST_D_y		0x8d
						m_Tbl[0x8d]	= "y";
						cb.Items.Add("W");				// FRDST_D_W		0x8e
						m_Tbl[0x8e]	= "W";
						cb.Items.Add("X");				// FRDST_D_X		0x8f
						m_Tbl[0x8f]	= "X";
						cb.Items.Add("Z");				// FRDST_D_Z		0x90
						m_Tbl[0x90]	= "Z";
						cb.Items.Add("m");				// FRDST_D_m		0x60
						m_Tbl[0x60]	= "m";
						break;
					case FJS_INVS_Series.FRENIC_Mini :
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						cb.Items.Add("J");				// FRDST_D_J		0x8b
						m_Tbl[0x8b]	= "J";
						cb.Items.Add("y");				// FRDST_D_y		0x8d
						m_Tbl[0x8d]	= "y";
						cb.Items.Add("W");				// FRDST_D_W		0x8e
						m_Tbl[0x8e]	= "W";
						cb.Items.Add("X");				// FRDST_D_X		0x8f
						m_Tbl[0x8f]	= "X";
						cb.Items.Add("Z");				// FRDST_D_Z		0x90
						m_Tbl[0x90]	= "Z";
						cb.Items.Add("m");				// FRDST_D_m		0x60
						m_Tbl[0x60]	= "m";
						break;
					case FJS_INVS_Series.FRENIC_Eco :	
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("o");				// FRDST_D_o		0x86
						m_Tbl[0x86]	= "o";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						cb.Items.Add("J");				// FRDST_D_J		0x8b
						m_Tbl[0x8b]	= "J";
						cb.Items.Add("y");				// FRDST_D_y		0x8d
						m_Tbl[0x8d]	= "y";
						cb.Items.Add("W");				// FRDST_D_W		0x8e
						m_Tbl[0x8e]	= "W";
						cb.Items.Add("X");				// FRDST_D_X		0x8f
						m_Tbl[0x8f]	= "X";
						cb.Items.Add("Z");				// FRDST_D_Z		0x90
						m_Tbl[0x90]	= "Z";
						cb.Items.Add("m");				// FRDST_D_m		0x60
						m_Tbl[0x60]	= "m";
						break;
					case FJS_INVS_Series.FRENIC_Multi :
						cb.Items.Add("F");				// FRDST_D_F		0x80
						m_Tbl[0x80]	= "F";
						cb.Items.Add("E");				// FRDST_D_E		0x81
						m_Tbl[0x81]	= "E";
						cb.Items.Add("C");				// FRDST_D_C		0x82
						m_Tbl[0x82]	= "C";
						cb.Items.Add("P");				// FRDST_D_P		0x83
						m_Tbl[0x83]	= "P";
						cb.Items.Add("H");				// FRDST_D_H		0x84
						m_Tbl[0x84]	= "H";
						cb.Items.Add("A");				// FRDST_D_A		0x85
						m_Tbl[0x85]	= "A";
						cb.Items.Add("o");				// FRDST_D_o		0x86
						m_Tbl[0x86]	= "o";
						cb.Items.Add("S");				// FRDST_D_S		0x87
						m_Tbl[0x87]	= "S";
						cb.Items.Add("M");				// FRDST_D_M		0x88
						m_Tbl[0x88]	= "M";
						cb.Items.Add("J");				// FRDST_D_J		0x8b
						m_Tbl[0x8b]	= "J";
						cb.Items.Add("y");				// FRDST_D_y		0x8d
						m_Tbl[0x8d]	= "y";
						cb.Items.Add("W");				// FRDST_D_W		0x8e
						m_Tbl[0x8e]	= "W";
						cb.Items.Add("X");				// FRDST_D_X		0x8f
						m_Tbl[0x8f]	= "X";
						cb.Items.Add("Z");				// FRDST_D_Z		0x90
						m_Tbl[0x90]	= "Z";
						cb.Items.Add("m");				// FRDST_D_m		0x60
						m_Tbl[0x60]	= "m";
						break;
				}
				break;
			}
		}

		/// <summary>
		/// Moves the address between the controls and m_api["dev,address"]. Saving validates the
		/// typed address. Loading splits the stored address into a device letter and the rest.
		/// Returns 0 on success and uint.MaxValue on any failure, including exceptions. It returns
		/// uint.MaxValue at once if ControlInitialize filled no device letters, for example when
		/// the group string matched none of the three cases.
		/// </summary>
		public override uint DoDataExchange( bool bSave )
		{
			if ( m_Tbl.Count == 0 ) return uint.MaxValue;
			
			try 
			{
				// The model number indexes FJS_INVS_Series and the sdf file table. The two must
				// stay in the same order.
				ushort usModel = System.Convert.ToUInt16( m_api["dev,model"] );
				if ( bSave == true )
				{
					if( ComboDeviceType.SelectedIndex == -1) return uint.MaxValue;
					if( EditAddress.Text.Length <= 0 ) return uint.MaxValue;			
					// The letter comes from the combo box and is prefixed to the number typed by
					// the user. Both are checked for empty just above.
					string	temp_address = ComboDeviceType.Text + EditAddress.Text;
					bool bIsBit = false;
					byte[]	m_Item = null;
					if(this.Group == "guibitdevice")
						bIsBit = true;
					// The address is accepted only if it is at most 32 characters and converts to
					// an item and back. It must also be a system device when the group is
					// "guidsystemdevice". The string converted back is the one stored, so the
					// saved address is the normalized form, not the raw text.
					if ( temp_address.Length <= 32 &&
						m_api.StringToDeviceItem( usModel, temp_address, ref m_Item, bIsBit ) == 0 &&
						m_api.DeviceItemToString( usModel, m_Item, ref temp_address, bIsBit ) == 0 &&
						(this.Group!="guidsystemdevice" || 
						m_api.IsSystemDeviceItem( m_Item ) == true) )
					{
						m_api["dev,address"] = temp_address;
						return 0;
					}
					// On a failed save, the text is selected and focused so the user can retype
					// it. The method then falls through and returns uint.MaxValue.
					EditAddress.SelectAll();
					EditAddress.Focus();
				}
				else 
				{
					string	strAddress = (string)m_api["dev,address"];
					bool bIsBit = false;
					byte[]	m_Item = null;
					if(this.Group=="guibitdevice")
						bIsBit = true;
					if ( strAddress != null && 
						m_api.StringToDeviceItem( usModel, strAddress, ref m_Item, bIsBit ) == 0 &&
						(this.Group!="guidsystemdevice" || 
						m_api.IsSystemDeviceItem( m_Item ) == true) )
					{
						m_api.DeviceItemToString( usModel, m_Item, ref strAddress, bIsBit );
						
						// The device code is read from bytes 2 and 3 of the item, low byte first.
						// For example, bytes 0x80, 0x00 give 0x80, which maps to "F", and 0x60,
						// 0x00 give 0x60, which maps to "m". A code that this series and group did
						// not register returns null, so the default address path below is taken
						// instead.
						ushort	code = m_Item[2];
						code += (ushort)(m_Item[3] << 8);
						string	item = (string)m_Tbl[(int)code];
						if ( item != null && item != "" )
						{
							ComboDeviceType.Text = item;
							// This assumes the normalized string starts with the letter it maps
							// to. For example, "F12" fills the combo with "F" and the edit box
							// with "12". For a bit address such as "F12.03", the edit box gets
							// "12.03".
							EditAddress.Text = strAddress.Substring( item.Length );
							return 0;
						}
					}
					// The stored address was missing or invalid for this series and group, so fall
					// back to the driver's default. The type codes are 0 for system, 1 for bit and
					// 2 for word.
					byte bType;
					if(this.Group=="guidsystemdevice")
						bType = 0;
					else if(this.Group=="guibitdevice")
						bType = 1;
					else
						bType = 2;
					if ( m_api.GetDefaultAddress( usModel, bType, ref m_Item )==0 && m_api.DeviceItemToString( usModel, m_Item, ref strAddress, bIsBit) == 0 )
					{
						m_api["dev,address"] = strAddress;
						// The recursion stops only when the default address passes the checks
						// above. If the default itself fails to parse or maps to no letter, this
						// path repeats.
						return DoDataExchange(bSave);
					}
				}
			}
			catch
			{
				return uint.MaxValue;
			}
			return uint.MaxValue;
		}

		/// <summary>
		/// Opens the signal name list for the chosen series. First it normalizes the address in the
		/// edit box, or resets it to a placeholder when saving fails. strDeviceType and path are
		/// left public for the SignalName dialog to read.
		/// </summary>
		private	void	bnDetails_Click( object sender, System.EventArgs e )
		{
			ushort usModel = System.Convert.ToUInt16( m_api["dev,model"] );
			// A nonzero result means the current input did not validate. Because of the
			// placeholder, the dialog always opens with some address in the box.
			if ( this.UpdateData( true ) != 0 )
			{
				if(BitFlag == true)
					EditAddress.Text = "00.00";
				else
					EditAddress.Text = "00";
			}
			else
			{
				byte[] m_Item = null;
				string strAddress = null;
				// The text is rewritten in its normalized form and the device letter is removed
				// again, as on load.
				if ( m_api.StringToDeviceItem( usModel, ComboDeviceType.Text + EditAddress.Text, ref m_Item, BitFlag )==0  && m_api.DeviceItemToString( usModel, m_Item, ref strAddress, BitFlag)==0  )
					EditAddress.Text = strAddress.Substring( ComboDeviceType.Text.Length );
			}
			strDeviceType = ComboDeviceType.Text;

			string filename = string.Empty;
			// The order must match FJS_INVS_Series. A model beyond the array leaves the file name
			// empty, so path names only the directory and File.Exists fails for it.
			string[] sdf = new string[] {"FRENIC5000G11S_P11S.sdf", "FVR-E11S.sdf", "FVR-C11S.sdf", "FRENIC-MEGA.sdf", "FRENIC-Mini.sdf", "FRENIC-Eco.sdf", "FRENIC-Multi.sdf" 
											}; 
			if (usModel < sdf.Length) filename = sdf[usModel];

			Assembly dllAssem = Assembly.GetAssembly(this.GetType());
			// The sdf directory is resolved relative to this assembly's folder, not the working
			// directory.
			path = string.Format("{0}{1}", Path.GetDirectoryName(dllAssem.Location), Path.DirectorySeparatorChar);
			path += ( m_resxString.GetString("SDFDir") + filename );

			if ( !File.Exists(path) ) 
			{
				MessageBox.Show(this, m_resxString.GetString("NotExists"), m_resxString.GetString("TitleWarn"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			SignalName frm = new SignalName(this);
			frm.ShowDialog();
			frm.Dispose();
			
		}

		private void ComboDeviceType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The signal list offers nothing for "m", so the button is disabled for it.
			bnDetails.Enabled = ComboDeviceType.Text != "m";
		}

		//----------------------------------------------------------------------------------
	}
}
