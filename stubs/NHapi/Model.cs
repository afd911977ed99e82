// A small stand-in for the nHapi library, written for this project: datatypes hold their text or
// their components, segments hold fields with repetitions, groups and messages hold their children.
using System;
using System.Collections.Generic;
using NHapi.Base.Parser;

namespace NHapi.Base.Model
{
    public interface IType
    {
    }

    public interface IStructure
    {
        string GetStructureName();
        IGroup ParentStructure { get; }
    }

    public interface ISegment : IStructure
    {
        IType GetField(int number, int repetition);
    }

    public interface IGroup : IStructure
    {
    }

    public interface IMessage : IGroup
    {
    }

    /// <summary>
    /// Base of every datatype. A component addressed past the declared ones (by a Terser path or by
    /// parsed text) is kept as an extra primitive component, so no text is lost.
    /// </summary>
    public abstract class AbstractType : IType
    {
        private readonly List<AbstractPrimitive> extraComponents = new List<AbstractPrimitive>();

        /// <summary>The message argument is what the model classes pass; this stand-in needs none of it.</summary>
        protected AbstractType(IMessage message)
        {
        }

        /// <summary>Component number (1-based; 0 is read as 1). A primitive is its own component 1.</summary>
        internal IType GetComponent(int number)
        {
            number = Math.Max(number, 1);
            AbstractComposite composite = this as AbstractComposite;
            int declared = composite == null ? 1 : composite.Components.Length;
            if (number <= declared)
            {
                return composite == null ? (IType)this : composite.Components[number - 1];
            }
            while (extraComponents.Count < number - declared)
            {
                extraComponents.Add(new ExtraComponent());
            }
            return extraComponents[number - declared - 1];
        }

        /// <summary>The first primitive of a type: itself, or the first component's, recursively.</summary>
        internal static AbstractPrimitive FirstPrimitive(IType type)
        {
            while (type is AbstractComposite)
            {
                type = ((AbstractComposite)type).Components[0];
            }
            return (AbstractPrimitive)type;
        }

        private sealed class ExtraComponent : AbstractPrimitive
        {
            public ExtraComponent() : base(null)
            {
            }
        }
    }

    /// <summary>A datatype holding one text value; null when nothing was given.</summary>
    public abstract class AbstractPrimitive : AbstractType
    {
        protected AbstractPrimitive(IMessage message) : base(message)
        {
        }

        public string Value { get; set; }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>A datatype made of components, each a primitive or another composite.</summary>
    public abstract class AbstractComposite : AbstractType
    {
        protected AbstractComposite(IMessage message, params IType[] components) : base(message)
        {
            Components = components;
        }

        internal IType[] Components { get; private set; }

        public override string ToString()
        {
            return FirstPrimitive(this).Value;
        }
    }

    /// <summary>
    /// A segment: an ordered list of fields declared by add(), each holding repetitions that are
    /// created when first asked for.
    /// </summary>
    public abstract class AbstractSegment : ISegment
    {
        private class Field
        {
            public Type Type;
            public int MaxReps;
            public object[] Args;
            public string Name;
            public readonly List<IType> Reps = new List<IType>();
        }

        private readonly List<Field> fields = new List<Field>();

        protected AbstractSegment(IGroup parent, IModelClassFactory factory)
        {
            ParentStructure = parent;
        }

        public IGroup ParentStructure { get; private set; }

        /// <summary>The message this segment belongs to, or null when it hangs in no message.</summary>
        public IMessage Message
        {
            get
            {
                IStructure s = this;
                while (s.ParentStructure != null)
                {
                    s = s.ParentStructure;
                }
                return s as IMessage;
            }
        }

        internal int FieldCount
        {
            get { return fields.Count; }
        }

        public virtual string GetStructureName()
        {
            return GetType().Name;
        }

        /// <summary>Declares the next field. maxReps 0 means unlimited; the length is not checked.</summary>
        protected void add(Type c, bool required, int maxReps, int length, object[] constructorArgs, string name)
        {
            fields.Add(new Field { Type = c, MaxReps = maxReps, Args = constructorArgs, Name = name });
        }

        /// <summary>Field number (1-based) repetition (0-based), created with any before it if missing.</summary>
        public IType GetField(int number, int rep)
        {
            Field field = GetFieldDefinition(number);
            if (rep < 0 || (field.MaxReps > 0 && rep >= field.MaxReps))
            {
                throw new HL7Exception("Can't get repetition " + rep + " of " + GetStructureName() + "-" + number
                    + " (" + field.Name + "): it allows " + field.MaxReps, HL7Exception.APPLICATION_INTERNAL_ERROR);
            }
            while (field.Reps.Count <= rep)
            {
                try
                {
                    field.Reps.Add((IType)Activator.CreateInstance(field.Type, field.Args));
                }
                catch (Exception e)
                {
                    throw new HL7Exception("Can't create " + field.Type.Name + " for " + GetStructureName() + "-" + number
                        + ": " + e.Message, HL7Exception.APPLICATION_INTERNAL_ERROR);
                }
            }
            return field.Reps[rep];
        }

