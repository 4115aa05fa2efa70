// Stand-in for the host editor's driver SDK: the base of every settings page. The DDX calls move
// values between the page's controls and the driver's settings store, and remember which keys the
// page binds, for SetDefaultValue and GetSummary.
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver{
	public class DriverControl : UserControl, IDriverControl{
		protected DriverAPI m_api;
		/// <summary>Summary titles by settings key.</summary>
		protected Hashtable m_TitleTbl = new Hashtable();
		private string m_Group;
		/// <summary>{key, control} pairs bound by the DDX calls, in binding order.</summary>
		private ArrayList m_Bound = new ArrayList();

		public DriverAPI DriverAPIs{
			get{ return(m_api); }
			set{ m_api = value; }
		}

		public string Group{
			get{ return(m_Group); }
			set{ m_Group = value; }
		}

		public virtual uint DoDataExchange(bool bSave){
			return(0);
		}

		public uint UpdateData(bool bSave){
			return(DoDataExchange(bSave));
		}

		/// <summary>The child control of that name at any depth, null when there is none.</summary>
		public Control ControlGet(string name){
			Control[] found = Controls.Find(name, true);
			return(found.Length>0 ? found[0] : null);
		}

		public void ControlShow(string name, bool bShow){
			ControlGet(name).Visible = bShow;
		}

		/// <summary>Control text to and from the store; a NumericUpDown loads through its Value.</summary>
		public void DDX_Text(bool bSave, Control ctrl, string key){
			Bind(key, ctrl);
			if(bSave){
				m_api[key] = ctrl.Text;
			}else if(ctrl is NumericUpDown){
				((NumericUpDown)ctrl).Value = decimal.Parse((string)m_api[key]);
			}else{
				ctrl.Text = (string)m_api[key];
			}
		}

		public void DDX_Combo(bool bSave, string name, string key, string[] codes){
			DDX_Combo(bSave, (ComboBox)ControlGet(name), key, codes);
		}

		/// <summary>The selected index to and from the code at that index.</summary>
		public void DDX_Combo(bool bSave, ComboBox combo, string key, string[] codes){
			Bind(key, combo);
			if(!bSave){
				combo.SelectedIndex = Array.IndexOf(codes, m_api[key]);
			}else if(combo.SelectedIndex>=0){
				m_api[key] = codes[combo.SelectedIndex];
			}
		}

		/// <summary>The radio is checked when the store holds its code; saving a checked one stores it.</summary>
		public void DDX_Radio(bool bSave, string name, string key, string code){
			RadioButton radio = (RadioButton)ControlGet(name);
			Bind(key, radio);
			if(!bSave){
				radio.Checked = code.Equals(m_api[key]);
			}else if(radio.Checked){
				m_api[key] = code;
			}
		}

		private void Bind(string key, Control ctrl){
			foreach(object[] bound in m_Bound){
				if(bound[1]==ctrl){
					return;
				}
			}
			m_Bound.Add(new object[]{key, ctrl});
		}

		/// <summary>Writes the defaults of the bound keys into the store; bUpdate reloads the page.</summary>
		public void SetDefaultValue(bool bUpdate){
			foreach(object[] bound in m_Bound){
				m_api[(string)bound[0]] = m_api.DefaultValue((string)bound[0]);
			}
			if(bUpdate){
				UpdateData(false);
			}
		}

		/// <summary>Loads the page and gives a "title: shown value" line for each titled key.</summary>
		public string GetSummary(){
			UpdateData(false);
			StringBuilder summary = new StringBuilder();
			foreach(object[] bound in m_Bound){
				RadioButton radio = bound[1] as RadioButton;
				if(m_TitleTbl[bound[0]]!=null && (radio==null || radio.Checked)){
					summary.AppendFormat("{0}: {1}{2}", m_TitleTbl[bound[0]], ((Control)bound[1]).Text, Environment.NewLine);
				}
			}
			return(summary.ToString());
		}
	}
}
