/*
 * Stop code row that ClozapineTreatment.StopCode points to, with its own identity key rather than
 * the Lookup base. It holds a code of at most 5 characters, a name of 12, a problem of 20 and a
 * category of 50; Description has no length cap.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.StopCodes
{
    public class StopCode
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        [MaxLength(5)]
        public string Code { get; set; }
        [MaxLength(12)]
        public string Name { get; set; }
        public string Description { get; set; }
        [MaxLength(20)]
        public string Problem { get; set; }
        [MaxLength(50)]
        public string Category { get; set; }
    }
}
