/*
 * Shows anonymous visitors one page of release notes, read from the repository in ascending order,
 * with paging details set from the result. Each note is flagged when its version number differs
 * from the one before it, so the view can mark where a new version begins.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models.ReleaseNotes;
using CaldeRa.Talmevik.Registry.Models.Roles;

namespace CaldeRa.Talmevik.Registry.Controllers
{
    [AllowAnonymous]
    public class ReleaseNoteController : RegistryController
    {
        public ReleaseNoteController()
        {

        }
        public ReleaseNoteController(IRepository repo) : base(repo) { }

        // GET: ReleaseNote
        public ActionResult Index(int page = 1, int pageSize = 15) 
        {
            var model = new ReleaseNotesListViewModel();
            // A failed read skips all model filling but still renders the page.
            var relnoteresults = Repository.ReleaseNotes.ReadPage(page, pageSize, ListSortDirection.Ascending);
            if (!relnoteresults.Success)
                Error(relnoteresults.Message);
            else
            {
                 model.Paging.CurrentPage = page;
                model.Paging.ItemsPerPage = pageSize;
                model.Paging.TotalItems = relnoteresults.TotalResults;
                model.AddReleaseNote(relnoteresults.List);
                if (model.Notes.Count > 0)
                {
                    // The first note always starts a group; compIndex points at the first note of
                    // the current group, so versions 3,3,4,3 give true,false,true,true.
                    model.Notes[0].VersionNumberBool = true;
                    var currentBool = model.Notes[0].VersionNumberBool;
                    int compIndex = 0;
                    for (int i = 1; i < model.Notes.Count; i++)
                    {
                        if (model.Notes[i].VersionNo == model.Notes[compIndex].VersionNo)
                        {
                            model.Notes[i].VersionNumberBool = false;
                        }
                        else
                        {
                            model.Notes[i].VersionNumberBool = true;
                            compIndex = i;
                        }
                    }
                }
            }

            // Runs on both paths, so a failed read renders with no notes added.
            model.InitializeBreadcrumbs(BaseUrl);
            model.PageTitle = "Release Notes";
            return View(model);
        }
    }
}
