/*
 * Record of a removed row: the table label, the removed row's Id, a JSON snapshot in Details, and
 * who deleted it and when. DeletedItemFactory fills Table, OriginalId and Details but does not set
 * Deleted or DeletedBy.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Data.Common.DeletedItems
{
    public class DeletedItem
    {
        [Key]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column(TypeName = "datetime2")]
        public DateTime Deleted { get; set; }

        [Required]
        public RegistryUser DeletedBy { get; set; }

        [Required]
        [MaxLength(100)]
        public string Table { get; set; }

        [Required]
        public int OriginalId { get; set; }

        [Required]
        public string Details { get; set; }
    }

}
