using System;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.FJS_INVS{
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty{
		public DriverProperty(){
		}

		// DriverProperty overrides.
		/// <summary>Quiry of control IF specfied by driver identifier.</summary> 
		/// <param name = "DriverID">drive id number</param>
		/// <param name = "Group">group name assigned to the control</param>
		/// <returns>Control Interface</returns>
		public override IDriverControl NewGUI(uint DriverID, string Group){
			BradeVel.BaseClasses.EditDriver.IDriverControl cont = null;
			// Group names must match the strings used in GetPropertySummary. An unknown group
			// returns null.
			if(Group=="guiportsio"){
				cont = new PortSIOControl();
			}else if(Group=="guimachinesio"){
				// The base control is built and then replaced; only the MachineSIOControl is
				// returned.
				cont = base.NewGUI(DriverID, Group);
				cont = new MachineSIOControl();
			}else if(Group=="guibitdevice"){
				// The bit, word and system device groups all share one DeviceControl type.
				cont = new DeviceControl();
			}else if(Group=="guiworddevice"){
				cont = new DeviceControl();
			}else if(Group=="guidsystemdevice"){
				cont = new DeviceControl();
			}

			// Driver APIs and group are only set on a control that was created, so the cast
			// expects every returned control to derive from DriverControl.
			if(cont==null){
				return(null);
			}

			((BradeVel.BaseClasses.EditDriver.DriverControl)cont).DriverAPIs = this.DriverAPIs(DriverID);
			((BradeVel.BaseClasses.EditDriver.DriverControl)cont).Group      = Group;
			return(cont);
		}


		/// <summary>Inquires about the properties of the target driver. </summary>
		/// <param name = "DriverID">driver id number</param>
		/// <param name = "Key">Character string corresponding to the inquired string</param>
		public override uint InQuiry(uint DriverID, string Key){
			return (base.InQuiry (DriverID, Key));
		}

		/// <summary>Summary of inquired string specfied by identification character string is returned in a character string.</summary>
		/// <param name = "DriverID">driver id number</param> 
		/// <param name = "strKey">Character corresponding to the inquired string</param>
		/// <returns>If legal directly returns a character string, if illegal Null</returns>
		public override object GetPropertySummary (uint DriverID, string strKey){
			BradeVel.BaseClasses.EditDriver.DriverControl cont = null;
			// Only the node and sio summary keys are handled. Any other key yields null.
			switch(strKey){
				case ("[node,summary]"):
					// A new settings control is built for each summary request, and its GetSummary
					// output is returned.
					cont = this.NewGUI(DriverID, "guimachinesio") as BradeVel.BaseClasses.EditDriver.DriverControl;
					break;
				case ("[sio,summary]"):
					cont = this.NewGUI(DriverID, "guiportsio") as BradeVel.BaseClasses.EditDriver.DriverControl;
					break;
			}

			if(cont==null){
				return null;
			}
			return(cont.GetSummary());
		}

		/// <summary>Directly returns character string expressing name of driver.</summary>
		/// <param name = "DriverID">driver id number</param>
		/// <returns>Character string undrelying name of driver </returns>
		public override object GetPropertyName(uint DriverID){
			// Reads the resource set named after this class's namespace with ".String" appended,
			// from this assembly.
			string resString = string.Format("{0}.String",this.GetType().Namespace);
			ResourceManager resManager = new ResourceManager(resString, System.Reflection.Assembly.GetExecutingAssembly());
			return(resManager.GetString("Name"));
		}

		/// <summary>Directly returns character string expressing manufacturer name.</summary>
		/// <param name = "DriverID">driver id number</param>
		/// <returns>Manufacturer name character string </returns>
		public override object GetPropertyMakerName(uint DriverID){
			string resString = string.Format("{0}.String",this.GetType().Namespace);
			ResourceManager resManager = new ResourceManager(resString, System.Reflection.Assembly.GetExecutingAssembly());
			return(resManager.GetString("MakerName"));
		}
	}
}
