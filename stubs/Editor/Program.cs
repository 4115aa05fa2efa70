// Stand-in for the host editor: a short example that starts the driver. It puts the settings given
// as KEY=VALUE into the store of driver id 1, shows the page of GROUP in a window with OK and
// Cancel, and on close prints the store and both summaries.
using System;
using System.Collections;
using System.Windows.Forms;

using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Editor{
	public class Program{
		[STAThread]
		public static int Main(string[] args){
			BradeVel.Drivers.FJS_INVS.DriverProperty driver = new BradeVel.Drivers.FJS_INVS.DriverProperty();
			Console.WriteLine("{0} ({1})", driver.GetPropertyName(1), driver.GetPropertyMakerName(1));
			if(args.Length==0){
				Console.WriteLine("usage: Editor.exe GROUP [KEY=VALUE ...]");
				return(2);
			}
			DriverAPI api = driver.DriverAPIs(1);
			for(int i=1; i<args.Length; i++){
				int equals = args[i].IndexOf('=');
				api[args[i].Substring(0, equals)] = args[i].Substring(equals+1);
			}

			IDriverControl page = driver.NewGUI(1, args[0]);
			if(page==null){
				Console.WriteLine("There is no page for group {0}.", args[0]);
				return(1);
			}
			DeviceControl device = page as DeviceControl;
			if(device!=null){
				api["dev,model"] = api["[node],model"];
				device.ControlInitialize(args[0], Convert.ToUInt16(api["dev,model"]), (string)api["dev,address"]);
			}
			page.UpdateData(false);

			Form form = new Form();
			Control control = (Control)page;
			Button bnOK = new Button();
			Button bnCancel = new Button();
			bnOK.Text = "OK";
			bnOK.Location = new System.Drawing.Point(control.Width-160, control.Height+8);
			bnOK.Click += delegate{
				if(page.UpdateData(true)!=0){
					MessageBox.Show(form, "The settings are not valid.", args[0]);
				}else{
					form.DialogResult = DialogResult.OK;
				}
			};
			bnCancel.Text = "Cancel";
			bnCancel.DialogResult = DialogResult.Cancel;
			bnCancel.Location = new System.Drawing.Point(control.Width-80, control.Height+8);
			form.Text = args[0];
			form.ClientSize = new System.Drawing.Size(control.Width, control.Height+40);
			form.Controls.AddRange(new Control[]{control, bnOK, bnCancel});
			form.AcceptButton = bnOK;
			form.CancelButton = bnCancel;
			form.ShowDialog();

			ArrayList keys = new ArrayList(api.Keys);
			keys.Sort(StringComparer.Ordinal);
			foreach(string key in keys){
				Console.WriteLine("{0}={1}", key, api[key]);
			}
			Console.Write(driver.GetPropertySummary(1, "[node,summary]"));
			Console.Write(driver.GetPropertySummary(1, "[sio,summary]"));
			return(0);
		}
	}
}
