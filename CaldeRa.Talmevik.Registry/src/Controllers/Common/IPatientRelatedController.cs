using System;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace CaldeRa.Talmevik.Registry.Controllers.Common
{
    /// <summary>
    /// T is the model type bound from the posted form in the Edit and Create overloads. Each int
    /// overload serves the screen, and the T overload handles the posted form. Index pages default
    /// to page 1 with 15 items. Create starts from a patient id, while Edit and Delete take the
    /// item's own id.
    /// </summary>
    public interface IPatientRelatedController<T> where T : class
    {
        /// <summary>
        /// Entry point for displaying the index for the given patient and page.
        /// </summary>
        /// <param name="patientId">Id of patient to show index for.</param>
        /// <param name="page">Number of the page to read</param>
        /// <param name="pageSize">Number of elements per page</param>
        /// <returns>ActionResult</returns>
        Task<ActionResult> Index(int patientId, int page = 1, int pageSize = 15);

        /// <summary>
        /// Entry point to edit an existing item by Id.
        /// </summary>
        /// <param name="id">int Id of the item to edit</param>
        /// <returns>The edit screen for the item.</returns>
        Task<ActionResult> Edit(int id);

        /// <summary>
        /// Entry point for when a form is posted for Edit, attempt to 
        /// update the item, validation error or redirect to next screen.
        /// </summary>
        /// <param name="model">the model to be updated</param>
        /// <returns>If model is valid redirect to next screen and save, otherwise display error</returns>
        Task<ActionResult> Edit(T model);

        /// <summary>
        /// Entry point for creating a new item.
        /// </summary>
        /// <param name="patientId">Id of the item</param>
        /// <returns>create screen if patient exists, otherwise an error</returns>
        Task<ActionResult> Create(int patientId);

        /// <summary>
        /// Entry point to save the new item
        /// </summary>
        /// <param name="model">the model to be saved as a new item</param>
        /// <returns>redirect to the index of the item controller</returns>
        Task<ActionResult> Create(T model);

        /// <summary>
        /// Entry point for deleting an item by id.
        /// </summary>
        /// <param name="deleteId">the id of to be deleted</param>
        /// <returns>AsyncTask ActionResult</returns>
        Task<ActionResult> Delete(int deleteId);
    }
}
