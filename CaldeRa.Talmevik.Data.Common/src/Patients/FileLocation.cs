/*
 * File-location lookup named in the FileLocationName column, with a FileLocationValue view of Id.
 * Patient marks its FileLocation as required.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.Patients
{
    /*
     * For Patient FileLocations
     */
    public class FileLocation : Lookup
    {
        [Column("FileLocationName")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }

        /// <summary>
        /// Description keeps the base mapping and has no column rename.
        /// </summary>
        public override string Description
        {
            get { return base.Description; }
            set { base.Description = value; }
        }

        /// <summary>
        /// Not stored; setting Value rewrites Id.
        /// </summary>
        [NotMapped]
        public FileLocationValue Value
        {
            get { return (FileLocationValue)Id; }
            set { Id = (int)value; }
        }
    }
}
