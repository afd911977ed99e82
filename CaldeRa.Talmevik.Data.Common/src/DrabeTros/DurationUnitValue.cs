using System;

namespace CaldeRa.Talmevik.Data.Common.DrabeTros
{
    /// <summary>
    /// Enum to map the DurationUnitValue
    /// </summary>
    public enum DurationUnitValue
    {
        /// <summary>
        /// Measured in days.
        /// </summary>
        Days = 0,

        /// <summary>
        /// Measured in weeks.
        /// </summary>
        Weeks = 1,

        /// <summary>
        /// Measured in months.
        /// </summary>
        Months = 2,

        /// <summary>
        /// Measured in years.
        /// </summary>
        Years = 3
    }
}
