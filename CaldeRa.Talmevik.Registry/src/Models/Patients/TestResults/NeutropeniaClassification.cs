using System.Web;

namespace CaldeRa.Talmevik.Registry.Models.Patients.TestResults
{
    /// <summary>
    /// Values rise from None to Severe, so numeric comparison follows increasing grade.
    /// </summary>
    public enum NeutropeniaClassification
    {
        /// <summary>
        /// Initial value.
        /// </summary>
        None,

        /// <summary>
        /// Lowest grade.
        /// </summary>
        Mild,

        /// <summary>
        /// In-between grade.
        /// </summary>
        Moderate,

        /// <summary>
        /// Highest grade.
        /// </summary>
        Severe,
    }
}
