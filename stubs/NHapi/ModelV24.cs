// A small stand-in for the nHapi library, written for this project: the v2.4 datatypes and
// segments that the project's custom Z segments, MFN groups and 2.4.NZL flat-file structures use.
// Composites declare their leading components only; later ones are kept as extra components.
using System;
using NHapi.Base.Model;
using NHapi.Base.Parser;

namespace NHapi.Model.V24.Datatype
{
    public class ST : AbstractPrimitive { public ST(IMessage message) : base(message) { } }
    public class NM : AbstractPrimitive { public NM(IMessage message) : base(message) { } }
    public class SI : AbstractPrimitive { public SI(IMessage message) : base(message) { } }
    public class TM : AbstractPrimitive { public TM(IMessage message) : base(message) { } }

    /// <summary>Coded value for user-defined tables; also stands in here for ID (HL7 tables).</summary>
    public class IS : AbstractPrimitive
    {
        public IS(IMessage message) : base(message) { }
        /// <summary>
        /// In this stub the table number is dropped. nHapi's IS keeps it as the value's table
        /// number.
        /// </summary>
        public IS(IMessage message, int table) : base(message) { }
    }

    /// <summary>Coded element: identifier, text, coding system, and the alternate three.</summary>
    public class CE : AbstractComposite
    {
        public CE(IMessage m) : base(m, new ST(m), new ST(m), new IS(m), new ST(m), new ST(m), new IS(m)) { }
    }

    /// <summary>Time stamp: time, degree of precision.</summary>
    public class TS : AbstractComposite
    {
        public TS(IMessage m) : base(m, new ST(m), new IS(m)) { }
    }

    /// <summary>Person: ID number, family name, given name.</summary>
    public class XCN : AbstractComposite
    {
        public XCN(IMessage m) : base(m, new ST(m), new ST(m), new ST(m)) { }
    }

    /// <summary>Person name: family name, given name, middle name, suffix.</summary>
    public class XPN : AbstractComposite
    {
        public XPN(IMessage m) : base(m, new ST(m), new ST(m), new ST(m), new ST(m)) { }
    }

    /// <summary>Composite quantity: quantity, units.</summary>
    public class CQ : AbstractComposite
    {
        public CQ(IMessage m) : base(m, new NM(m), new CE(m)) { }
    }

    /// <summary>Telephone number: number, use code, equipment type, e-mail address.</summary>
    public class XTN : AbstractComposite
    {
        public XTN(IMessage m) : base(m, new ST(m), new IS(m), new IS(m), new ST(m)) { }
    }

    /// <summary>Hierarchic designator: namespace ID, universal ID, universal ID type.</summary>
    public class HD : AbstractComposite
    {
        public HD(IMessage m) : base(m, new IS(m), new ST(m), new IS(m)) { }
    }

    /// <summary>Extended ID: ID, check digit, check digit scheme, assigning authority.</summary>
    public class CX : AbstractComposite
    {
        public CX(IMessage m) : base(m, new ST(m), new ST(m), new IS(m), new HD(m)) { }
    }

    /// <summary>Entity identifier: entity ID, namespace ID, universal ID, universal ID type.</summary>
    public class EI : AbstractComposite
    {
        public EI(IMessage m) : base(m, new ST(m), new IS(m), new ST(m), new IS(m)) { }
    }

    /// <summary>Message type: type, trigger event, structure.</summary>
    public class MSG : AbstractComposite
    {
        public MSG(IMessage m) : base(m, new IS(m), new IS(m), new IS(m)) { }
    }

    /// <summary>Error location and description: segment ID, sequence, field position, code.</summary>
    public class ELD : AbstractComposite
    {
        public ELD(IMessage m) : base(m, new ST(m), new NM(m), new NM(m), new CE(m)) { }
    }
}

namespace NHapi.Model.V24.Segment
{
    using NHapi.Model.V24.Datatype;

