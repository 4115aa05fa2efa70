// Stand-in for the host editor's driver SDK: the base serial port page. A driver's port page
// reuses its controls by name and binds them to "[sio]" keys; the summary titles of those keys are
// the texts of the labels and groups.
namespace BradeVel.BaseClasses.EditDriver{
	public class PortSIOControl : DriverControl{
		private System.Windows.Forms.Label lbStation;
		private System.Windows.Forms.NumericUpDown udStation;
		private System.Windows.Forms.Label lbSpeed;
		private System.Windows.Forms.ComboBox cbSpeed;
		private System.Windows.Forms.GroupBox grpSioType;
		private System.Windows.Forms.RadioButton rdRS232c;
		private System.Windows.Forms.RadioButton rdRS422_2;
		private System.Windows.Forms.RadioButton rdRS422_4;
		private System.Windows.Forms.GroupBox grpLength;
		private System.Windows.Forms.RadioButton rdLength7;
		private System.Windows.Forms.RadioButton rdLength8;
		private System.Windows.Forms.GroupBox grpParity;
		private System.Windows.Forms.RadioButton rdParityNone;
		private System.Windows.Forms.RadioButton rdParityEven;
		private System.Windows.Forms.RadioButton rdParityOdd;
		private System.Windows.Forms.GroupBox grpStop;
		private System.Windows.Forms.RadioButton rdStop1;
		private System.Windows.Forms.RadioButton rdStop2;
		private System.Windows.Forms.GroupBox grpFlow;
		private System.Windows.Forms.RadioButton rdFlowNone;
		private System.Windows.Forms.RadioButton rdFlowXONXOFF;
		private System.Windows.Forms.RadioButton rdFlowEr;
		private System.Windows.Forms.Label lbTimeout;
		private System.Windows.Forms.NumericUpDown udTimeout;
		private System.Windows.Forms.Label lbRetry;
		private System.Windows.Forms.NumericUpDown udRetry;
		private System.Windows.Forms.Label lbTxWait;
		private System.Windows.Forms.NumericUpDown udTxWait;
		private System.Windows.Forms.Button bnDefault;

		public PortSIOControl(){
			InitializeComponent();
			m_TitleTbl["[sio],siotype"] = this.grpSioType.Text;
			m_TitleTbl["[sio],speed"] = this.lbSpeed.Text;
			m_TitleTbl["[sio],length"] = this.grpLength.Text;
			m_TitleTbl["[sio],parity"] = this.grpParity.Text;
			m_TitleTbl["[sio],stop"] = this.grpStop.Text;
			m_TitleTbl["[sio],flow"] = this.grpFlow.Text;
			m_TitleTbl["[sio],timeout"] = this.lbTimeout.Text;
			m_TitleTbl["[sio],retry"] = this.lbRetry.Text;
			m_TitleTbl["[sio],txwait"] = this.lbTxWait.Text;
		}

