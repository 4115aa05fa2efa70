/*
 * Tests the driver property object: its name and maker text, the page it builds for each settings
 * group, the text summaries of stored settings, and InQuiry lookups. Page and Shown are shared
 * helpers that the serial page tests also call. Page writes key, value pairs into the API of
 * driver instance 1, builds the group's page, prepares device pages, and loads the controls. Shown
 * puts a page in a visible window.
 */
using System;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using Xunit;

// The pages are WinForms controls: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BradeVel.Drivers.FJS_INVS.Tests{
	public class DriverPropertyTests{
		/// <summary>The page of Group with the settings given as key, value, ..., loaded as the host loads it.</summary>
		internal static BradeVel.BaseClasses.EditDriver.DriverControl Page(DriverProperty driver, string group, params string[] settings){
			DriverAPI api = driver.DriverAPIs(1);
			// The settings must come in key, value pairs, so an even count is expected. They are
			// written before NewGUI so that the page's load below reads them.
			for(int i=0; i<settings.Length; i+=2){
				api[settings[i]] = settings[i+1];
			}
			BradeVel.BaseClasses.EditDriver.DriverControl page = (BradeVel.BaseClasses.EditDriver.DriverControl)driver.NewGUI(1, group);
			BradeVel.BaseClasses.EditDriver.DeviceControl device = page as BradeVel.BaseClasses.EditDriver.DeviceControl;
			if(device!=null){
				// A device page is given the model stored under the node key, copied to dev,model
				// first. The value must convert to a number from 0 to 65535, or Convert.ToUInt16
				// throws.
				api["dev,model"] = api["[node],model"];
				device.ControlInitialize(group, Convert.ToUInt16(api["dev,model"]), (string)api["dev,address"]);
			}
			// Passing false loads the stored settings into the controls. The tests pass true to
			// save the controls back into the API.
			page.UpdateData(false);
			return(page);
		}

		/// <summary>A window showing the page, as the host shows it, so that its buttons can be clicked.</summary>
		internal static Form Shown(Control page){
			Form form = new Form();
			form.Controls.Add(page);
			// The window's client area is made exactly the page's size. Show is needed because
			// WinForms reports Visible as false for any control whose window is not shown.
			form.ClientSize = page.Size;
			form.Show();
			return(form);
		}

		[Fact]
		public void NameAndMakerComeFromTheStringResources(){
			DriverProperty driver = new DriverProperty();
			Assert.Equal("FRENIC/FVR Inverter (SIO)", driver.GetPropertyName(1));
			Assert.Equal("FJS", driver.GetPropertyMakerName(1));
		}

		[Theory]
		[InlineData("guiportsio", typeof(PortSIOControl))]
		[InlineData("guimachinesio", typeof(MachineSIOControl))]
		[InlineData("guibitdevice", typeof(DeviceControl))]
		[InlineData("guiworddevice", typeof(DeviceControl))]
		[InlineData("guidsystemdevice", typeof(DeviceControl))]
		public void EachGroupGetsItsPageWithApiAndGroupSet(string group, Type type){
			DriverProperty driver = new DriverProperty();
			// Instance 2 is used to check that the page is bound to that instance's own API
			// object, not to instance 1's.
			BradeVel.BaseClasses.EditDriver.DriverControl page = (BradeVel.BaseClasses.EditDriver.DriverControl)driver.NewGUI(2, group);
			Assert.IsType(type, page);
			Assert.Same(driver.DriverAPIs(2), page.DriverAPIs);
			Assert.Equal(group, page.Group);
			// A group name the driver does not know gives null instead of a page.
			Assert.Null(driver.NewGUI(2, "nosuchgroup"));
		}

		[Fact]
		public void SummariesGiveTheTitledSettingsOfEachPage(){
			DriverProperty driver = new DriverProperty();
			DriverAPI api = driver.DriverAPIs(1);
			api["[node],model"] = "3";
			api["[node],StaNo"] = "5";
			api["[sio],speed"] = "0192";
			api["[sio],parity"] = "4";
			string n = Environment.NewLine;
			// Each summary line, including the last, ends with Environment.NewLine.
			Assert.Equal("Inverter model: FRENIC-MEGA" + n + "Station address: 5" + n, driver.GetPropertySummary(1, "[node,summary]"));
			Assert.Equal("Signal level: RS-232C" + n + "Baud rate (bps): 19200" + n + "Data length: 8 bits" + n + "Parity: Odd" + n
				+ "Stop bits: 1 bit" + n + "Flow control: None" + n + "Timeout (x100 ms): 3" + n + "Retry count: 2" + n + "TX wait (ms): 0" + n,
				driver.GetPropertySummary(1, "[sio,summary]"));
			// The device group has no summary, so null is returned.
			Assert.Null(driver.GetPropertySummary(1, "[dev,summary]"));
		}

		[Fact]
		public void InQuiryAnswersFromTheDriversSettings(){
			DriverProperty driver = new DriverProperty();
			driver.DriverAPIs(1)["[node],StaNo"] = "7";
			Assert.Equal(7u, driver.InQuiry(1, "[node],StaNo"));
			// The key dev,address is never set on this driver, and it is answered with
			// uint.MaxValue.
			Assert.Equal(uint.MaxValue, driver.InQuiry(1, "dev,address"));
		}
	}
}
