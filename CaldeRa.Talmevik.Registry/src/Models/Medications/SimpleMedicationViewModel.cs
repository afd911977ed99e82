/*
 * Selectable item for a medication, showing the NDC package code as its name and the dosage form
 * with strength as its description.
 */
using CaldeRa.Talmevik.Data.Common.Medications;
using CaldeRa.Talmevik.Registry.Models.Common;

namespace CaldeRa.Talmevik.Registry.Models.Medications
{
	public class SimpleMedicationViewModel : SelectableItem
    {
        public override string ItemNameHeader { get { return "NDC"; } }
        public override string ItemDescriptionHeader { get { return "Description"; } }

        public SimpleMedicationViewModel()
        {
        }

        public SimpleMedicationViewModel(Medication med)
        {
            // For a dosage form "TABLET" and a strength "25 mg", the description reads "TABLET -
            // 25 mg".
            ItemDescription = string.Format("{0} - {1}", med.DosageForm, med.Strength);
            Id = med.Id;
            ItemName = med.NdcPackageCode;
        }

        /// <summary>
        /// The text form is the NDC package code alone, without the description.
        /// </summary>
        public override string ToString()
        {
            return ItemName;
        }

    }
}
