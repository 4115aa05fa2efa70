/*
 * Tests the two serial pages that DriverPropertyTests.Page builds. The port page holds the sio
 * keys in a combo box, radio buttons and numeric boxes, and the station page holds the model and
 * station address. Each test loads stored strings, checks the controls, edits them, saves with
 * UpdateData(true) and reads the API strings back. Checks that need visibility or a button click
 * run inside a window from Shown.
 */
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using Xunit;

namespace BradeVel.Drivers.FJS_INVS.Tests{
	public class SIOPageTests{
		[Fact]
		public void PortPageLoadsAndSavesTheSioSettings(){
			DriverProperty driver = new DriverProperty();
			BradeVel.BaseClasses.EditDriver.DriverControl page = DriverPropertyTests.Page(driver, "guiportsio",
				"[sio],speed", "0192", "[sio],parity", "4", "[sio],timeout", "20");
			// The stored "0192" is shown as the text 19200.
			Assert.Equal("19200", page.ControlGet("cbSpeed").Text);
			Assert.True(((RadioButton)page.ControlGet("rdParityOdd")).Checked);
			Assert.Equal(20m, ((NumericUpDown)page.ControlGet("udTimeout")).Value);

			((ComboBox)page.ControlGet("cbSpeed")).SelectedIndex = 4;
			((RadioButton)page.ControlGet("rdFlowEr")).Checked = true;
			// A save returns 0. Index 4 of the speed list is stored as "0384", and the flow radio
			// button rdFlowEr is stored as "4". The untouched parity and timeout keep their loaded
			// values.
			Assert.Equal(0u, page.UpdateData(true));
			DriverAPI api = driver.DriverAPIs(1);
			Assert.Equal("0384", api["[sio],speed"]);
			Assert.Equal("4", api["[sio],flow"]);
			Assert.Equal("4", api["[sio],parity"]);
			Assert.Equal("20", api["[sio],timeout"]);

			using(Form form = DriverPropertyTests.Shown(page)){
				// The port page has station controls, but they stay hidden on it.
				Assert.False(page.ControlGet("lbStation").Visible);
				Assert.False(page.ControlGet("udStation").Visible);
				Control bnDefault = page.ControlGet("bnDefault");
				// The page ends exactly at the bottom-right corner of the default button.
				Assert.Equal(page.Size, new System.Drawing.Size(bnDefault.Right, bnDefault.Bottom));
			}
		}

		[Theory]
		[InlineData("udTimeout", "[sio],timeout", "20", "0")]
		[InlineData("udTimeout", "[sio],timeout", "20", "128")]
		[InlineData("udTimeout", "[sio],timeout", "20", "1000")]
		[InlineData("udRetry", "[sio],retry", "5", "256")]
		[InlineData("udTxWait", "[sio],txwait", "9", "256")]
		[InlineData("udTimeout", "[sio],timeout", "20", "")]
		[InlineData("udRetry", "[sio],retry", "5", "-1")]
		[InlineData("udTxWait", "[sio],txwait", "9", "x")]
		public void OutOfRangeOrNonNumericValueIsPutBackToTheLastAcceptedOnSave(string name, string key, string accepted, string typed){
			DriverProperty driver = new DriverProperty();
			BradeVel.BaseClasses.EditDriver.DriverControl page = DriverPropertyTests.Page(driver, "guiportsio", key, accepted);
			NumericUpDown box = (NumericUpDown)page.ControlGet(name);
			// Typed into the box's own edit field, as a user does: the text is not validated yet.
			foreach(Control edit in box.Controls){
				if(edit is TextBox){
					edit.Text = typed;
				}
			}
			// An invalid entry does not make the save fail. The page puts back the last accepted
			// value in both the API and the box.
			Assert.Equal(0u, page.UpdateData(true));
			Assert.Equal(accepted, driver.DriverAPIs(1)[key]);
			Assert.Equal(decimal.Parse(accepted), box.Value);
		}

		[Fact]
		public void StationPageLoadsSavesAndRestoresTheDefaults(){
			DriverProperty driver = new DriverProperty();
			BradeVel.BaseClasses.EditDriver.DriverControl page = DriverPropertyTests.Page(driver, "guimachinesio",
				"[node],model", "3", "[node],StaNo", "5");
			ComboBox cbSeries = (ComboBox)page.ControlGet("cbSeries");
			NumericUpDown udStationAddress = (NumericUpDown)page.ControlGet("udStationAddress");
			Assert.Equal("FRENIC-MEGA", cbSeries.Text);
			Assert.Equal(5m, udStationAddress.Value);

			// Index 6 is stored as "6", so here the model string matches the list index.
			cbSeries.SelectedIndex = 6;
			udStationAddress.Value = 31;
			Assert.Equal(0u, page.UpdateData(true));
			DriverAPI api = driver.DriverAPIs(1);
			Assert.Equal("6", api["[node],model"]);
			Assert.Equal("31", api["[node],StaNo"]);

			using(Form form = DriverPropertyTests.Shown(page)){
				((Button)page.ControlGet("bnDefault")).PerformClick();
				Assert.Equal("FRENIC5000G11S/P11S", cbSeries.Text);
				Assert.Equal(1m, udStationAddress.Value);
			}
			// The default button writes model "0" and station "1" into the API itself, with no
			// UpdateData(true) call after it.
			Assert.Equal("0", api["[node],model"]);
			Assert.Equal("1", api["[node],StaNo"]);
		}
	}
}
