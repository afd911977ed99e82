// A small stand-in for the nHapi library, written for this project: the exception, the logging
// and the tokenizer that the project's code calls.
using System;
using System.Diagnostics;

namespace NHapi.Base
{
    /// <summary>An HL7 processing error; ErrorCode is an HL7 table 0357 error code.</summary>
    public class HL7Exception : Exception
    {
        public const int REQUIRED_FIELD_MISSING = 101;
        public const int UNSUPPORTED_MESSAGE_TYPE = 200;
        public const int APPLICATION_INTERNAL_ERROR = 207;

        public HL7Exception(string message, int errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; private set; }

        /// <summary>Where the error happened, set by the parser that catches it (-1 when unknown).</summary>
        public int FieldPosition { get; set; } = -1;
        public int SegmentRepetition { get; set; } = -1;
        public string SegmentName { get; set; }
    }
}

namespace NHapi.Base.Log
{
    public interface ILog
    {
        void Error(string message, Exception e);
        void Debug(string message);
    }

    public interface IHapiLog : ILog
    {
    }

    /// <summary>Gives loggers that write errors to Trace and debug lines to Debug.</summary>
    public static class HapiLogFactory
    {
        public static IHapiLog GetHapiLog(Type type)
        {
            return new TraceLog(type.FullName);
        }

        private class TraceLog : IHapiLog
        {
            private readonly string name;

            public TraceLog(string name)
            {
                this.name = name;
            }

            public void Error(string message, Exception e)
            {
                Trace.TraceError(name + ": " + message + (e == null ? "" : " " + e));
            }

            public void Debug(string message)
            {
                System.Diagnostics.Debug.WriteLine(name + ": " + message);
            }
        }
    }
}

namespace NHapi.Base.SupportClass
{
    /// <summary>
    /// Splits text at any character of a delimiter set. Without returnDelims, runs of delimiters are
    /// skipped and only the text between them is returned; with returnDelims, each delimiter
    /// character is also returned as a token of its own.
    /// </summary>
    public class Tokenizer
    {
        private readonly string source;
        private readonly string delims;
        private readonly bool returnDelims;
        private int position;

        public Tokenizer(string source, string delims, bool returnDelims)
        {
            this.source = source ?? "";
            this.delims = delims ?? "";
            this.returnDelims = returnDelims;
        }

        public bool HasMoreTokens()
        {
            if (!returnDelims)
            {
                while (position < source.Length && IsDelim(position))
                {
                    position++;
                }
            }
            return position < source.Length;
        }

        public string NextToken()
        {
            if (!HasMoreTokens())
            {
                throw new InvalidOperationException("No more tokens.");
            }
            if (IsDelim(position))
            {
                return source.Substring(position++, 1);
            }
            int start = position;
            while (position < source.Length && !IsDelim(position))
            {
                position++;
            }
            return source.Substring(start, position - start);
        }

        private bool IsDelim(int index)
        {
            return delims.IndexOf(source[index]) >= 0;
        }
    }
}
