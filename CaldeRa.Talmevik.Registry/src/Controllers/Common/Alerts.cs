namespace CaldeRa.Talmevik.Registry.Controllers.Common
{
    /// <summary>
    /// Alert banner kinds. Each constant is also a TempData key and matches a Bootstrap alert style
    /// suffix.
    /// </summary>
    public static class Alerts
    {
        /// <summary>
        /// Defines the alertHTML.
        /// </summary>
        private const string AlertHtml = "<div class=\"alert alert-danger\" tabindex=\"0\" role=\"alert\" id=\"perm-alert\"><button type=\"button\" class=\"close\" data-dismiss=\"alert\">x</button><span>{0}</span></div>";

        /// <summary>
        /// Defines the SUCCESS.
        /// </summary>
        public const string SUCCESS = "success";

        /// <summary>
        /// Defines the WARNING.
        /// </summary>
        public const string WARNING = "warning";

        /// <summary>
        /// Defines the DANGER.
        /// </summary>
        public const string DANGER = "danger";

        /// <summary>
        /// Defines the INFORMATION.
        /// </summary>
        public const string INFORMATION = "info";

        /// <summary>
        /// Gets the ALL constants.
        /// </summary>
        public static string[] ALL => new string[] { SUCCESS, WARNING, INFORMATION, DANGER };

        /// <summary>
        /// The GetAlertHtml
        /// </summary>
        /// <param name="message">The message<see cref="string"/></param>
        /// <returns>The <see cref="string"/></returns>
        public static string GetAlertHtml(string message)
        {
            // The message is inserted without encoding, so any markup in the message becomes part
            // of the banner HTML. A message containing braces is still formatted safely because it
            // is an argument, not the format string.
            return string.Format(AlertHtml, message);
        }
    }
}
