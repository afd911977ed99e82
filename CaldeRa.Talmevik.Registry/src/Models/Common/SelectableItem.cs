/*
 * Defines the model behind an Ajax selection list. AjaxSelectViewModel carries the search text,
 * placeholder, paging and the items, and each SelectableItem subtype supplies its own column
 * headers. SelectableDea is the DEA variant that DeaSelectViewModel fills.
 */
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.PhoneNumbers;
using CaldeRa.Talmevik.Registry.Models;
using System.Collections.Generic;

namespace CaldeRa.Talmevik.Registry.Models.Common
{
    public class AjaxSelectViewModel
    {
        public List<SelectableItem> List { get; set; }
        public string Search { get; set; }
        public string SearchPlaceholder { get; set; }
        public AjaxPaging Paging { get; set; }
        public AjaxSelectViewModel()
        {
            Paging = new AjaxPaging();
            List = new List<SelectableItem>();
        }
    }

    /// <summary>
    /// Id and ItemData each carry an id chosen by the filling code, and the two abstract headers go
    /// with ItemName and ItemDescription.
    /// </summary>
    public abstract class SelectableItem
    {
        public abstract string ItemNameHeader { get; }
        public abstract string ItemDescriptionHeader { get; }
        
        public int Id { get; set; }
        public int ItemData { get; set; }
        public string ItemName { get; set; }
        public string ItemDescription { get; set; }
        /// <summary>
        /// Joins name and description with a dash, so ItemName "AB1234563" and ItemDescription
        /// "Smith" give "AB1234563 - Smith".
        /// </summary>
        public override string ToString()
        {
            return $"{ItemName} - {ItemDescription}";
        }
    }

    public class SelectableDea : SelectableItem
    {
        public override string ItemNameHeader
        {
            get
            {
                return "DEA Number";
            }
        }
        public override string ItemDescriptionHeader
        {
            get
            {
                return "Name";
            }
        }
    }
}
