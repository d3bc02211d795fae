/*
 * Checks the settings dialog as opened from Form1: OK must store and save the new weights so the
 * next pick uses them, and Cancel must leave the defaults untouched.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using HRP.Properties;
using Xunit;

namespace HRP.Tests
{
	public class SettingDialogTests : Harness
	{
		// Opens the dialog from Form1's 設定 button; once it shows, sets the 5-star weight and the age
		// weighting, then presses the named button.
		private static void Edit(Form1 form, int rate5, string button)
		{
			// The variable is declared before it is assigned so the handler can unhook itself. It
			// runs on Application.Idle, which fires while the dialog's message loop waits, and it
			// returns early until the dialog is visible.
			EventHandler edit = null;
			edit = (sender, e) =>
			{
				SettingDialog dialog = Application.OpenForms.OfType<SettingDialog>().FirstOrDefault();
				if (dialog == null || !dialog.Visible)
				{
					return;
				}
				Application.Idle -= edit;
				Get<NumericUpDown>(dialog, "rate5").Value = rate5;
				Get<CheckBox>(dialog, "timespanDropout").Checked = true;
				Get<Button>(dialog, button).PerformClick();
			};
			Application.Idle += edit;
			Click(form, "btSetting");
		}

		[Fact]
		public void OkStoresTheWeightsThatTheNextPickUses()
		{
			using (Form1 form = Start(Folder("ok", 5, ("Five star one", 255), ("Five star two", 255))))
			{
				Choose(form, 0);
				Edit(form, 9, "ok");
				Click(form, "nextb");
				// Both files are 5-star, so the next pick shows the new RATE5 weight.
				Assert.Equal("9", Get<Label>(form, "rate").Text);
				Settings.Default.Reload();
				Assert.Equal(9, Settings.Default.RATE5);
				Assert.True(Settings.Default.doTimespanDropout);
			}
		}

		[Fact]
		public void CancelLeavesTheSettings()
		{
			using (Form1 form = Start())
			{
				Edit(form, 9, "cancel");
				Assert.Equal(6, Settings.Default.RATE5);
				Assert.False(Settings.Default.doTimespanDropout);
			}
		}
	}
}
