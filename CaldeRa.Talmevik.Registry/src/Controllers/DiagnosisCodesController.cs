/*
 * Lists, creates, edits and deletes diagnosis codes through Repository.DiagnosisCodes, and each
 * action is gated by a read, write or delete permission attribute. A GET action builds a view
 * model, calls PrepModel to load the code-set dropdown and breadcrumbs, and renders the shared
 * "AddEdit" view. A POST action converts the posted model with ToDiagnosisCode and calls the
 * repository, then redirects to Index on success. On failure it re-runs PrepModel and re-renders
 * the form. Outcomes reach the user through the Error and Success messages inherited from
 * RegistryController.
 */
using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.UI;
using CaldeRa.Talmevik.Data.Common.DiagnosisCodes;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.RegistryPermissions;
using CaldeRa.Talmevik.Registry.Controllers.Common;
using CaldeRa.Talmevik.Registry.Filters;
using CaldeRa.Talmevik.Registry.Models.DiagnosisCodes;

namespace CaldeRa.Talmevik.Registry.Controllers {
	public class DiagnosisCodesController : RegistryController {

		#region Action Methods

		[HttpGet]
		[RequiresPermission(RegistryPermissionValue.ReadMasterListItems)]
		public ActionResult Index(int page = 1, int pageSize = 15) {
			DiagnosisCodeListViewModel model = new DiagnosisCodeListViewModel();

			// Codes are always read in ascending order. For example, page 2 with pageSize 15 asks
			// the repository for the second block of 15.
			var result = Repository.DiagnosisCodes.ReadPage(page, pageSize, System.ComponentModel.ListSortDirection.Ascending);

			// On a failed read the view still renders, with default paging and no codes, and the
			// error message is shown.
			if (!result.Success) {
				Error(result.Message);
			} else {
				//Initialize paging parameters
				model.Paging.CurrentPage = page;
				model.Paging.ItemsPerPage = pageSize;
				// TotalItems comes from the repository's overall count rather than this page's
				// list, so the pager can span every page.
				model.Paging.TotalItems = result.TotalResults;

				model.AddCodes(result.List);
			}

			model.InitializeBreadcrumbs(BaseUrl);
			model.PageTitle = "Diagnosis Codes";
			return View(model);
		}

