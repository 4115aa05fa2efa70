// Stand-in for the host editor's driver SDK: the base of a driver's property class. It keeps one
// driver API object per driver id, so every page of a driver shares one settings store.
using System.Collections;

namespace BradeVel.BaseClasses.EditDriver{
	public class DriverProperty{
		private Hashtable m_APIs = new Hashtable();

		public virtual IDriverControl NewGUI(uint DriverID, string Group){
			return(null);
		}

		/// <summary>The number stored under Key, uint.MaxValue when there is none.</summary>
		public virtual uint InQuiry(uint DriverID, string Key){
			uint value;
			object stored = DriverAPIs(DriverID)[Key];
			if(stored!=null && uint.TryParse(stored.ToString(), out value)){
				return(value);
			}
			return(uint.MaxValue);
		}

		public virtual object GetPropertySummary(uint DriverID, string strKey){
			return(null);
		}

		public virtual object GetPropertyName(uint DriverID){
			return(null);
		}

		public virtual object GetPropertyMakerName(uint DriverID){
			return(null);
		}

		/// <summary>The driver API object of DriverID, made on first ask.</summary>
		public DriverAPI DriverAPIs(uint DriverID){
			if(m_APIs[DriverID]==null){
				m_APIs[DriverID] = new DriverAPI();
			}
			return((DriverAPI)m_APIs[DriverID]);
		}
	}
}
