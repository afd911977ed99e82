// A small stand-in for the nHapi library, written for this project: Terser paths, a structure's
// index in its parent, and the predicate interface of the filtering iterator.
using System;
using NHapi.Base.Model;

namespace NHapi.Base.Util
{
    /// <summary>
    /// Sets and gets message parts by path: "/GROUP(rep)/.../SEGMENT(rep)-field(rep)-component-subcomponent",
    /// e.g. "/PATIENT_RESULT/ORDER_OBSERVATION/OBSERVATION(2)/OBX-3-1". Repetitions count from 0 and
    /// default to 0; field, component and subcomponent numbers count from 1. Paths start at the
    /// message, with or without the leading "/". Missing repetitions are created.
    /// </summary>
    public class Terser
    {
        private readonly IMessage message;

        public Terser(IMessage message)
        {
            this.message = message;
        }

        public ISegment getSegment(string segmentPath)
        {
            AbstractGroup group = message as AbstractGroup;
            string[] parts = segmentPath.TrimStart('/').Split('/');
            for (int i = 0; i < parts.Length; i++)
            {
                int rep;
                string name = NameAndRep(parts[i], out rep);
                IStructure child = group == null ? null : group.GetStructure(name, rep);
                if (i == parts.Length - 1 && child is ISegment)
                {
                    return (ISegment)child;
                }
                group = child as AbstractGroup;
            }
            throw new HL7Exception("The path " + segmentPath + " names no segment", HL7Exception.APPLICATION_INTERNAL_ERROR);
        }

        public void Set(string path, string value)
        {
            int slash = path.LastIndexOf('/');
            int dash = path.IndexOf('-', slash + 1);
            if (dash < 0)
            {
                throw new HL7Exception("The path " + path + " names no field", HL7Exception.APPLICATION_INTERNAL_ERROR);
            }
            ISegment segment = getSegment(path.Substring(0, dash));
            string[] numbers = path.Substring(dash + 1).Split('-');
            int rep;
            int field = int.Parse(NameAndRep(numbers[0], out rep));
            int component = numbers.Length > 1 ? int.Parse(numbers[1]) : 1;
            int subcomponent = numbers.Length > 2 ? int.Parse(numbers[2]) : 1;
            getPrimitive(segment.GetField(field, rep), component, subcomponent).Value = value;
        }

        /// <summary>
        /// The primitive at component and subcomponent (1-based; 0 is read as 1) of a field. A
        /// primitive is its own component 1; numbers past the declared components reach extra ones.
        /// </summary>
        public static AbstractPrimitive getPrimitive(IType type, int component, int subcomponent)
        {
            AbstractType part = (AbstractType)((AbstractType)type).GetComponent(component);
            if (part is AbstractComposite)
            {
                return AbstractType.FirstPrimitive(part.GetComponent(subcomponent));
            }
            if (subcomponent > 1)
            {
                throw new HL7Exception("Component " + component + " has no subcomponents", HL7Exception.APPLICATION_INTERNAL_ERROR);
            }
            return (AbstractPrimitive)part;
        }

        /// <summary>"NAME(3)" gives NAME and 3; "NAME" gives NAME and 0.</summary>
        private static string NameAndRep(string spec, out int rep)
        {
            int open = spec.IndexOf('(');
            rep = open < 0 ? 0 : int.Parse(spec.Substring(open + 1, spec.IndexOf(')') - open - 1));
            return open < 0 ? spec : spec.Substring(0, open);
        }
    }

    public static class MessageIterator
    {
        /// <summary>A structure's name and repetition number in its parent.</summary>
        public class Index
        {
            public string name;
            public int rep;

            public Index(string name, int rep)
            {
                this.name = name;
                this.rep = rep;
            }
        }

        /// <summary>Where child sits in parent; repetition 0 when it sits in no group.</summary>
        public static Index getIndex(IGroup parent, IStructure child)
        {
            AbstractGroup group = parent as AbstractGroup;
            if (group != null)
            {
                foreach (AbstractGroup.Child candidate in group.Children)
                {
                    int rep = candidate.Reps.IndexOf(child);
                    if (rep >= 0)
                    {
                        return new Index(candidate.Name, rep);
                    }
                }
            }
            return new Index(child.GetStructureName(), 0);
        }
    }

    /// <summary>Only the predicate interface is used; the iterator itself is not.</summary>
    public static class FilterIterator
    {
        public interface IPredicate
        {
            bool evaluate(object obj);
        }
    }
}
