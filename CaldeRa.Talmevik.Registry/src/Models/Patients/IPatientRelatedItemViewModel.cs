/*
 * Requires implementing view models to expose a readable, settable patient list item.
 */
using System.Web;

namespace CaldeRa.Talmevik.Registry.Models.Patients
{
    public interface IPatientRelatedItemViewModel
    {
        PatientListItemViewModel Patient { get; set; }
    }
}
