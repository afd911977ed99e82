/*
 * Setting-name lookup stored in the SettingName column, with a typed enum view over its Id.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace CaldeRa.Talmevik.Data.Common.ClozapineSettings
{
    public class ClozapineSettingName : Lookup
    {
        [Column("SettingName")]
        public override string LookupName
        {
            get { return base.LookupName; }
            set { base.LookupName = value; }
        }

        /// <summary>
        /// Not stored: reading casts Id, so Id 2 reads as VASecurityNoticeSignInMessage, and
        /// writing sets Id.
        /// </summary>
        [NotMapped]
        public ClozapineSettingNameValue Value
        {
            get { return (ClozapineSettingNameValue)Id; }
            set { Id = (int)value; }
        }        
    }
}
