/*
 * Lookup for monitoring frequency; the unmapped Value casts Id to and from
 * MonitoringFrequencyValue, so setting Value changes Id.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.ClozapineTreatments
{
    public class MonitoringFrequency : Lookup
    {
        [NotMapped]
        public MonitoringFrequencyValue Value
        {
            get { return (MonitoringFrequencyValue) Id; }
            set { Id = (int) value; }
        }
    }
}
