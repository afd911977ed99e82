/*
 * Fills the inherited selection list with one SelectableDea per DEA record for an Ajax picker.
 */
using System.Collections.Generic;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Registry.Models;

namespace CaldeRa.Talmevik.Registry.Models.Common
{
    public class DeaSelectViewModel : AjaxSelectViewModel
    {
        internal void AddDeas(List<Dea> deas)
        {
            if (deas != null)
            {
                foreach (Dea dea in deas)
                {
                    // The item's Id is the prescriber's id, while the DEA's own id travels in
                    // ItemData and its number is shown as ItemName.
                    SelectableDea sdc = new SelectableDea
                    {
                        Id = dea.Prescriber.Id,
                        ItemName = dea.Number,
                        ItemDescription = dea.Prescriber.PrescriberName.ToString(),
                        ItemData = dea.Id
                    };
                    List.Add(sdc);
                }
            }
        }
    }
}
