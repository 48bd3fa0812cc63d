/*
 * Checks that OptionForm copies its controls into the static Opts and writes the options file only
 * when OK is pressed. Change opens a form, sets four controls and presses the named button.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace StudyTimer.Tests
{
	public class OptionFormTests : TestBase
	{
		static void Change(string button)
		{
			// The using block disposes the form after the button press.
			using (OptionForm form = new OptionForm())
			{
				form.Show();
				Find<CheckBox>(form, "checkBoxIsListViewDoubleClick").Checked = true;
				Find<NumericUpDown>(form, "numericUpDownCloseSec1").Value = 3;
				Find<TextBox>(form, "textBoxWavFileName1").Text = "a.wav";
				Find<ComboBox>(form, "comboBoxResultDefaultUnit").SelectedIndex = 2;
				Find<Button>(form, button).PerformClick();
			}
		}

		[Fact]
		public void OkSavesWhatWasSetAndCancelChangesNothing()
		{
			Opts.IsListViewDoubleClick = false;
			Opts.CloseSec1 = 5;
			Opts.ResultDefaultUnit = 4;
			string wav = Opts.WavFileName1;

			Change("buttonCancel");
			Assert.False(Opts.IsListViewDoubleClick);
			Assert.Equal(new object[] { 5, wav, 4 }, new object[] { Opts.CloseSec1, Opts.WavFileName1, Opts.ResultDefaultUnit });
			// The working folder starts empty, so Cancel must not have created an options file.
			Assert.False(File.Exists(Str.OptionsFileName));

			Change("buttonOK");
			Assert.True(Opts.IsListViewDoubleClick);
			Assert.Equal(new object[] { 3, "a.wav", 2 }, new object[] { Opts.CloseSec1, Opts.WavFileName1, Opts.ResultDefaultUnit });
			object[] saved = ObjectIO.Load(Str.OptionsFileName);
			// Reads the saved array at fixed positions, each expected to hold one of the four
			// values set in the form.
			Assert.Equal(new object[] { true, 3, "a.wav", 2 }, new[] { saved[47], saved[38], saved[42], saved[84] });

			// Opts is static and shared, so the values changed here are restored for later tests.
			Opts.IsListViewDoubleClick = false;
			Opts.WavFileName1 = wav;
		}
	}
}
