/*
 * Maps a diagnosis code between the data layer and the form, keeping the category as both a
 * display name and an id.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using CaldeRa.Talmevik.Data.Common.DiagnosisCodes;

namespace CaldeRa.Talmevik.Registry.Models.DiagnosisCodes
{
    public class DiagnosisCodeViewModel
    {
        public int Id { get; set; }

        [Display(Name="Category")]
        public string CodeSet { get; set; }
        
        /// <summary>
        /// Both CodeSet and CodeSetId are labelled "Category". The id is the value posted back, and
        /// the name is only for display.
        /// </summary>
        [Required]
        [Display(Name="Category")]
        public int CodeSetId { get; set; }
        public string Code { get; set; }
        
        [Required]
        public string Description { get; set; }

        public DiagnosisCodeViewModel() { }

        public DiagnosisCodeViewModel(DiagnosisCode item)
        {
            if (item != null)
            {
                Id = item.Id;
                // A code with no code set leaves CodeSet null and CodeSetId at 0.
                if (item.CodeSet != null)
                {
                    CodeSet = item.CodeSet.LookupName;
                    CodeSetId = item.CodeSet.Id;
                }
                Description = item.Description;
                Code = item.Code;
            }
        }

        /// <summary>
        /// Only the code set Id is sent back, not its name. Description and Code are passed on
        /// untrimmed.
        /// </summary>
        internal DiagnosisCode ToDiagnosisCode()
        {
            return new CaldeRa.Talmevik.Data.Common.DiagnosisCodes.DiagnosisCode
            {
                Id = this.Id,
                CodeSet = new Data.Common.DiagnosisCodes.CodeSet {Id = this.CodeSetId },
                Description = this.Description,
                Code = this.Code
            };
        }
    }
}
