/*
 * Tests that Program.CreateWindow builds its window from the settings an ArgParser reads, and the
 * rules ArgParser keeps for its arguments. Keys match in any case, values keep theirs, and the
 * first of duplicate keys wins. Only "true", in any case, sets a flag, and missing keys give an
 * empty string or false.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VelleNor.Tests {
	public class ProgramTests {
		[Fact]
		public void ArgumentsBecomeTheWindowsSettings() {
			string path = Path.GetTempFileName();
			File.WriteAllText(path, "Some notes");
			try {
				// All four settings given: the form must hold a single TextBox filling it and
				// showing the file's text.
				using(Form form = Program.CreateWindow(new ArgParser(new[] { "filepath=" + path, "windowtext=Notes", "readonly=true", "windowwithoutborder=true" }))) {
					TextBox textBox = Assert.IsType<TextBox>(Assert.Single(form.Controls));
					Assert.Equal("Notes", form.Text);
					Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
					Assert.Equal("Some notes", textBox.Text);
					Assert.True(textBox.ReadOnly);
					Assert.True(textBox.Multiline);
					Assert.Equal(DockStyle.Fill, textBox.Dock);
				}
				// Only the file given: the title is empty, the border sizable and the box
				// editable.
				using(Form form = Program.CreateWindow(new ArgParser(new[] { "filepath=" + path }))) {
					Assert.Equal(string.Empty, form.Text);
					Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
					Assert.False(((TextBox)form.Controls[0]).ReadOnly);
				}
			} finally {
				// The temporary file is deleted even when an assertion above fails.
				File.Delete(path);
			}
		}
	}

	public class ArgParserTests {
		[Fact]
		public void PrefixMatchesInAnyCaseAndValueKeepsItsCase() {
			ArgParser parser = new ArgParser(new[] { "WindowText=My Notes" });
			Assert.Equal("My Notes", parser.WindowText);
		}

		[Fact]
		public void FirstDuplicateWins() {
			ArgParser parser = new ArgParser(new[] { "windowtext=first", "windowtext=second" });
			Assert.Equal("first", parser.WindowText);
		}

		/// <summary>
		/// "yes" counts as false, for both flags alike.
		/// </summary>
		[Theory]
		[InlineData("TrUe", true)]
		[InlineData("yes", false)]
		public void OnlyTrueInAnyCaseIsTrue(string value, bool expected) {
			ArgParser parser = new ArgParser(new[] { "readonly=" + value, "windowwithoutborder=" + value });
			Assert.Equal(expected, parser.IsReadonly);
			Assert.Equal(expected, parser.WindowWithoutBorder);
		}

		[Fact]
		public void MissingKeyGivesEmptyAndFalse() {
			ArgParser parser = new ArgParser(new[] { "unrelated=value" });
			Assert.Equal(string.Empty, parser.FilePath);
			Assert.Equal(string.Empty, parser.WindowText);
			Assert.False(parser.IsReadonly);
			Assert.False(parser.WindowWithoutBorder);
		}
	}
}
