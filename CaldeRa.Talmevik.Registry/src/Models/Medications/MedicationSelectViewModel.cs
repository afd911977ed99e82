/*
 * Fills the inherited selection List of an Ajax select model with medication items.
 */
using System.Collections.Generic;
using CaldeRa.Talmevik.Data.Common.Medications;
using CaldeRa.Talmevik.Registry.Models.Common;

namespace CaldeRa.Talmevik.Registry.Models.Medications
{
    public class MedicationSelectViewModel : AjaxSelectViewModel
    {

        /// <summary>
        /// Wraps each Medication as a SimpleMedicationViewModel and appends it to List; null input
        /// adds nothing.
        /// </summary>
        internal void AddMedications(List<Medication> list)
        {
            if (list != null)
            {
                foreach (Medication med in list)
                {
                    List.Add(new SimpleMedicationViewModel(med));
                }
            }
        }

        public MedicationSelectViewModel()
        {
        }
    }
}
