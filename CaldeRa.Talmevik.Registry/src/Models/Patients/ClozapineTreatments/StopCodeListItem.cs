/*
 * Wraps a stop code for a select list, pairing its Id with one combined label.
 */
using CaldeRa.Talmevik.Data.Common.StopCodes;

namespace CaldeRa.Talmevik.Registry.Models.Patients.ClozapineTreatments
{
    public class StopCodeListItem
    {
        public StopCodeListItem()
        {
        }
        public StopCodeListItem(StopCode stopCode)
        {
            Id = stopCode.Id;
            // Name "N", Code "C" and Description "D" give "N - (C) D".
            Description = $"{stopCode.Name} - ({stopCode.Code}) {stopCode.Description}";
        }

        public int Id { get; set; }        
        public string Description { get; set; }     // show name, code, and description in the same SelectListItem

        public StopCode ToStopCode()
        {
            // Only the Id is carried back; the combined label is not parsed.
            return new StopCode() { Id = Id };
        }
    }
}
