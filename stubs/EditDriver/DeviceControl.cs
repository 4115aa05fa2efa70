// Stand-in for the host editor's driver SDK: the base of a device address page, a device letter
// combo and an address box, named ComboDeviceType and EditAddress.
using System.Collections;

namespace BradeVel.BaseClasses.EditDriver{
	public class DeviceControl : DriverControl{
		private System.Windows.Forms.ComboBox cbDeviceType;
		private System.Windows.Forms.TextBox tbAddress;
		/// <summary>Device letter by device code, filled by the driver's ControlInitialize.</summary>
		protected Hashtable m_Tbl;
		private string m_Separator;

		public DeviceControl(){
			InitializeComponent();
		}

		private void InitializeComponent(){
			this.cbDeviceType = new System.Windows.Forms.ComboBox();
			this.tbAddress = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// cbDeviceType
			// 
			this.cbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDeviceType.Location = new System.Drawing.Point(8, 8);
			this.cbDeviceType.Name = "ComboDeviceType";
			this.cbDeviceType.Size = new System.Drawing.Size(48, 21);
			this.cbDeviceType.TabIndex = 0;
			// 
			// tbAddress
			// 
			this.tbAddress.Location = new System.Drawing.Point(64, 8);
			this.tbAddress.Name = "EditAddress";
			this.tbAddress.Size = new System.Drawing.Size(80, 20);
			this.tbAddress.TabIndex = 1;
			// 
			// DeviceControl
			// 
			this.Controls.Add(this.cbDeviceType);
			this.Controls.Add(this.tbAddress);
			this.Name = "DeviceControl";
			this.ResumeLayout(false);
		}

		/// <summary>Fills the device letters that strGroup offers for usModel.</summary>
		public virtual void ControlInitialize(string strGroup, ushort usModel, string strAddress){
		}

		/// <summary>Keeps the separator between the number and the bit of a bit address.</summary>
		public void SetSeparator(string strSeparator){
			m_Separator = strSeparator;
		}
	}
}