    /// <summary>Master file entry.</summary>
    public class MFE : AbstractSegment
    {
        public MFE(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            IMessage message = Message;
            add(typeof(IS), true, 1, 3, new object[] { message, 180 }, "Record-Level Event Code");
            add(typeof(ST), false, 1, 20, new object[] { message }, "MFN Control ID");
            add(typeof(TS), false, 1, 26, new object[] { message }, "Effective Date/Time");
            add(typeof(CE), true, 0, 200, new object[] { message }, "Primary Key Value - MFE");
            add(typeof(IS), true, 0, 3, new object[] { message, 355 }, "Primary Key Value Type");
        }
    }

    /// <summary>Message header, fields 1 to 12.</summary>
    public class MSH : AbstractSegment
    {
        public MSH(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            IMessage message = Message;
            add(typeof(ST), true, 1, 1, new object[] { message }, "Field Separator");
            add(typeof(ST), true, 1, 4, new object[] { message }, "Encoding Characters");
            add(typeof(HD), false, 1, 180, new object[] { message }, "Sending Application");
            add(typeof(HD), false, 1, 180, new object[] { message }, "Sending Facility");
            add(typeof(HD), false, 1, 180, new object[] { message }, "Receiving Application");
            add(typeof(HD), false, 1, 180, new object[] { message }, "Receiving Facility");
            add(typeof(TS), true, 1, 26, new object[] { message }, "Date/Time Of Message");
            add(typeof(ST), false, 1, 40, new object[] { message }, "Security");
            add(typeof(MSG), true, 1, 15, new object[] { message }, "Message Type");
            add(typeof(ST), true, 1, 20, new object[] { message }, "Message Control ID");
            // In this stub MSH-11 and MSH-12 are single text values, so a second component such as
            // the processing mode ends up as an extra component. In nHapi these fields are the
            // composites PT and VID.
            add(typeof(IS), true, 1, 3, new object[] { message, 103 }, "Processing ID");
            add(typeof(IS), true, 1, 60, new object[] { message, 104 }, "Version ID");
        }
    }

    /// <summary>Patient identification, fields 1 to 9.</summary>
    public class PID : AbstractSegment
    {
        public PID(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            IMessage message = Message;
            add(typeof(SI), false, 1, 4, new object[] { message }, "Set ID - PID");
            add(typeof(CX), false, 1, 20, new object[] { message }, "Patient ID");
            add(typeof(CX), true, 0, 250, new object[] { message }, "Patient Identifier List");
            add(typeof(CX), false, 0, 20, new object[] { message }, "Alternate Patient ID - PID");
            add(typeof(XPN), true, 0, 250, new object[] { message }, "Patient Name");
            add(typeof(XPN), false, 0, 250, new object[] { message }, "Mother's Maiden Name");
            add(typeof(TS), false, 1, 26, new object[] { message }, "Date/Time of Birth");
            add(typeof(IS), false, 1, 1, new object[] { message, 1 }, "Administrative Sex");
            add(typeof(XPN), false, 0, 250, new object[] { message }, "Patient Alias");
        }
    }

