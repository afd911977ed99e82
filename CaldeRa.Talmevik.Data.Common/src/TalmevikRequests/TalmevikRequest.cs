/*
 * Records a request of some TalmevikRequestType with a status, linking the prescriber, patient and
 * facility it concerns, plus audit stamps. None of those links, nor the type or the status, is
 * marked Required, so any of them may be null when saved.
 */
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.TalmevikRequests
{
    public class TalmevikRequest : IStampable
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        public TalmevikRequestType RequestType { get; set; }

        public TalmevikRequestStatus Status { get; set; }

        public Prescriber Prescriber { get; set; }

        public Patient Patient { get; set; }

        public Facility Facility { get; set; }

        [Required]
        [Column(TypeName = "datetime2")]
        public DateTime Created { get; set; }

        /// <summary>
        /// When unset it holds DateTime.MinValue, a value the datetime2 column type accepts.
        /// </summary>
        [Column(TypeName = "datetime2")]
        public DateTime LastModified { get; set; }

        [Required]
        public RegistryUser CreatedBy { get; set; }

        public RegistryUser LastModifiedBy { get; set; }
    }
}