		private void InitializeComponent(){
			this.lbStation = new System.Windows.Forms.Label();
			this.udStation = new System.Windows.Forms.NumericUpDown();
			this.lbSpeed = new System.Windows.Forms.Label();
			this.cbSpeed = new System.Windows.Forms.ComboBox();
			this.grpSioType = new System.Windows.Forms.GroupBox();
			this.rdRS232c = new System.Windows.Forms.RadioButton();
			this.rdRS422_2 = new System.Windows.Forms.RadioButton();
			this.rdRS422_4 = new System.Windows.Forms.RadioButton();
			this.grpLength = new System.Windows.Forms.GroupBox();
			this.rdLength7 = new System.Windows.Forms.RadioButton();
			this.rdLength8 = new System.Windows.Forms.RadioButton();
			this.grpParity = new System.Windows.Forms.GroupBox();
			this.rdParityNone = new System.Windows.Forms.RadioButton();
			this.rdParityEven = new System.Windows.Forms.RadioButton();
			this.rdParityOdd = new System.Windows.Forms.RadioButton();
			this.grpStop = new System.Windows.Forms.GroupBox();
			this.rdStop1 = new System.Windows.Forms.RadioButton();
			this.rdStop2 = new System.Windows.Forms.RadioButton();
			this.grpFlow = new System.Windows.Forms.GroupBox();
			this.rdFlowNone = new System.Windows.Forms.RadioButton();
			this.rdFlowXONXOFF = new System.Windows.Forms.RadioButton();
			this.rdFlowEr = new System.Windows.Forms.RadioButton();
			this.lbTimeout = new System.Windows.Forms.Label();
			this.udTimeout = new System.Windows.Forms.NumericUpDown();
			this.lbRetry = new System.Windows.Forms.Label();
			this.udRetry = new System.Windows.Forms.NumericUpDown();
			this.lbTxWait = new System.Windows.Forms.Label();
			this.udTxWait = new System.Windows.Forms.NumericUpDown();
			this.bnDefault = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.udStation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udTimeout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udRetry)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udTxWait)).BeginInit();
			this.SuspendLayout();
			// 
			// lbStation
			// 
			this.lbStation.Location = new System.Drawing.Point(8, 12);
			this.lbStation.Name = "lbStation";
			this.lbStation.Size = new System.Drawing.Size(120, 20);
			this.lbStation.TabIndex = 0;
			this.lbStation.Text = "Station No.";
			// 
			// udStation
			// 
			this.udStation.Maximum = new decimal(999);
			this.udStation.Location = new System.Drawing.Point(136, 10);
			this.udStation.Name = "udStation";
			this.udStation.Size = new System.Drawing.Size(60, 20);
			this.udStation.TabIndex = 1;
			// 
			// lbSpeed
			// 
			this.lbSpeed.Location = new System.Drawing.Point(8, 88);
			this.lbSpeed.Name = "lbSpeed";
			this.lbSpeed.Size = new System.Drawing.Size(120, 20);
			this.lbSpeed.TabIndex = 2;
			this.lbSpeed.Text = "Baud rate (bps)";
			// 
			// cbSpeed
			// 
			this.cbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSpeed.Location = new System.Drawing.Point(136, 86);
			this.cbSpeed.Name = "cbSpeed";
			this.cbSpeed.Size = new System.Drawing.Size(100, 21);
			this.cbSpeed.TabIndex = 3;
			// 
			// grpSioType
			// 
			this.grpSioType.Controls.Add(this.rdRS232c);
			this.grpSioType.Controls.Add(this.rdRS422_2);
			this.grpSioType.Controls.Add(this.rdRS422_4);
			this.grpSioType.Location = new System.Drawing.Point(8, 36);
			this.grpSioType.Name = "grpSioType";
			this.grpSioType.Size = new System.Drawing.Size(400, 40);
			this.grpSioType.TabIndex = 4;
			this.grpSioType.Text = "Signal level";
			// 
			// rdRS232c
			// 
			this.rdRS232c.Location = new System.Drawing.Point(8, 14);
			this.rdRS232c.Name = "rdRS232c";
			this.rdRS232c.Size = new System.Drawing.Size(124, 20);
			this.rdRS232c.TabIndex = 5;
			this.rdRS232c.Text = "RS-232C";
			// 
			// rdRS422_2
			// 
			this.rdRS422_2.Location = new System.Drawing.Point(138, 14);
			this.rdRS422_2.Name = "rdRS422_2";
			this.rdRS422_2.Size = new System.Drawing.Size(124, 20);
			this.rdRS422_2.TabIndex = 6;
			this.rdRS422_2.Text = "RS-422 (2-wire)";
			// 
			// rdRS422_4
			// 
			this.rdRS422_4.Location = new System.Drawing.Point(268, 14);
			this.rdRS422_4.Name = "rdRS422_4";
			this.rdRS422_4.Size = new System.Drawing.Size(124, 20);
			this.rdRS422_4.TabIndex = 7;
			this.rdRS422_4.Text = "RS-422 (4-wire)";
			// 
			// grpLength
			// 
			this.grpLength.Controls.Add(this.rdLength7);
			this.grpLength.Controls.Add(this.rdLength8);
			this.grpLength.Location = new System.Drawing.Point(8, 112);
			this.grpLength.Name = "grpLength";
			this.grpLength.Size = new System.Drawing.Size(400, 40);
			this.grpLength.TabIndex = 8;
			this.grpLength.Text = "Data length";
			// 
			// rdLength7
			// 
			this.rdLength7.Location = new System.Drawing.Point(8, 14);
			this.rdLength7.Name = "rdLength7";
			this.rdLength7.Size = new System.Drawing.Size(124, 20);
			this.rdLength7.TabIndex = 9;
			this.rdLength7.Text = "7 bits";
			// 
			// rdLength8
			// 
			this.rdLength8.Location = new System.Drawing.Point(138, 14);
			this.rdLength8.Name = "rdLength8";
			this.rdLength8.Size = new System.Drawing.Size(124, 20);
			this.rdLength8.TabIndex = 10;
			this.rdLength8.Text = "8 bits";
			// 
			// grpParity
			// 
			this.grpParity.Controls.Add(this.rdParityNone);
			this.grpParity.Controls.Add(this.rdParityEven);
			this.grpParity.Controls.Add(this.rdParityOdd);
			this.grpParity.Location = new System.Drawing.Point(8, 156);
			this.grpParity.Name = "grpParity";
			this.grpParity.Size = new System.Drawing.Size(400, 40);
			this.grpParity.TabIndex = 11;
			this.grpParity.Text = "Parity";
			// 
			// rdParityNone
			// 
			this.rdParityNone.Location = new System.Drawing.Point(8, 14);
			this.rdParityNone.Name = "rdParityNone";
			this.rdParityNone.Size = new System.Drawing.Size(124, 20);
			this.rdParityNone.TabIndex = 12;
			this.rdParityNone.Text = "None";
			// 
			// rdParityEven
			// 
			this.rdParityEven.Location = new System.Drawing.Point(138, 14);
			this.rdParityEven.Name = "rdParityEven";
			this.rdParityEven.Size = new System.Drawing.Size(124, 20);
			this.rdParityEven.TabIndex = 13;
			this.rdParityEven.Text = "Even";
			// 
			// rdParityOdd
			// 
			this.rdParityOdd.Location = new System.Drawing.Point(268, 14);
			this.rdParityOdd.Name = "rdParityOdd";
			this.rdParityOdd.Size = new System.Drawing.Size(124, 20);
			this.rdParityOdd.TabIndex = 14;
			this.rdParityOdd.Text = "Odd";
			// 
			// grpStop
			// 
			this.grpStop.Controls.Add(this.rdStop1);
			this.grpStop.Controls.Add(this.rdStop2);
			this.grpStop.Location = new System.Drawing.Point(8, 200);
			this.grpStop.Name = "grpStop";
			this.grpStop.Size = new System.Drawing.Size(400, 40);
			this.grpStop.TabIndex = 15;
			this.grpStop.Text = "Stop bits";
			// 
			// rdStop1
			// 
			this.rdStop1.Location = new System.Drawing.Point(8, 14);
			this.rdStop1.Name = "rdStop1";
			this.rdStop1.Size = new System.Drawing.Size(124, 20);
			this.rdStop1.TabIndex = 16;
			this.rdStop1.Text = "1 bit";
			// 
			// rdStop2
			// 
			this.rdStop2.Location = new System.Drawing.Point(138, 14);
			this.rdStop2.Name = "rdStop2";
			this.rdStop2.Size = new System.Drawing.Size(124, 20);
			this.rdStop2.TabIndex = 17;
			this.rdStop2.Text = "2 bits";
			// 
			// grpFlow
			// 
			this.grpFlow.Controls.Add(this.rdFlowNone);
			this.grpFlow.Controls.Add(this.rdFlowXONXOFF);
			this.grpFlow.Controls.Add(this.rdFlowEr);
			this.grpFlow.Location = new System.Drawing.Point(8, 244);
			this.grpFlow.Name = "grpFlow";
			this.grpFlow.Size = new System.Drawing.Size(400, 40);
			this.grpFlow.TabIndex = 18;
			this.grpFlow.Text = "Flow control";
			// 
			// rdFlowNone
			// 
			this.rdFlowNone.Location = new System.Drawing.Point(8, 14);
			this.rdFlowNone.Name = "rdFlowNone";
			this.rdFlowNone.Size = new System.Drawing.Size(124, 20);
			this.rdFlowNone.TabIndex = 19;
			this.rdFlowNone.Text = "None";
			// 
			// rdFlowXONXOFF
			// 
			this.rdFlowXONXOFF.Location = new System.Drawing.Point(138, 14);
			this.rdFlowXONXOFF.Name = "rdFlowXONXOFF";
			this.rdFlowXONXOFF.Size = new System.Drawing.Size(124, 20);
			this.rdFlowXONXOFF.TabIndex = 20;
			this.rdFlowXONXOFF.Text = "XON/XOFF";
			// 
			// rdFlowEr
			// 
			this.rdFlowEr.Location = new System.Drawing.Point(268, 14);
			this.rdFlowEr.Name = "rdFlowEr";
			this.rdFlowEr.Size = new System.Drawing.Size(124, 20);
			this.rdFlowEr.TabIndex = 21;
			this.rdFlowEr.Text = "ER";
			// 
			// lbTimeout
			// 
			this.lbTimeout.Location = new System.Drawing.Point(8, 294);
			this.lbTimeout.Name = "lbTimeout";
			this.lbTimeout.Size = new System.Drawing.Size(120, 20);
			this.lbTimeout.TabIndex = 22;
			this.lbTimeout.Text = "Timeout (x100 ms)";
			// 
			// udTimeout
			// 
			this.udTimeout.Maximum = new decimal(999);
			this.udTimeout.Location = new System.Drawing.Point(136, 292);
			this.udTimeout.Name = "udTimeout";
			this.udTimeout.Size = new System.Drawing.Size(60, 20);
			this.udTimeout.TabIndex = 23;
			// 
			// lbRetry
			// 
			this.lbRetry.Location = new System.Drawing.Point(8, 320);
			this.lbRetry.Name = "lbRetry";
			this.lbRetry.Size = new System.Drawing.Size(120, 20);
			this.lbRetry.TabIndex = 24;
			this.lbRetry.Text = "Retry count";
			// 
			// udRetry
			// 
			this.udRetry.Maximum = new decimal(999);
			this.udRetry.Location = new System.Drawing.Point(136, 318);
			this.udRetry.Name = "udRetry";
			this.udRetry.Size = new System.Drawing.Size(60, 20);
			this.udRetry.TabIndex = 25;
			// 
			// lbTxWait
			// 
			this.lbTxWait.Location = new System.Drawing.Point(8, 346);
			this.lbTxWait.Name = "lbTxWait";
			this.lbTxWait.Size = new System.Drawing.Size(120, 20);
			this.lbTxWait.TabIndex = 26;
			this.lbTxWait.Text = "TX wait (ms)";
			// 
			// udTxWait
			// 
			this.udTxWait.Maximum = new decimal(999);
			this.udTxWait.Location = new System.Drawing.Point(136, 344);
			this.udTxWait.Name = "udTxWait";
			this.udTxWait.Size = new System.Drawing.Size(60, 20);
			this.udTxWait.TabIndex = 27;
			// 
			// bnDefault
			// 
			this.bnDefault.Location = new System.Drawing.Point(336, 340);
			this.bnDefault.Name = "bnDefault";
			this.bnDefault.Size = new System.Drawing.Size(72, 24);
			this.bnDefault.TabIndex = 28;
			this.bnDefault.Text = "Default";
			this.bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
			// 
			// PortSIOControl
			// 
			this.Controls.Add(this.lbStation);
			this.Controls.Add(this.udStation);
			this.Controls.Add(this.lbSpeed);
			this.Controls.Add(this.cbSpeed);
			this.Controls.Add(this.grpSioType);
			this.Controls.Add(this.grpLength);
			this.Controls.Add(this.grpParity);
			this.Controls.Add(this.grpStop);
			this.Controls.Add(this.grpFlow);
			this.Controls.Add(this.lbTimeout);
			this.Controls.Add(this.udTimeout);
			this.Controls.Add(this.lbRetry);
			this.Controls.Add(this.udRetry);
			this.Controls.Add(this.lbTxWait);
			this.Controls.Add(this.udTxWait);
			this.Controls.Add(this.bnDefault);
			this.Name = "PortSIOControl";
			this.Size = new System.Drawing.Size(416, 372);
			((System.ComponentModel.ISupportInitialize)(this.udStation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udTimeout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udRetry)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udTxWait)).EndInit();
			this.ResumeLayout(false);
		}

		private void bnDefault_Click(object sender, System.EventArgs e){
			this.SetDefaultValue(true);
		}
	}
}
