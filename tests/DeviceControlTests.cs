/*
 * Tests of the driver's device address pages, each built through DriverPropertyTests.Page with the
 * model under "[node],model" and the address under "dev,address" in the store of driver id 1. They
 * check what a page loads from the store, which device letters it offers, how a save pads, rejects
 * and selects the typed text, and the Details button. The Details tests show the page in a form
 * and start a Windows Forms timer before clicking, so the tick can answer the SignalName dialog
 * from inside that click.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using Xunit;

namespace BradeVel.Drivers.FJS_INVS.Tests{
	public class DeviceControlTests{
		/// <summary>
		/// The cast throws InvalidCastException when the group gives a page that is not a
		/// DeviceControl.
		/// </summary>
		private static DeviceControl Page(DriverProperty driver, string group, string model, string address){
			return((DeviceControl)DriverPropertyTests.Page(driver, group, "[node],model", model, "dev,address", address));
		}

		[Fact]
		public void WordPageLoadsAndSavesTheAddress(){
			DriverProperty driver = new DriverProperty();
			DeviceControl page = Page(driver, "guiworddevice", "3", "b12");
			Assert.Equal("b", page.ComboDeviceType.Text);
			Assert.Equal("12", page.EditAddress.Text);

			// Saving pads the number to two digits: letter "E" and text "7" store "E07".
			page.ComboDeviceType.Text = "E";
			page.EditAddress.Text = "7";
			Assert.Equal(0u, page.UpdateData(true));
			Assert.Equal("E07", driver.DriverAPIs(1)["dev,address"]);
		}

		/// <summary>
		/// The offered letters are joined in combo order, so the order is checked too; an unknown
		/// group offers none.
		/// </summary>
		[Theory]
		[InlineData("guibitdevice", 3, "FECPHAoSMbrJdyWXZ")]
		[InlineData("guiworddevice", 0, "FECPHAoSMm")]
		[InlineData("guiworddevice", 4, "FECPHSMJyWXZm")]
		[InlineData("guidsystemdevice", 2, "FECPHoSM")]
		[InlineData("nosuchgroup", 0, "")]
		public void OffersTheLettersOfTheSeriesAndGroup(string group, ushort model, string letters){
			DeviceControl page = new DeviceControl();
			page.ControlInitialize(group, model, null);
			string offered = "";
			foreach(string letter in page.ComboDeviceType.Items){
				offered += letter;
			}
			Assert.Equal(letters, offered);
		}

		/// <summary>
		/// A valid stored address such as "F5" loads as "05" and stays "F5" in the store. An
		/// invalid one is replaced by F00, and F00.00 on a bit page, in both the boxes and the
		/// store: no address, a bit page without a bit, or a letter the group does not offer for
		/// that model.
		/// </summary>
		[Theory]
		[InlineData("guiworddevice", "0", "F5", "F", "05", "F5")]
		[InlineData("guibitdevice", "0", "F12.3", "F", "12.03", "F12.3")]
		[InlineData("guiworddevice", "0", "m5", "m", "05", "m5")]
		[InlineData("guiworddevice", "0", null, "F", "00", "F00")]
		[InlineData("guibitdevice", "0", "F12", "F", "00.00", "F00.00")]
		[InlineData("guidsystemdevice", "4", "A01", "F", "00", "F00")]
		[InlineData("guidsystemdevice", "0", "b01", "F", "00", "F00")]
		public void LoadsTheAddressOrFallsBackToTheDefault(string group, string model, string stored, string letter, string number, string storedAfter){
			DriverProperty driver = new DriverProperty();
			DeviceControl page = Page(driver, group, model, stored);
			Assert.Equal(letter, page.ComboDeviceType.Text);
			Assert.Equal(number, page.EditAddress.Text);
			Assert.Equal(storedAfter, driver.DriverAPIs(1)["dev,address"]);
		}

		/// <summary>
		/// "3.4" on a bit page stores "F03.04". An empty text, 100 (above 99), a bit on a word page
		/// and bit 16 each return uint.MaxValue and leave the store as loaded.
		/// </summary>
		[Theory]
		[InlineData("guibitdevice", "3.4", 0u, "F03.04")]
		[InlineData("guiworddevice", "", uint.MaxValue, "F01")]
		[InlineData("guiworddevice", "100", uint.MaxValue, "F01")]
		[InlineData("guiworddevice", "3.4", uint.MaxValue, "F01")]
		[InlineData("guibitdevice", "3.16", uint.MaxValue, "F01.00")]
		public void SaveNormalisesOrRejectsAndSelectsTheText(string group, string typed, uint result, string stored){
			DriverProperty driver = new DriverProperty();
			DeviceControl page = Page(driver, group, "0", group=="guibitdevice" ? "F01.00" : "F01");
			using(Form form = DriverPropertyTests.Shown(page)){
				page.EditAddress.Text = typed;
				Assert.Equal(result, page.UpdateData(true));
				Assert.Equal(stored, driver.DriverAPIs(1)["dev,address"]);
				// On failure the whole typed text is selected, e.g. "100" gives a selection length
				// of 3; on success nothing is selected.
				Assert.Equal(result==0 ? 0 : typed.Length, page.EditAddress.SelectionLength);
			}
		}

		[Fact]
		public void DetailsIsDisabledForMOnly(){
			DeviceControl page = Page(new DriverProperty(), "guiworddevice", "0", "F01");
			Control bnDetails = page.ControlGet("bnDetails");
			// The check is case-sensitive: "m" disables Details and "M" enables it.
			page.ComboDeviceType.Text = "m";
			Assert.False(bnDetails.Enabled);
			page.ComboDeviceType.Text = "M";
			Assert.True(bnDetails.Enabled);
		}

		/// <summary>
		/// Clicks Details on the shown page and answers the SignalName dialog by choosing the signal at
		/// choose; gives the addresses that the dialog listed.
		/// </summary>
		private static List<string> ClickDetailsAndChoose(DeviceControl page, int choose){
			List<string> listed = new List<string>();
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate{
				Form top = Application.OpenForms[Application.OpenForms.Count-1];
				// The timer is stopped first so that it answers only once. A top form that is not
				// the dialog is closed, and the list then stays empty.
				timer.Stop();
				if(!(top is SignalName)){
					top.Close();
					return;
				}
				ListView list = (ListView)top.Controls["lvSignals"];
				foreach(ListViewItem item in list.Items){
					listed.Add(item.Text);
				}
				// The index counts in the listed order, so the signal numbers come from the file,
				// not from the index.
				list.Items[choose].Selected = true;
				((Button)top.Controls["bnOK"]).PerformClick();
			};
			using(Form form = DriverPropertyTests.Shown(page)){
				timer.Start();
				((Button)page.ControlGet("bnDetails")).PerformClick();
			}
			return(listed);
		}

		[Fact]
		public void DetailsListsTheSignalsOfTheLetterAndPutsTheChosenNumber(){
			DriverProperty driver = new DriverProperty();
			DeviceControl page = Page(driver, "guiworddevice", "3", "F3");
			// Index 4 of the six listed F addresses is "F07". The letter is dropped, so the box
			// gets "07".
			List<string> listed = ClickDetailsAndChoose(page, 4);
			Assert.Equal(new string[]{"F00", "F01", "F03", "F04", "F07", "F08"}, listed);
			Assert.Equal("07", page.EditAddress.Text);
			Assert.EndsWith("SDF/FRENIC-MEGA.sdf", page.path);
		}

		[Fact]
		public void ChoosingASignalOnABitPageKeepsTheBit(){
			DeviceControl page = Page(new DriverProperty(), "guibitdevice", "0", "F12.3");
			// Index 3 is F04, and SignalName keeps the ".03" already in the box, giving "04.03".
			ClickDetailsAndChoose(page, 3);
			Assert.Equal("04.03", page.EditAddress.Text);
		}
	}
}
