/*
 * Adapts the base serial-port panel for this driver. It replaces the speed list with seven baud
 * rates, hides the station controls and moves the Default button to the panel's bottom-right
 * corner. DoDataExchange binds the radio groups and the speed combo to "[sio]" keys. For the
 * timeout, retry and transmit-wait spinners, it first replaces unacceptable text with the last
 * exchanged value and then records the newly bound value in a field for the next call.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.FJS_INVS{
	public class PortSIOControl : BradeVel.BaseClasses.EditDriver.PortSIOControl{
		/// <summary>
		/// Fallback values used before the first exchange: transmit wait 0 here, timeout 3 and
		/// retry 2 below.
		/// </summary>
		private decimal decTxWaitOldVal = 0;

		/// <summary> 設計工具で必要です。</summary>
		private System.ComponentModel.IContainer components = null;
		private decimal decTimeoutOldVal = 3;
		private decimal decRetryOldVal = 2;

		public PortSIOControl(){
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Set the speed values
			ComboBox cbSpeed = (ComboBox)ControlGet("cbSpeed");
			cbSpeed.Items.Clear();
			// These rates must stay in the same order as the codes in DoDataExchange, so "9600",
			// the third item, pairs with "0096".
			cbSpeed.Items.AddRange( new object[]{"2400","4800","9600","19200","38400","57600","115200"} );

			// Hide the station controls
			ControlShow("lbStation", false);
			ControlShow("udStation", false);

			Button bnDefault = (Button)ControlGet("bnDefault");
			// This aligns the button's bottom-right corner with the panel's. For example, a
			// 400x300 panel and a 75x23 button give a location of (325,277).
			Point defaultLocate = new Point(base.Size.Width - bnDefault.Size.Width, base.Size.Height - bnDefault.Size.Height);
			bnDefault.Location = defaultLocate;
		}
	
		/// <summary> 使用されているすべてのリソースをクリーンアップします。</summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){if(components != null){components.Dispose();}}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで修正しないでください。
		/// </summary>
		private void InitializeComponent(){
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortSIOControl));
			// 
			// PortSIOControl
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PortSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));

		}
		#endregion

		// PortSIOControl overrides.
		public override uint DoDataExchange(bool bSave){
			// Each radio group writes one code per button into a shared key, using 1, 2 and 4, or
			// 1 and 2 for two-button groups.
			this.DDX_Radio(bSave, "rdRS232c", "[sio],siotype", "1");
			this.DDX_Radio(bSave, "rdRS422_2", "[sio],siotype", "2");
			this.DDX_Radio(bSave, "rdRS422_4", "[sio],siotype", "4");
			this.DDX_Combo(bSave, "cbSpeed", "[sio],speed", new string[]{"0024","0048","0096","0192","0384","0576","1152"});
			this.DDX_Radio(bSave, "rdLength7", "[sio],length", "1");
			this.DDX_Radio(bSave, "rdLength8", "[sio],length", "2");
			this.DDX_Radio(bSave, "rdParityNone", "[sio],parity", "1");
			this.DDX_Radio(bSave, "rdParityEven", "[sio],parity", "2");
			this.DDX_Radio(bSave, "rdParityOdd", "[sio],parity", "4");
			this.DDX_Radio(bSave, "rdStop1", "[sio],stop", "1");
			this.DDX_Radio(bSave, "rdStop2", "[sio],stop", "2");
			this.DDX_Radio(bSave, "rdFlowNone", "[sio],flow", "1");
			this.DDX_Radio(bSave, "rdFlowXONXOFF", "[sio],flow", "2");
			this.DDX_Radio(bSave, "rdFlowEr", "[sio],flow", "4");
			//timeout
			NumericUpDown ctrlTimeout = (NumericUpDown)ControlGet("udTimeout");
			// Text of four or more characters is out of range, so it is reset without parsing.
			if(ctrlTimeout.Text.Length<4){
				uint tempTimeout;
				// The timeout must be 1 to 127, and the range is checked only on save. Shorter text
				// that is not a number, such as "" or "-1", is reset the same way.
				if(bSave && (!uint.TryParse(ctrlTimeout.Text, out tempTimeout) || tempTimeout<1 || 127<tempTimeout)){
					ctrlTimeout.Text = decTimeoutOldVal.ToString();
					ctrlTimeout.Value = decTimeoutOldVal;
				}
			}else{
				// This reset runs on load as well as on save, because the length test does not
				// depend on bSave.
				ctrlTimeout.Text = decTimeoutOldVal.ToString();
				ctrlTimeout.Value = decTimeoutOldVal;
			}
			// Storing Value after binding means that a later rejected entry restores the last
			// exchanged value. For example, 3 is accepted, then "200" is typed and saved, and the
			// spinner shows 3 again.
			this.DDX_Text(bSave, ctrlTimeout, "[sio],timeout");		decTimeoutOldVal = ctrlTimeout.Value;
			//Retry
			NumericUpDown ctrlRetry = (NumericUpDown)ControlGet("udRetry");
			if(ctrlRetry.Text.Length<4){
				uint tempRetry;
				// On save, retry accepts text that parses as an unsigned number up to 255.
				// Non-numeric text falls back to decRetryOldVal.
				if(bSave && (!uint.TryParse(ctrlRetry.Text, out tempRetry) || tempRetry<0 || 255<tempRetry)){
					ctrlRetry.Text = decRetryOldVal.ToString();
					ctrlRetry.Value = decRetryOldVal;
				}
			}else{
				ctrlRetry.Text = decRetryOldVal.ToString();
				ctrlRetry.Value = decRetryOldVal;
			}
			this.DDX_Text(bSave, ctrlRetry, "[sio],retry");		decRetryOldVal = ctrlRetry.Value;

			//Txwait
			NumericUpDown ctrlTxWait = (NumericUpDown)ControlGet("udTxWait");
			if(ctrlTxWait.Text.Length<4){
				uint tempTxWait;
				// Transmit wait follows the same rule as retry, up to 255, with a fallback that
				// starts at 0.
				if(bSave && (!uint.TryParse(ctrlTxWait.Text, out tempTxWait) || tempTxWait<0 || 255<tempTxWait)){
					ctrlTxWait.Text = decTxWaitOldVal.ToString();
					ctrlTxWait.Value = decTxWaitOldVal;
				}
			}else{
				ctrlTxWait.Text = decTxWaitOldVal.ToString();
				ctrlTxWait.Value = decTxWaitOldVal;
			}
			this.DDX_Text(bSave, ctrlTxWait, "[sio],txwait");	decTxWaitOldVal = ctrlTxWait.Value;


			return(0);
		}


	}
}