		[HttpGet]
		[RequiresPermission(RegistryPermissionValue.WriteMasterListItems)]
		public async Task<ActionResult> Edit(int id = -1) {
			DiagnosisCodeEditViewModel model = new DiagnosisCodeEditViewModel();

			// Only negative ids, including the default -1 used when no id is supplied, are
			// rejected here. An id of 0 goes on to the repository read.
			if (id < 0) {
				Error("Invalid diagnosis code");
				return RedirectToAction("Index");
			}

			var dxResult = await Repository.DiagnosisCodes.ReadAsync(id);

			// A failed read shows a generic message rather than the repository's own message, then
			// returns to the list.
			if (!dxResult.Success) {
				Error("Invalid diagnosis code");
				return RedirectToAction("Index");
			}

			//Convert the DiagnosisCode to the DiagnosisCodeEditViewModel model
			model.Code = new DiagnosisCodeViewModel(dxResult.Item);

			//Finish loading the view model
			PrepModel(model);

			model.PageTitle = "Edit Diagnosis Code";
			return View("AddEdit", model);
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		[RequiresPermission(RegistryPermissionValue.WriteMasterListItems)]
		public async Task<ActionResult> Edit(DiagnosisCodeBaseViewModel model) {

			ActionResult returnResult = null;

			// A null posted model skips the update and falls through to the re-render branch
			// below.
			if (model == null) {
				Error("Invalid Diagnosis Code data");
			} else {
				var dx = model.ToDiagnosisCode();
				var result = await Repository.DiagnosisCodes.Update(dx);

				if (!result.Success) {
					// When the repository supplies detail messages, only the first one is shown,
					// ahead of the general message.
					if (result.AdditionalMessages.Count > 0) {
						Error(result.AdditionalMessages[0]);
					} else {
						Error(result.Message);
					}
				} else {
					Success("The Diagnosis Code has been updated successfully");
					returnResult = RedirectToAction("Index");
				}
			}

			// A null returnResult means the update did not succeed, so the form is shown again
			// with the posted values.
			if (returnResult == null) {
				// A replacement model is created so that PrepModel and the view never receive
				// null.
				if (model == null) { model = new DiagnosisCodeEditViewModel(); }
				PrepModel(model);
				model.PageTitle = "Edit Diagnosis Code";
				returnResult = View("AddEdit", model);
			}

			return returnResult;
		}

		[HttpGet]
		[RequiresPermission(RegistryPermissionValue.WriteMasterListItems)]
		public ActionResult Create() {
			DiagnosisCodeCreateViewModel model = new DiagnosisCodeCreateViewModel();

			PrepModel(model);

			//Initialize default CodeSet
			model.Code.CodeSetId = (int)CodeSetValue.Talmevik;
			
			model.PageTitle = "Add Diagnosis Code";
			return View("AddEdit", model);
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		[RequiresPermission(RegistryPermissionValue.WriteMasterListItems)]
		public async Task<ActionResult> Create(DiagnosisCodeCreateViewModel model) {

			ActionResult returnResult = null;

			if (model == null) {
				Error("Invalid Diagnosis Code");
			} else {
				var dx = model.ToDiagnosisCode();
				var result = await Repository.DiagnosisCodes.Create(dx);
				if (result.Success) {
					// The success message quotes the description taken from the converted entity.
					Success($"Diagnosis Code '{dx.Description}' created successfully");
					returnResult = RedirectToAction("Index");
				} else {
					Error(result.Message);
				}
			}

			if (returnResult == null) {
				if (model == null) { model = new DiagnosisCodeCreateViewModel(); }
				PrepModel(model);
				model.PageTitle = "Add Diagnosis Code";
				returnResult = View("AddEdit", model);
			}

			return returnResult;
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		[RequiresPermission(RegistryPermissionValue.DeleteMasterListItems)]
		public async Task<ActionResult> Delete(int deleteId, String search) {

			ActionResult returnResult = null;

			// Ids below 1 are rejected, so here 0 is refused as well.
			if (deleteId < 1) {
				Error("Invalid diagnosis code");
			} else {
				// The code is read first so that a missing id reports the repository's message
				// before the dependents check runs.
				var dx = await Repository.DiagnosisCodes.ReadAsync(deleteId);
				if (!dx.Success) {
					Error(dx.Message);
				} else {

					// A code that other records still use is kept. Delete is called only when
					// AnyDependents returns false.
					bool hasDependents = await Repository.DiagnosisCodes.AnyDependents(deleteId);

					if (hasDependents) {
						Error("This diagnosis code cannot be deleted because it is in use");
					} else {

						var result = await Repository.DiagnosisCodes.Delete(deleteId);

						if (!result.Success) {
							Error(result.Message);
						} else {
							Success("The Diagnosis code has been deleted");
						}
					}
				}
			}

			// Every path redirects to Index and carries the search value forward. The messages set
			// above are the only sign of whether the delete happened.
			returnResult = RedirectToAction("Index", new { search = search });

			return returnResult;
		}

		#endregion

		#region Helpers
		/// <summary>
		/// Method that will load values on the view model that are needed to load the Add/Edit pages
		/// </summary>
		/// <param name="model"></param>
		private void PrepModel(DiagnosisCodeBaseViewModel model) {
			// Create dropdown lists
			var codeSetResult = Repository.CodeSets.ReadAll();

			// If code sets cannot be loaded, CodeSets stays unset and an error is recorded, but
			// the page still renders.
			if (!codeSetResult.Success) {
				Error(codeSetResult.Message);
			} else {
				// Each code set's Id becomes the option value and its LookupName becomes the
				// visible text.
				model.CodeSets = new SelectList(codeSetResult.List, "Id", "LookupName");
			}
			
			// Breadcrumbs are initialized whether or not the dropdown loaded.
			model.InitializeBreadcrumbs(BaseUrl);
		}

		#endregion
	}
}
