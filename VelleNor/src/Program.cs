/*
 * Opens the file named in the parsed arguments in a window whose single text box fills it, with
 * title, border and read-only state set from those arguments.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace VelleNor {
	public static class Program {
		[STAThread]
		static void Main(string[] args) {
			Application.Run(CreateWindow(new ArgParser(args)));
		}
		public static Form CreateWindow(ArgParser parser) {
			Form form = new Form();
			form.Text = parser.WindowText;
			if(parser.WindowWithoutBorder)
				form.FormBorderStyle = FormBorderStyle.None;
			TextBox textBox = new TextBox();
			textBox.Multiline = true;
			textBox.Dock = DockStyle.Fill;
			textBox.ReadOnly = parser.IsReadonly;
			// The whole file is read once here; nothing in this code writes edits back.
			textBox.Text = File.ReadAllText(parser.FilePath);
			form.Controls.Add(textBox);
			return form;
		}
	}
}
