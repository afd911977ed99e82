/*
 * Fills the inherited List with one SimpleFacilityViewModel per facility. AddParents appends, and
 * it adds nothing for a null list.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using CaldeRa.Talmevik.Registry.Models.Common;
using CaldeRa.Talmevik.Data.Common.Facilities;

namespace CaldeRa.Talmevik.Registry.Models.Facilities
{
    public class FacilitySelectViewModel : AjaxSelectViewModel
    {
        internal void AddParents(List<Facility> list)
        {
            if (list != null)
            {
                foreach (Facility facility in list)
                {
                    List.Add(new SimpleFacilityViewModel(facility));
                }
            }
        }

        public FacilitySelectViewModel() { }
    }
}
