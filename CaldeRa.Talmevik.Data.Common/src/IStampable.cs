using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using System;
using System.ComponentModel.DataAnnotations;

namespace CaldeRa.Talmevik.Data.Common
{
    /// <summary>
    /// Denotes that anything marked with this interface will record the created and lastmodified datetimes plus the user.
    /// </summary>
    public interface IStampable
    {
        /// <summary>
        /// Created and CreatedBy are required, while LastModified and LastModifiedBy stay empty
        /// until a record is edited.
        /// </summary>
        [Required]
        DateTime Created { get; set; }

        DateTime LastModified { get; set; }

        [Required]
        RegistryUser CreatedBy { get; set; }

        RegistryUser LastModifiedBy { get; set; }
    }
}
