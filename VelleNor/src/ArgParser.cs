/*
 * Turns command-line arguments of the form key=value into a file path, window text, a read-only
 * flag and a borderless flag. The constructor stores the array and parses it at once. Each setting
 * takes the first argument whose lowercased text starts with its key.
 */
namespace VelleNor {
	public class ArgParser {
		private const string FilePathPrefix = "filepath=",
			WindowTextPrefix = "windowtext=",
			ReadOnlyPrefix = "readonly=",
			WindowsWithoutBorderPrefix = "windowwithoutborder=",
			TrueString = "true";
		public string[] Args { get; private set; }
		public string FilePath { get; private set; }
		public bool IsReadonly { get; private set; }
		public string WindowText { get; private set; }
		public bool WindowWithoutBorder { get; private set; }
		public ArgParser(string[] args) {
			Args = args;
			Parse();
		}
		void Parse() {
			FilePath = string.Empty;
			WindowText = string.Empty;
			FilePath = ParseText(FilePathPrefix);
			WindowText = ParseText(WindowTextPrefix);
			IsReadonly = ParseBool(ReadOnlyPrefix);
			WindowWithoutBorder = ParseBool(WindowsWithoutBorderPrefix);
		}
		string ParseText(string prefix) {
			foreach(string arg in Args)
				if(arg.ToLower().StartsWith(prefix))
					return arg.Remove(0, prefix.Length);
			return string.Empty;
		}
		bool ParseBool(string prefix) {
			// "readonly=TRUE" gives true, while a missing key or any other value gives false.
			return ParseText(prefix).ToLower() == TrueString.ToLower();
		}
	}
}
