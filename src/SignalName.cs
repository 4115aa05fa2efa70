using System;
using System.IO;
using System.Windows.Forms;

namespace BradeVel.Drivers.FJS_INVS
{
	/// <summary>
	/// Signal name list of one device letter, read from the series' sdf file. The chosen signal's
	/// number is put into the owner's address box.
	/// </summary>
	public class SignalName : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView lvSignals;
		private System.Windows.Forms.ColumnHeader chAddress;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.Button bnOK;
		private System.Windows.Forms.Button bnCancel;
		private DeviceControl m_Owner;

		public SignalName(DeviceControl owner)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			m_Owner = owner;
			// Each line of the sdf file is "address,name", such as "F07,Acceleration time 1".
			// Only the signals of the owner's device letter are listed.
			foreach(string line in File.ReadAllLines(owner.path))
			{
				int comma = line.IndexOf(',');
				if(comma > owner.strDeviceType.Length && line.StartsWith(owner.strDeviceType, StringComparison.Ordinal))
				{
					ListViewItem item = new ListViewItem(line.Substring(0, comma));
					item.SubItems.Add(line.Substring(comma + 1));
					lvSignals.Items.Add(item);
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lvSignals = new System.Windows.Forms.ListView();
			this.chAddress = new System.Windows.Forms.ColumnHeader();
			this.chName = new System.Windows.Forms.ColumnHeader();
			this.bnOK = new System.Windows.Forms.Button();
			this.bnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvSignals
			// 
			this.lvSignals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.chAddress,
																						this.chName});
			this.lvSignals.FullRowSelect = true;
			this.lvSignals.HideSelection = false;
			this.lvSignals.Location = new System.Drawing.Point(8, 8);
			this.lvSignals.MultiSelect = false;
			this.lvSignals.Name = "lvSignals";
			this.lvSignals.Size = new System.Drawing.Size(304, 232);
			this.lvSignals.TabIndex = 0;
			this.lvSignals.View = System.Windows.Forms.View.Details;
			this.lvSignals.DoubleClick += new System.EventHandler(this.bnOK_Click);
			// 
			// chAddress
			// 
			this.chAddress.Text = "Address";
			this.chAddress.Width = 64;
			// 
			// chName
			// 
			this.chName.Text = "Name";
			this.chName.Width = 216;
			// 
			// bnOK
			// 
			this.bnOK.Location = new System.Drawing.Point(160, 248);
			this.bnOK.Name = "bnOK";
			this.bnOK.Size = new System.Drawing.Size(72, 24);
			this.bnOK.TabIndex = 1;
			this.bnOK.Text = "OK";
			this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
			// 
			// bnCancel
			// 
			this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bnCancel.Location = new System.Drawing.Point(240, 248);
			this.bnCancel.Name = "bnCancel";
			this.bnCancel.Size = new System.Drawing.Size(72, 24);
			this.bnCancel.TabIndex = 2;
			this.bnCancel.Text = "Cancel";
			// 
			// SignalName
			// 
			this.AcceptButton = this.bnOK;
			this.CancelButton = this.bnCancel;
			this.ClientSize = new System.Drawing.Size(320, 280);
			this.Controls.Add(this.lvSignals);
			this.Controls.Add(this.bnOK);
			this.Controls.Add(this.bnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SignalName";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Signal name";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Puts the number of the chosen signal into the owner's address box and closes. A bit
		/// address keeps the ".bit" part already in the box.
		/// </summary>
		private void bnOK_Click(object sender, System.EventArgs e)
		{
			if(lvSignals.SelectedItems.Count > 0)
			{
				string number = lvSignals.SelectedItems[0].Text.Substring(m_Owner.strDeviceType.Length);
				int dot = m_Owner.EditAddress.Text.IndexOf('.');
				m_Owner.EditAddress.Text = number + (dot >= 0 ? m_Owner.EditAddress.Text.Substring(dot) : "");
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
