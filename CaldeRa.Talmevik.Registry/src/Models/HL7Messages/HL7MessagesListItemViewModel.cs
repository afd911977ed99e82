/*
 * Builds a list row from a stored HL7 message dump and derives MessageType by searching the raw
 * content for one of two markers.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Data.Common.Hl7Messages;
namespace CaldeRa.Talmevik.Registry.Models.HL7Messages
{
    public class HL7MessagesListItemViewModel
    {
        public int Id { get; set; }
        [Display(Name = "Received Date")]
        public DateTime ReceivedDate { get; set; }
        [Display(Name ="Message Type")]
        public string MessageType { get; set; }
        public string Content { get; set; }

        public HL7MessagesListItemViewModel()
        {

           }
        public HL7MessagesListItemViewModel(Hl7MessageDump hl7Message)
        {
            Id = hl7Message.Id;
            ReceivedDate = hl7Message.Recieved;
            // ADT^A28 is checked first, so content holding both markers is typed ADT_A28. Content
            // with neither leaves MessageType null, and a null Content makes Contains throw.
            if(hl7Message.Content.Contains("ADT^A28"))
            { MessageType = "ADT_A28"; }
            else if(hl7Message.Content.Contains("RDE_O11"))
            { MessageType = "RDE_O11"; }
            Content = hl7Message.Content;
        }
    }
}
