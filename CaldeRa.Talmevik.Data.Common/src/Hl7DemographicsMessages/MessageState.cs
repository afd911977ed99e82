/*
 * Internal class with only an empty constructor and no state.
 */
namespace CaldeRa.Talmevik.Data.Common.Hl7DemographicsMessages
{
    class MessageState
    {
        public MessageState()
        {
        }
    }
}
