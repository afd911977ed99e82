/*
 * Fills the inherited List of an AJAX selection model with one SimplePharmacyViewModel per
 * pharmacy. A null list leaves it unchanged, and entries are appended rather than replacing what
 * is there.
 */
using System.Collections.Generic;
using System.Web;
using CaldeRa.Talmevik.Data.Common.Pharmacies;
using CaldeRa.Talmevik.Registry.Models.Common;

namespace CaldeRa.Talmevik.Registry.Models.Pharmacies
{
    public class PharmacySelectViewModel : AjaxSelectViewModel
    {
        internal void AddParents(List<Pharmacy> list)
        {
            if (list != null)
            {
                foreach (Pharmacy item in list)
                {
                    List.Add(new SimplePharmacyViewModel(item));
                }
            }
        }
    }
}
