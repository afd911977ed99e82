// A small stand-in for the nHapi library, written for this project: the parser base that
// FlatFileParser builds on, the model class factory, and a tolerant pipe-delimited parser.
using System;
using System.Linq;
using System.Reflection;
using NHapi.Base.Model;

namespace NHapi.Base.Parser
{
    /// <summary>Finds the class of a message structure for an HL7 version.</summary>
    public interface IModelClassFactory
    {
        Type GetMessageClass(string name, string version, bool isExplicit);
    }

    /// <summary>
    /// Looks for NHapi.Model.V{version without its dots}.Message.{name} in every loaded assembly:
    /// "2.5.1" gives NHapi.Model.V251, "2.4.NZL" gives NHapi.Model.V24NZL.
    /// </summary>
    internal class DefaultModelClassFactory : IModelClassFactory
    {
        public Type GetMessageClass(string name, string version, bool isExplicit)
        {
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(version))
            {
                return null;
            }
            string fullName = "NHapi.Model.V" + new string(version.Where(char.IsLetterOrDigit).ToArray()) + ".Message." + name;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(fullName);
                if (type != null && typeof(IMessage).IsAssignableFrom(type))
                {
                    return type;
                }
            }
            return null;
        }
    }

    public abstract class ParserBase
    {
        private readonly IModelClassFactory factory;

        protected ParserBase() : this(null)
        {
        }

        protected ParserBase(IModelClassFactory modelClassFactory)
        {
            factory = modelClassFactory ?? new DefaultModelClassFactory();
        }

        public abstract string DefaultEncoding { get; }

        protected abstract IMessage DoParse(string message, string version);

        protected abstract string DoEncode(IMessage source, string encoding);

        protected abstract string DoEncode(IMessage source);

        public abstract string GetEncoding(string message);

        public abstract bool SupportsEncoding(string encoding);

        public abstract ISegment GetCriticalResponseData(string message);

        public abstract string GetAckID(string message);

        public abstract string GetVersion(string message);

        /// <summary>Reads the message's version, then parses it as that version.</summary>
        public virtual IMessage Parse(string message)
        {
            string version = GetVersion(message);
            return DoParse(message, version);
        }

        /// <summary>A new, empty message of the structure, from the class the model class factory finds.</summary>
        protected IMessage InstantiateMessage(string structure, string version, bool explicitlyDefined)
        {
            Type type = factory.GetMessageClass(structure, version, explicitlyDefined);
            if (type == null)
            {
                throw new HL7Exception("No class for message structure " + structure + " of version " + version,
                    HL7Exception.UNSUPPORTED_MESSAGE_TYPE);
            }
            return (IMessage)Activator.CreateInstance(type, factory);
        }
    }

    /// <summary>
    /// Parses pipe-delimited ("ER7") text. The class comes from MSH-9-3 (else MSH-9-1_MSH-9-2) and
    /// MSH-12. Each segment goes to the first place in the structure that takes it; segments the
    /// structure has no place for, and fields past the declared ones, are skipped. A structure with
    /// no class gives an empty message rather than an error. Escape sequences are not decoded.
    /// </summary>
    public class PipeParser : ParserBase
    {
        public PipeParser()
        {
        }

        public override string DefaultEncoding
        {
            get { return "VB"; }
        }

        public override string GetEncoding(string message)
        {
            return message != null && message.TrimStart().StartsWith("MSH") ? DefaultEncoding : null;
        }

        public override bool SupportsEncoding(string encoding)
        {
            return encoding == DefaultEncoding;
        }

        /// <summary>MSH-12 (its first component).</summary>
        public override string GetVersion(string message)
        {
            string version = GetHeaderValue(GetHeader(message), 12, 0);
            if (version == null)
            {
                throw new HL7Exception("Can't find the version ID in MSH-12", HL7Exception.REQUIRED_FIELD_MISSING);
            }
            return version;
        }

        protected override IMessage DoParse(string message, string version)
        {
            string header = GetHeader(message);
            string structure = GetHeaderValue(header, 9, 2)
                ?? GetHeaderValue(header, 9, 0) + "_" + GetHeaderValue(header, 9, 1);
            IMessage parsed;
            try
            {
                parsed = InstantiateMessage(structure, version, true);
            }
            catch (HL7Exception e)
            {
                if (e.ErrorCode != HL7Exception.UNSUPPORTED_MESSAGE_TYPE)
                {
                    throw;
                }
                return new GenericMessage(structure);
            }
            char[] separators = { header[3], header[4], header[5], header[6], header[7] };
            foreach (string line in Lines(message))
            {
                AbstractSegment segment = Place((AbstractGroup)parsed, line.Substring(0, 3));
                if (segment != null)
                {
                    Fill(segment, line, separators);
                }
            }
            return parsed;
        }

        protected override string DoEncode(IMessage source, string encoding)
        {
            throw new NotSupportedException("This stand-in parses only.");
        }

        protected override string DoEncode(IMessage source)
        {
            throw new NotSupportedException("This stand-in parses only.");
        }

        public override ISegment GetCriticalResponseData(string message)
        {
            throw new NotSupportedException("This stand-in parses only.");
        }

        public override string GetAckID(string message)
        {
            throw new NotSupportedException("This stand-in parses only.");
        }

        /// <summary>Segment lines, split at CR or LF, with trailing blanks removed and blank lines dropped.</summary>
        private static string[] Lines(string message)
        {
            return message.Split('\r', '\n').Select(l => l.Trim()).Where(l => l.Length >= 3).ToArray();
        }

        private static string GetHeader(string message)
        {
            string header = message == null ? null : Lines(message).FirstOrDefault(l => l.StartsWith("MSH"));
            if (header == null || header.Length < 8)
            {
                throw new HL7Exception("The message has no MSH segment", HL7Exception.REQUIRED_FIELD_MISSING);
            }
            return header;
        }

        /// <summary>Component (0-based) of the MSH line's field number (1-based, from 3), or null if empty or missing.</summary>
        private static string GetHeaderValue(string header, int field, int component)
        {
            string[] fields = header.Split(header[3]);
            if (fields.Length < field)
            {
                return null;
            }
            string[] components = fields[field - 1].Split(header[4]);
            return component < components.Length && components[component].Length > 0 ? components[component] : null;
        }

        /// <summary>
        /// The segment that takes the next segment of this name: a free repetition of a matching
        /// slot, else one inside the last repetition of a group, else inside a new repetition of a
        /// repeating group. Null when no slot is free.
        /// </summary>
        private static AbstractSegment Place(AbstractGroup group, string name)
        {
            foreach (AbstractGroup.Child child in group.Children)
            {
                int used = child.Reps.Count;
                if (!child.IsGroup)
                {
                    if (child.Name == name && (used == 0 || child.Repeating))
                    {
                        return (AbstractSegment)group.GetStructure(name, used);
                    }
                    continue;
                }
                if (used > 0)
                {
                    AbstractSegment inLast = Place((AbstractGroup)group.GetStructure(child.Name, used - 1), name);
                    if (inLast != null)
                    {
                        return inLast;
                    }
                    if (!child.Repeating)
                    {
                        continue;
                    }
                }
                if (group.ChildDeclares(child, name))
                {
                    return Place((AbstractGroup)group.GetStructure(child.Name, used), name);
                }
            }
            return null;
        }

        /// <summary>Copies a segment line into its fields: repetitions, components, subcomponents.</summary>
        private static void Fill(AbstractSegment segment, string line, char[] sep)
        {
            string[] values = line.Split(sep[0]);
            bool header = segment.GetStructureName() == "MSH";
            for (int i = 1; i < values.Length; i++)
            {
                // In MSH the field separator itself is MSH-1, so the text after it starts with MSH-2.
                int number = header ? i + 1 : i;
                if (number > segment.FieldCount)
                {
                    break;
                }
                if (header && i == 1)
                {
                    AbstractType.FirstPrimitive(segment.GetField(1, 0)).Value = sep[0].ToString();
                    AbstractType.FirstPrimitive(segment.GetField(2, 0)).Value = values[1];
                    continue;
                }
                if (values[i].Length == 0)
                {
                    continue;
                }
                string[] reps = values[i].Split(sep[2]);
                for (int r = 0; r < reps.Length; r++)
                {
                    IType field;
                    try
                    {
                        field = segment.GetField(number, r);
                    }
                    catch (HL7Exception)
                    {
                        break; // more repetitions than the field allows
                    }
                    string[] components = reps[r].Split(sep[1]);
                    for (int c = 0; c < components.Length; c++)
                    {
                        IType component = ((AbstractType)field).GetComponent(c + 1);
                        if (component is AbstractComposite)
                        {
                            string[] subs = components[c].Split(sep[4]);
                            for (int s = 0; s < subs.Length; s++)
                            {
                                AbstractType.FirstPrimitive(((AbstractType)component).GetComponent(s + 1)).Value = NullIfEmpty(subs[s]);
                            }
                        }
                        else
                        {
                            ((AbstractPrimitive)component).Value = NullIfEmpty(components[c]);
                        }
                    }
                }
            }
        }

        private static string NullIfEmpty(string text)
        {
            return text.Length == 0 ? null : text;
        }
    }
}
