/*
 * Serves the settings pages: a list of every setting, and an edit form that reads one setting,
 * shows it, and writes the posted values back through the shared repository. The GET and POST Edit
 * actions share the "AddEdit" view, and both call PrepModel before rendering it so the breadcrumbs
 * are set. Failed lookups or bad ids redirect to Index with an error message. A failed update
 * re-renders the form with the posted model instead of redirecting. A successful update redirects
 * to Index.
 */
namespace CaldeRa.Talmevik.Registry.Controllers
{
    using System.Threading.Tasks;
    using System.Web.Mvc;
    using CaldeRa.Talmevik.Data.Common.ClozapineSettings;
    using CaldeRa.Talmevik.Data.Common.Repository;
    using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
    using CaldeRa.Talmevik.Registry.Controllers.Common;
    using CaldeRa.Talmevik.Registry.Filters;
    using CaldeRa.Talmevik.Registry.Models;
    using CaldeRa.Talmevik.Registry.Models.ClozapineSettings;

    /// <summary>
    /// Controller for the settings main page
    /// </summary>
    public class ClozapineSettingsController : RegistryController
    {
        /// <summary>
        /// One message covers both a missing or negative id and a failed repository read, so the
        /// user sees the same text in either case.
        /// </summary>
        private const string InvalidMessage = "Invalid Settings ID";
        /// <summary>
        /// Initializes a new instance of the <see cref="ClozapineSettingsController" /> class.
        /// </summary>
        public ClozapineSettingsController()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClozapineSettingsController" /> class.
        /// </summary>
        /// <param name="repo">The reference to the repository object.</param>
        public ClozapineSettingsController(IRepository repo)
            : base(repo)
        {
        }

        /// <summary>
        /// Gets the settings page
        /// </summary>
        /// <returns>An action result</returns>
        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.ReadSettings)]
        public async Task<ActionResult> Index()
        {
            ClozapineSettingsListViewModel model = new ClozapineSettingsListViewModel();
            // ReadAll is called without await, so this action completes synchronously even though
            // it is declared async.
            var result = this.Repository.ClozapineSettings.ReadAll();
            model.InitializeBreadcrumbs(this.BaseUrl);
            // When the read fails, the page still renders with an empty list and no error message.
            if (result.Success)
            {
                model.AddClozapineSettings(result.List);
            }

            model.PageTitle = "Settings";
            return View(model);
        }

        /// <summary>
        /// Gets the edit page for the given setting
        /// </summary>
        /// <param name="id">The setting ID</param>
        /// <returns>An action result</returns>
        [HttpGet]
        [RequiresPermission(RegistryPermissionValue.WriteSettings)]
        public async Task<ActionResult> Edit(int? id)
        {
            ActionResult returnResult = null;
            ClozapineSettingsEditViewModel model = new ClozapineSettingsEditViewModel();
            // Only null or negative ids are rejected here. An id of 0 passes and is handed to the
            // repository, which decides whether it exists.
            if (!id.HasValue || id < 0)
            {
                this.Error(InvalidMessage);
                returnResult = this.RedirectToAction("Index");
            }
            else
            {
                var result = await this.Repository.ClozapineSettings.ReadAsync(id.Value);
                if (!result.Success)
                {
                    this.Error(InvalidMessage);
                    returnResult = this.RedirectToAction("Index");
                }
                else
                {
                    // The domain item is wrapped in a view model before it is placed on the edit
                    // model.
                    model.Settings = new ClozapineSettingsViewModel(result.Item);
                    model.PageTitle = "Edit Settings";
                    this.PrepModel(model);
                    returnResult = this.View("AddEdit", model);
                }
            }

            return returnResult;
        }

        /// <summary>
        /// Handles the POST to the edit page
        /// </summary>
        /// <param name="model">The model from the view</param>
        /// <returns>An action result</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [RequiresPermission(RegistryPermissionValue.WriteSettings)]
        public async Task<ActionResult> Edit(ClozapineSettingsEditViewModel model)
        {
            // returnResult stays null when the model is null or the update fails, and the block
            // after the if/else uses that to re-show the form.
            ActionResult returnResult = null;
            if (model == null)
            {
                this.Error("Invalid setting data");
            }
            else
            {
                ClozapineSetting setting = model.ToSetting();
                var updateResult = await this.Repository.ClozapineSettings.Update(setting);
                if (!updateResult.Success)
                {
                    // When extra messages exist, the first extra message is shown and then the
                    // main message, so both appear. Any later extra messages are not shown.
                    if(updateResult.AdditionalMessages.Count > 0)
                    {
                        this.Error(updateResult.AdditionalMessages[0]);
                        this.Error(updateResult.Message);
                    }
                    else
                    {
                        this.Error(updateResult.Message);
                    }
                }
                else
                {
                    this.Success("The setting has been updated successfully");
                    returnResult = this.RedirectToAction("Index");
                }
            }

            // Reached on a null model or a failed update. The form is re-rendered rather than
            // redirected, so the posted values stay in front of the user.
            if (returnResult == null)
            {
                if (model == null)
                {
                    // A null post is replaced by an empty model so the view still has something to
                    // bind to.
                    model = new ClozapineSettingsEditViewModel();
                }

                this.PrepModel(model);
                // This title differs from the "Edit Settings" title set by the GET action.
                model.PageTitle = "Edit Setting Code";
                returnResult = this.View("AddEdit", model);
            }

            return returnResult;
        }

        /// <summary>
        /// Sets only the breadcrumbs. It is called before every render of the "AddEdit" view so the
        /// navigation matches the current base URL.
        /// </summary>
        private void PrepModel(ClozapineSettingsEditViewModel model)
        {
            model.InitializeBreadcrumbs(this.BaseUrl);
        }
    }
}