        /// <summary>The repetitions of a field that exist so far.</summary>
        public IType[] GetField(int number)
        {
            return GetFieldDefinition(number).Reps.ToArray();
        }

        public int GetTotalFieldRepetitionsUsed(int number)
        {
            return GetFieldDefinition(number).Reps.Count;
        }

        private Field GetFieldDefinition(int number)
        {
            if (number < 1 || number > fields.Count)
            {
                throw new HL7Exception("Can't get field " + number + " of " + GetStructureName() + ": it has "
                    + fields.Count + " fields", HL7Exception.APPLICATION_INTERNAL_ERROR);
            }
            return fields[number - 1];
        }
    }

    /// <summary>
    /// A group: an ordered list of child segments and groups declared by add(). Children are created
    /// when first asked for; a repeating child gets as many repetitions as asked for.
    /// </summary>
    public abstract class AbstractGroup : IGroup
    {
        internal class Child
        {
            public string Name;
            public Type Type;
            public bool Repeating;
            public readonly List<IStructure> Reps = new List<IStructure>();

            public bool IsGroup
            {
                get { return typeof(AbstractGroup).IsAssignableFrom(Type); }
            }
        }

        private readonly List<Child> children = new List<Child>();
        private readonly IModelClassFactory factory;

        protected AbstractGroup(IGroup parent, IModelClassFactory factory)
        {
            ParentStructure = parent;
            this.factory = factory;
        }

        public IGroup ParentStructure { get; private set; }

        internal IList<Child> Children
        {
            get { return children; }
        }

        public virtual string GetStructureName()
        {
            return NameOf(GetType());
        }

        protected void add(Type c, bool required, bool repeating)
        {
            children.Add(new Child { Name = NameOf(c), Type = c, Repeating = repeating });
        }

        /// <summary>The first repetition of the named child.</summary>
        public IStructure GetStructure(string name)
        {
            return GetStructure(name, 0);
        }

        /// <summary>The repetitions of the named child that exist so far (none are created).</summary>
        public IStructure[] GetAll(string name)
        {
            return Find(name).Reps.ToArray();
        }

        internal IStructure GetStructure(string name, int rep)
        {
            Child child = Find(name);
            if (rep < 0 || (rep > 0 && !child.Repeating))
            {
                throw new HL7Exception("Can't get repetition " + rep + " of " + name + " in " + GetStructureName(),
                    HL7Exception.APPLICATION_INTERNAL_ERROR);
            }
            while (child.Reps.Count <= rep)
            {
                child.Reps.Add(Create(child));
            }
            return child.Reps[rep];
        }

        internal int GetRepetitionsUsed(string name)
        {
            return Find(name).Reps.Count;
        }

        /// <summary>Whether a segment of this name can go somewhere in this child group or below it.</summary>
        internal bool ChildDeclares(Child child, string segmentName)
        {
            if (!child.IsGroup)
            {
                return child.Name == segmentName;
            }
            AbstractGroup sample = (AbstractGroup)Create(child);
            foreach (Child grandChild in sample.children)
            {
                if (sample.ChildDeclares(grandChild, segmentName))
                {
                    return true;
                }
            }
            return false;
        }

        private Child Find(string name)
        {
            foreach (Child child in children)
            {
                if (child.Name == name)
                {
                    return child;
                }
            }
            throw new HL7Exception(name + " is not a child of " + GetStructureName(), HL7Exception.APPLICATION_INTERNAL_ERROR);
        }

        private IStructure Create(Child child)
        {
            return (IStructure)Activator.CreateInstance(child.Type, this, factory);
        }

        /// <summary>
        /// A segment is named by its class; a group class named MESSAGE_EVENT_NAME (for example
        /// ORU_R01_PATIENT_RESULT) by the part after the message structure (PATIENT_RESULT).
        /// </summary>
        internal static string NameOf(Type type)
        {
            string[] parts = type.Name.Split(new[] { '_' }, 3);
            if (typeof(ISegment).IsAssignableFrom(type) || typeof(IMessage).IsAssignableFrom(type) || parts.Length < 3)
            {
                return type.Name;
            }
            return parts[2];
        }
    }

    /// <summary>A message: the top group. Its classes take the model class factory as their only argument.</summary>
    public abstract class AbstractMessage : AbstractGroup, IMessage
    {
        protected AbstractMessage(IModelClassFactory factory) : base(null, factory)
        {
        }
    }

    /// <summary>What PipeParser returns for a message structure it has no class for: a message with no children.</summary>
    internal class GenericMessage : AbstractMessage
    {
        private readonly string name;

        public GenericMessage(string name) : base(null)
        {
            this.name = name;
        }

        public override string GetStructureName()
        {
            return name;
        }
    }
}