    /// <summary>Patient visit, fields 1 to 26; location and financial-class fields are held as ST.</summary>
    public class PV1 : AbstractSegment
    {
        public PV1(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            IMessage message = Message;
            add(typeof(SI), false, 1, 4, new object[] { message }, "Set ID - PV1");
            add(typeof(IS), true, 1, 1, new object[] { message, 4 }, "Patient Class");
            add(typeof(ST), false, 1, 80, new object[] { message }, "Assigned Patient Location");
            add(typeof(IS), false, 1, 2, new object[] { message, 7 }, "Admission Type");
            add(typeof(CX), false, 1, 250, new object[] { message }, "Preadmit Number");
            add(typeof(ST), false, 1, 80, new object[] { message }, "Prior Patient Location");
            add(typeof(XCN), false, 0, 250, new object[] { message }, "Attending Doctor");
            add(typeof(XCN), false, 0, 250, new object[] { message }, "Referring Doctor");
            add(typeof(XCN), false, 0, 250, new object[] { message }, "Consulting Doctor");
            add(typeof(IS), false, 1, 3, new object[] { message, 69 }, "Hospital Service");
            add(typeof(ST), false, 1, 80, new object[] { message }, "Temporary Location");
            add(typeof(IS), false, 1, 2, new object[] { message, 87 }, "Preadmit Test Indicator");
            add(typeof(IS), false, 1, 2, new object[] { message, 92 }, "Re-admission Indicator");
            add(typeof(IS), false, 1, 6, new object[] { message, 23 }, "Admit Source");
            add(typeof(IS), false, 0, 2, new object[] { message, 9 }, "Ambulatory Status");
            add(typeof(IS), false, 1, 2, new object[] { message, 99 }, "VIP Indicator");
            add(typeof(XCN), false, 0, 250, new object[] { message }, "Admitting Doctor");
            add(typeof(IS), false, 1, 2, new object[] { message, 18 }, "Patient Type");
            add(typeof(CX), false, 1, 250, new object[] { message }, "Visit Number");
            add(typeof(ST), false, 0, 50, new object[] { message }, "Financial Class");
            add(typeof(IS), false, 1, 2, new object[] { message, 32 }, "Charge Price Indicator");
            add(typeof(IS), false, 1, 2, new object[] { message, 45 }, "Courtesy Code");
            add(typeof(IS), false, 1, 2, new object[] { message, 46 }, "Credit Rating");
            add(typeof(IS), false, 0, 2, new object[] { message, 44 }, "Contract Code");
            add(typeof(ST), false, 0, 8, new object[] { message }, "Contract Effective Date");
            add(typeof(NM), false, 0, 12, new object[] { message }, "Contract Amount");
        }
    }

    /// <summary>Observation request, fields 1 to 3.</summary>
    public class OBR : AbstractSegment
    {
        public OBR(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            IMessage message = Message;
            add(typeof(SI), false, 1, 4, new object[] { message }, "Set ID - OBR");
            add(typeof(EI), false, 1, 22, new object[] { message }, "Placer Order Number");
            add(typeof(EI), false, 1, 22, new object[] { message }, "Filler Order Number");
        }
    }

    /// <summary>Observation result, fields 1 to 5; the value (OBX-5) is held as text.</summary>
    public class OBX : AbstractSegment
    {
        public OBX(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            IMessage message = Message;
            add(typeof(SI), false, 1, 4, new object[] { message }, "Set ID - OBX");
            add(typeof(IS), false, 1, 2, new object[] { message, 125 }, "Value Type");
            add(typeof(CE), true, 1, 250, new object[] { message }, "Observation Identifier");
            add(typeof(ST), false, 1, 20, new object[] { message }, "Observation Sub-ID");
            add(typeof(ST), false, 0, 65536, new object[] { message }, "Observation Value");
        }
    }

    /// <summary>Notes and comments.</summary>
    public class NTE : AbstractSegment
    {
        public NTE(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            IMessage message = Message;
            add(typeof(SI), false, 1, 4, new object[] { message }, "Set ID - NTE");
            add(typeof(IS), false, 1, 8, new object[] { message, 105 }, "Source of Comment");
            add(typeof(ST), false, 0, 65536, new object[] { message }, "Comment");
        }
    }

    /// <summary>Message acknowledgment, fields 1 and 2.</summary>
    public class MSA : AbstractSegment
    {
        public MSA(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            IMessage message = Message;
            add(typeof(IS), true, 1, 2, new object[] { message, 8 }, "Acknowledgement Code");
            add(typeof(ST), true, 1, 20, new object[] { message }, "Message Control ID");
        }
    }

    /// <summary>Error, field 1.</summary>
    public class ERR : AbstractSegment
    {
        public ERR(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            add(typeof(ELD), true, 0, 80, new object[] { Message }, "Error Code and Location");
        }
    }
}

namespace NHapi.Model.V24.Message
{
    using NHapi.Model.V24.Segment;

    /// <summary>General acknowledgment: MSH, MSA, ERR.</summary>
    public class ACK : AbstractMessage
    {
        public ACK(IModelClassFactory factory) : base(factory)
        {
            add(typeof(MSH), true, false);
            add(typeof(MSA), true, false);
            add(typeof(ERR), false, false);
        }
    }
}
