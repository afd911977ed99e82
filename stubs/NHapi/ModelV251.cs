// A small stand-in for the nHapi library, written for this project: the v2.5.1 parts that the
// registry's HL7 message page reads (ADT_A05 and RDE_O11). Segments declare the fields up to the
// last one read, composites the components up to the last one read; PipeParser skips the rest.
using NHapi.Base.Model;
using NHapi.Base.Parser;

namespace NHapi.Model.V251.Datatype
{
    public class ST : AbstractPrimitive { public ST(IMessage message) : base(message) { } }

    public class IS : AbstractPrimitive { public IS(IMessage message) : base(message) { } }

    /// <summary>Hierarchic designator.</summary>
    public class HD : AbstractComposite
    {
        public HD(IMessage m) : base(m, new IS(m), new ST(m)) { }
        public IS NamespaceID { get { return (IS)Components[0]; } }
        public ST UniversalID { get { return (ST)Components[1]; } }
    }

    /// <summary>Extended composite ID.</summary>
    public class CX : AbstractComposite
    {
        public CX(IMessage m) : base(m, new ST(m)) { }
        public ST IDNumber { get { return (ST)Components[0]; } }
    }

    /// <summary>Family name.</summary>
    public class FN : AbstractComposite
    {
        public FN(IMessage m) : base(m, new ST(m)) { }
        public ST Surname { get { return (ST)Components[0]; } }
    }

    /// <summary>Extended composite ID number and name for persons.</summary>
    public class XCN : AbstractComposite
    {
        public XCN(IMessage m) : base(m, new ST(m), new FN(m), new ST(m)) { }
        public FN FamilyName { get { return (FN)Components[1]; } }
        public ST GivenName { get { return (ST)Components[2]; } }
    }
}

namespace NHapi.Model.V251.Segment
{
    using NHapi.Model.V251.Datatype;

    /// <summary>Message header, fields 1 to 4.</summary>
    public class MSH : AbstractSegment
    {
        public MSH(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            IMessage message = Message;
            add(typeof(ST), true, 1, 1, new object[] { message }, "Field Separator");
            add(typeof(ST), true, 1, 4, new object[] { message }, "Encoding Characters");
            add(typeof(HD), false, 1, 227, new object[] { message }, "Sending Application");
            add(typeof(HD), false, 1, 227, new object[] { message }, "Sending Facility");
        }

        public HD SendingFacility { get { return (HD)GetField(4, 0); } }
    }

    /// <summary>Patient identification, fields 1 to 3 (PID-1 held as ST).</summary>
    public class PID : AbstractSegment
    {
        public PID(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            IMessage message = Message;
            add(typeof(ST), false, 1, 4, new object[] { message }, "Set ID - PID");
            add(typeof(CX), false, 1, 20, new object[] { message }, "Patient ID");
            add(typeof(CX), true, 0, 250, new object[] { message }, "Patient Identifier List");
        }

        public CX GetPatientIdentifierList(int rep)
        {
            return (CX)GetField(3, rep);
        }
    }

    /// <summary>Role, fields 1 to 4 (ROL-1 to ROL-3 held as ST).</summary>
    public class ROL : AbstractSegment
    {
        public ROL(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            IMessage message = Message;
            add(typeof(ST), false, 1, 60, new object[] { message }, "Role Instance ID");
            add(typeof(ST), true, 1, 2, new object[] { message }, "Action Code");
            add(typeof(ST), true, 1, 250, new object[] { message }, "Role-ROL");
            add(typeof(XCN), true, 0, 250, new object[] { message }, "Role Person");
        }

        public XCN GetRolePerson(int rep)
        {
            return (XCN)GetField(4, rep);
        }
    }

    /// <summary>Common order, fields 1 to 12 (ORC-1 to ORC-11 held as ST).</summary>
    public class ORC : AbstractSegment
    {
        public ORC(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            IMessage message = Message;
            string[] names = { "Order Control", "Placer Order Number", "Filler Order Number", "Placer Group Number",
                "Order Status", "Response Flag", "Quantity/Timing", "Parent", "Date/Time of Transaction",
                "Entered By", "Verified By" };
            foreach (string name in names)
            {
                add(typeof(ST), false, 1, 250, new object[] { message }, name);
            }
            add(typeof(XCN), false, 0, 250, new object[] { message }, "Ordering Provider");
        }

        public XCN GetOrderingProvider(int rep)
        {
            return (XCN)GetField(12, rep);
        }
    }
}

namespace NHapi.Model.V251.Group
{
    using NHapi.Model.V251.Segment;

    public class RDE_O11_PATIENT : AbstractGroup
    {
        public RDE_O11_PATIENT(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            add(typeof(PID), true, false);
        }

        public PID PID { get { return (PID)GetStructure("PID"); } }
    }

    public class RDE_O11_ORDER : AbstractGroup
    {
        public RDE_O11_ORDER(IGroup parent, IModelClassFactory factory) : base(parent, factory)
        {
            add(typeof(ORC), true, false);
        }

        public ORC ORC { get { return (ORC)GetStructure("ORC"); } }
    }
}

namespace NHapi.Model.V251.Message
{
    using NHapi.Model.V251.Group;
    using NHapi.Model.V251.Segment;

    /// <summary>ADT_A05 (A28 and others): MSH, PID, ROL*; other segments are not kept.</summary>
    public class ADT_A05 : AbstractMessage
    {
        public ADT_A05(IModelClassFactory factory) : base(factory)
        {
            add(typeof(MSH), true, false);
            add(typeof(PID), true, false);
            add(typeof(ROL), false, true);
        }

        public MSH MSH { get { return (MSH)GetStructure("MSH"); } }
        public PID PID { get { return (PID)GetStructure("PID"); } }
        /// <summary>
        /// Only the first ROL repetition is reachable in this stub. nHapi's ADT_A05 also has
        /// GetROL(int rep) and ROLRepetitionsUsed for the others.
        /// </summary>
        public ROL GetROL() { return (ROL)GetStructure("ROL"); }
    }

    /// <summary>RDE_O11: MSH, PATIENT { PID }, ORDER* { ORC }; other segments are not kept.</summary>
    public class RDE_O11 : AbstractMessage
    {
        public RDE_O11(IModelClassFactory factory) : base(factory)
        {
            add(typeof(MSH), true, false);
            add(typeof(RDE_O11_PATIENT), false, false);
            add(typeof(RDE_O11_ORDER), true, true);
        }

        public MSH MSH { get { return (MSH)GetStructure("MSH"); } }
        public RDE_O11_PATIENT PATIENT { get { return (RDE_O11_PATIENT)GetStructure("PATIENT"); } }
        /// <summary>
        /// Only the first ORDER repetition is reachable here. nHapi's RDE_O11 also offers
        /// GetORDER(int rep) and ORDERRepetitionsUsed.
        /// </summary>
        public RDE_O11_ORDER GetORDER() { return (RDE_O11_ORDER)GetStructure("ORDER"); }
    }
}
