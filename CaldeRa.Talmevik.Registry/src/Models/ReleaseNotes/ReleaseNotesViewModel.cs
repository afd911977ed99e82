/*
 * Display and edit model for one release note, copied field by field from a stored ReleaseNote.
 * Description, VersionNo and ReleaseDate are marked as required for validation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Data.Common.ReleaseNotes;

namespace CaldeRa.Talmevik.Registry.Models.ReleaseNotes
{
    public class ReleaseNotesViewModel
    {
        public ReleaseNotesViewModel()
        {
        }

        /// <summary>
        /// Each text field is copied only when it is non-null, so a null name, description or
        /// version leaves the property null as well. VersionNumberBool and DateBool are not touched
        /// and stay false.
        /// </summary>
        public ReleaseNotesViewModel(ReleaseNote notes)
        {
            if (notes != null)
            {
                Id = notes.Id;
            }

            if(notes.ReleaseNoteName != null)
            {
                ReleaseNoteName = notes.ReleaseNoteName;
            }

            if(notes.Description != null)
            {
                Description = notes.Description;
            }

            if(notes.VersionNo != null)
            {
                VersionNo = notes.VersionNo;
            }

            if(notes.ReleaseDate != null)
            {
                ReleaseDate = notes.ReleaseDate;
            }
        }

        public int Id { get; set; }
        [Display(Name = "Name")]
        public string ReleaseNoteName { get; set; }
        /// <summary>
        /// Required makes data-annotation validation report a missing Description, VersionNo or
        /// ReleaseDate.
        /// </summary>
        [Required]
        public string Description { get; set; }
        [Required]
        [Display(Name = "Version")]
        public string VersionNo { get; set; }
        [Required]
        [Display(Name = "Release Date")]
        public DateTime ReleaseDate { get; set; }

        public bool VersionNumberBool { get; set; }
        public bool DateBool { get; set; }
    }
}
