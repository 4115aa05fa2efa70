// Stand-in for the host editor's driver SDK: the driver API object. It holds the driver's
// settings store, which starts with the default settings, and the driver's device address
// functions. An item is byte[5]: bytes 0-1 the number and bytes 2-3 the device code (low byte
// first), byte 4 the bit.
using System.Collections;
using System.Globalization;

namespace BradeVel.BaseClasses.EditDriver{
	public class DriverAPI{
		/// <summary>Device letters of the codes 0x80 on, in code order; "m" is 0x60.</summary>
		private const string Letters = "FECPHAoSMbrJdyWXZ";
		private Hashtable m_Default = new Hashtable();
		private Hashtable m_Store;

		public DriverAPI(){
			string[] defaults = new string[]{
				"[sio],siotype", "1", "[sio],speed", "0096", "[sio],length", "2", "[sio],parity", "2",
				"[sio],stop", "1", "[sio],flow", "1", "[sio],timeout", "3", "[sio],retry", "2",
				"[sio],txwait", "0", "[node],model", "0", "[node],StaNo", "1"};
			for(int i=0; i<defaults.Length; i+=2){
				m_Default[defaults[i]] = defaults[i+1];
			}
			m_Store = (Hashtable)m_Default.Clone();
		}

		/// <summary>The stored setting, null when absent.</summary>
		public object this[string key]{
			get{ return(m_Store[key]); }
			set{ m_Store[key] = value; }
		}

		public ICollection Keys{
			get{ return(m_Store.Keys); }
		}

		public object DefaultValue(string key){
			return(m_Default[key]);
		}

		/// <summary>Parses letter + number 0..99 (+ "." + bit 0..15 when bIsBit); 0 on success.</summary>
		public uint StringToDeviceItem(ushort usModel, string strAddress, ref byte[] item, bool bIsBit){
			if(strAddress==null || strAddress.Length==0){
				return(1);
			}
			int index = ("m" + Letters).IndexOf(strAddress[0]);
			int code = index==0 ? 0x60 : 0x7F + index;
			string[] parts = strAddress.Substring(1).Split('.');
			int number, bit = 0;
			if(index<0 || parts.Length!=(bIsBit ? 2 : 1) || !ParseNumber(parts[0], 99, out number)
				|| (bIsBit && !ParseNumber(parts[1], 15, out bit))){
				return(1);
			}
			item = new byte[]{(byte)number, 0, (byte)code, (byte)(code>>8), (byte)bit};
			return(0);
		}

		private static bool ParseNumber(string text, int max, out int value){
			return(int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value) && value<=max);
		}

		/// <summary>Letter + two-digit number (+ "." + two-digit bit when bIsBit); 0 on success.</summary>
		public uint DeviceItemToString(ushort usModel, byte[] item, ref string strAddress, bool bIsBit){
			int code = item[2] + (item[3]<<8);
			if(code!=0x60 && (code<0x80 || code>=0x80+Letters.Length)){
				return(1);
			}
			string letter = code==0x60 ? "m" : Letters.Substring(code-0x80, 1);
			strAddress = letter + (item[0] + (item[1]<<8)).ToString("00") + (bIsBit ? "." + item[4].ToString("00") : "");
			return(0);
		}

		/// <summary>True for the devices of the system page, codes 0x80 to 0x88.</summary>
		public bool IsSystemDeviceItem(byte[] item){
			int code = item[2] + (item[3]<<8);
			return(0x80<=code && code<=0x88);
		}

		/// <summary>The default address F00 (bit 0) for every device type.</summary>
		public uint GetDefaultAddress(ushort usModel, byte bType, ref byte[] item){
			item = new byte[]{0, 0, 0x80, 0, 0};
			return(0);
		}
	}
}
