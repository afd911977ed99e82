/*
 * Pairs one permission entity with one access type, both Required, so each row grants a single
 * kind of access on a single entity; NewRole.Permissions holds a list of them.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.RegistryPermissions
{
    public class EntityPermission
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        [Required]
        public PermissionEntity Entity { get; set; }
        [Required]
        public AccessType AccessType { get; set; }
    }
}
