/*
 * Model for the release notes page. It holds Paging and the notes shown, and AddReleaseNote wraps
 * each stored ReleaseNote in a ReleaseNotesViewModel and appends it.
 */
using System.Collections.Generic;
using CaldeRa.Talmevik.Data.Common.ReleaseNotes;
using CaldeRa.Talmevik.Registry.Models;

namespace CaldeRa.Talmevik.Registry.Models.ReleaseNotes
{
    public class ReleaseNotesListViewModel : BaseViewModel
    {
        /// <summary>
        /// Notes and Paging start non-null, so AddReleaseNote and views can use them without
        /// checks.
        /// </summary>
        public ReleaseNotesListViewModel()
        {
            Notes = new List<ReleaseNotesViewModel> ();
            Paging = new Paging ();
        }

        public List<ReleaseNotesViewModel> Notes { get; set; }

        public Paging Paging { get; set; }

        public override void InitializeBreadcrumbs(string baseUrl)
        {
            this.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Home", Url = string.Format("{0}{1}/{2}", baseUrl, "Home", "Index") });
            this.Breadcrumbs.Add(new BreadcrumbItem { ItemName = "Release Notes", Url = string.Empty });
        }

        public void AddReleaseNote(List<ReleaseNote> list)
        {
            // A null list adds nothing, and notes already present are kept.
            if (list != null)
            {
                foreach (ReleaseNote notes in list)
                {
                    this.Notes.Add(new ReleaseNotesViewModel(notes));
                }
            }
        }
    }
}
