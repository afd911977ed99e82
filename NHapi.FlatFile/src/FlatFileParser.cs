using System;
using System.Collections.Generic;
using System.Text;
using NHapi.Base.Parser;
using NHapi.Base.Model;
using NHapi.Base;
using NHapi.Base.Log;
using NHapi.Base.Util;
using NHapi.Base.SupportClass;

namespace NHapi.FlatFile.Parser
{
    public class FlatFileParser : ParserBase
    {

        /**
	 * Representation of the underlying message structure.
	 */
        private class MessageStructure
        {
            public string messageStructure;
            public bool explicitlyDefined;

            public MessageStructure(string theMessageStructure, bool isExplicitlyDefined)
            {
                this.messageStructure = theMessageStructure;
                this.explicitlyDefined = isExplicitlyDefined;
            }
        }

        private static readonly IHapiLog log;

        static FlatFileParser()
        {
            log = HapiLogFactory.GetHapiLog(typeof(FlatFileParser));
        }

        /**
	 * The segment delimiter to use when parsing FlatFile messages.
	 */
        private const String segDelim = "\r\n";

        /**
	 * A dictionary mapping segment names to XML path names.
	 */
        private Dictionary<String, String> SegmentToXmlPathMap = new Dictionary<String, String>();

        /**
	 * A dictionary mapping segment names to field numbers to XML path names.
	 */
        private Dictionary<String, Dictionary<int, String>> SegmentFieldToXmlPathMap = new Dictionary<String, Dictionary<int, String>>();

        /**
	 * A dictionary mapping segment names to additional field information.
	 */
        private Dictionary<String, Dictionary<String, String>> SegmentFieldAdditionalMap = new Dictionary<String, Dictionary<string, string>>();

        /**
	 * Creates a new instance of FlatFileParser with a DefaultModelClassFactory instance.
	 */
        public FlatFileParser()
            : base()
        {
        }

        /**
	 * Create an instance of FlatFileParser with specified ModelClassFactory instance.
	 * @param mcf
	 */
        public FlatFileParser(IModelClassFactory modelClassFactory)
            : base(modelClassFactory)
        {
        }

        public override String DefaultEncoding
        {
            get { return "FlatFile"; }
        }

        protected override IMessage DoParse(String message, String version)
        {
            MessageStructure msgStructure = GetStructure(message);
            // The version from GetVersion gets ".NZL" appended before instantiation, so the model
            // class factory must resolve that suffixed version for the structure to load.
            IMessage parsedMessage = InstantiateMessage(msgStructure.messageStructure, version + ".NZL", msgStructure.explicitlyDefined);

            // Split is called with includeDelims false, so each CRLF-separated line becomes one
            // segment string; blank lines come through as null or empty and fall through the
            // switch.
            String[] segments = Split(message, segDelim, false);
            Terser terser = new Terser(parsedMessage);
            int obxCounter = 0;
            int nteCounter = 0;
            for (int i = 0; i < segments.Length; i++)
            {
                // Leading whitespace is stripped so that a segment still matches a case label
                // after a leftover line break or indentation.
                if (segments[i] != null && segments[i].Length > 0 && Char.IsWhiteSpace(segments[i][0]))
                {
                    segments[i] = StripLeadingWhitespace(segments[i]);
                }


                String fullSegment = segments[i];
                String fieldDelim = "|";
                // Here delimiters are kept in the tokens so Split can emit null for an empty
                // field. Field indexes therefore line up with the flat-file positions: "A||C"
                // yields ["A", null, "C"].
                String[] fields = Split(fullSegment, fieldDelim, true);
                if (fields != null && fields.Length > 0)
                {
                    String segmentName = fields[0];
                    switch (segmentName)
                    {
                        case "MSG_HDR":
                            // MSH-1 and MSH-2 are fixed to the standard separators because the
                            // flat file carries none of its own. MSH-9 takes the message type
                            // from flat field 2, which GetStructure also reads.
                            terser.getSegment("MSH");
                            terser.Set("/MSH-1", "|");
                            terser.Set("/MSH-2", "^~\\&");
                            // From here, flat-file field N maps to MSH-N up to 7; flat fields 8 to
                            // 10 then shift by two into MSH-10 to MSH-12. A header with fewer than
                            // 11 fields throws IndexOutOfRangeException.
                            terser.Set("/MSH-3", fields[3]);
                            terser.Set("/MSH-4", fields[4]);
                            terser.Set("/MSH-5", fields[5]);
                            terser.Set("/MSH-6", fields[6]);
                            terser.Set("/MSH-7", fields[7]);
                            terser.Set("/MSH-9", fields[2]);
                            terser.Set("/MSH-10", fields[8]);
                            terser.Set("/MSH-11", fields[9]);
                            terser.Set("/MSH-12", fields[10]);
                            break;
                        case "PAT_IDF":
                            terser.Set("/PATIENT_RESULT/PATIENT/PID-1", "1");
                            terser.Set("/PATIENT_RESULT/PATIENT/PID-2", fields[1]);
                            terser.Set("/PATIENT_RESULT/PATIENT/PID-3", fields[2]);
                            terser.Set("/PATIENT_RESULT/PATIENT/PID-4", fields[3]);
                            terser.Set("/PATIENT_RESULT/PATIENT/PID-5-1", fields[4]);
                            terser.Set("/PATIENT_RESULT/PATIENT/PID-5-2", fields[5]);
                            terser.Set("/PATIENT_RESULT/PATIENT/PID-5-3", fields[6]);
                            terser.Set("/PATIENT_RESULT/PATIENT/PID-7", fields[7]);
                            terser.Set("/PATIENT_RESULT/PATIENT/PID-8", fields[8]);
                            terser.Set("/PATIENT_RESULT/PATIENT/PID-9-1", fields[9]);
                            terser.Set("/PATIENT_RESULT/PATIENT/PID-9-2", fields[10]);
                            terser.Set("/PATIENT_RESULT/PATIENT/PID-9-3", fields[11]);
                            terser.Set("/PATIENT_RESULT/PATIENT/PID-9-4", fields[12]);
                            terser.Set("/PATIENT_RESULT/PATIENT/PV1-1", "1");
                            terser.Set("/PATIENT_RESULT/PATIENT/PV1-8-1", fields[13]);
                            terser.Set("/PATIENT_RESULT/PATIENT/PV1-8-2", fields[14]);
                            terser.Set("/PATIENT_RESULT/PATIENT/PV1-8-3", fields[15]);
                            terser.Set("/PATIENT_RESULT/PATIENT/PV1-9-1", fields[16]);
                            terser.Set("/PATIENT_RESULT/PATIENT/PV1-9-2", fields[17]);
                            terser.Set("/PATIENT_RESULT/PATIENT/PV1-9-3", fields[18]);
                            // The visit's PV1-26 is optional: it is read only when a 20th field is
                            // present, while fields 1 to 18 must all exist.
                            if (fields.Length > 19)
                            {
                                terser.Set("/PATIENT_RESULT/PATIENT/PV1-26", fields[19]);
                            }
                            break;
                        case "OBS_REQ":
                            terser.Set("/PATIENT_RESULT/ORDER_OBSERVATION/OBR-1", "1");
                            terser.Set("/PATIENT_RESULT/ORDER_OBSERVATION/OBR-2-1", fields[1]);
                            terser.Set("/PATIENT_RESULT/ORDER_OBSERVATION/OBR-2-2", fields[2]);
                            terser.Set("/PATIENT_RESULT/ORDER_OBSERVATION/OBR-3-1", fields[3]);
                            terser.Set("/PATIENT_RESULT/ORDER_OBSERVATION/OBR-3-2", fields[4]);
                            break;
                        case "OBS_RES":
                            // The terser group index is zero-based while OBX-1 is the one-based
                            // set ID, so the third result is OBSERVATION(2) with OBX-1 "3".
                            terser.Set("/PATIENT_RESULT/ORDER_OBSERVATION/OBSERVATION(" + obxCounter + ")/OBX-1", "" + (obxCounter + 1));
                            terser.Set("/PATIENT_RESULT/ORDER_OBSERVATION/OBSERVATION(" + obxCounter + ")/OBX-2", fields[1]);
                            terser.Set("/PATIENT_RESULT/ORDER_OBSERVATION/OBSERVATION(" + obxCounter + ")/OBX-3-1", fields[2]);
                            terser.Set("/PATIENT_RESULT/ORDER_OBSERVATION/OBSERVATION(" + obxCounter + ")/OBX-3-2", fields[3]);
                            terser.Set("/PATIENT_RESULT/ORDER_OBSERVATION/OBSERVATION(" + obxCounter + ")/OBX-3-3", fields[4]);
                            terser.Set("/PATIENT_RESULT/ORDER_OBSERVATION/OBSERVATION(" + obxCounter + ")/OBX-4-1", fields[5]);
                            terser.Set("/PATIENT_RESULT/ORDER_OBSERVATION/OBSERVATION(" + obxCounter + ")/OBX-4-2", fields[6]);
                            terser.Set("/PATIENT_RESULT/ORDER_OBSERVATION/OBSERVATION(" + obxCounter + ")/OBX-5", fields[7]);
                            obxCounter++;
                            nteCounter = 0;
                            break;
                        case "NTS_COM":
                            // Notes attach to the most recent observation (obxCounter - 1), and
                            // nteCounter restarts at zero for each observation. A note before any
                            // observation addresses
                            // OBSERVATION(-1).
                            terser.Set("/PATIENT_RESULT/ORDER_OBSERVATION/OBSERVATION(" + (obxCounter - 1) + ")/NTE(" + nteCounter + ")-1", "1");
                            terser.Set("/PATIENT_RESULT/ORDER_OBSERVATION/OBSERVATION(" + (obxCounter - 1) + ")/NTE(" + nteCounter + ")-2", fields[1]);
                            terser.Set("/PATIENT_RESULT/ORDER_OBSERVATION/OBSERVATION(" + (obxCounter - 1) + ")/NTE(" + nteCounter + ")-3", fields[2]);
                            nteCounter++;
                            break;
                        case "MSG_ACK":
                            terser.Set("/MSA-1", fields[1]);
                            terser.Set("/MSA-2", fields[2]);
                            // The error block is read only when more than three fields exist, and
                            // then it needs all of fields 3 to 7.
                            if (fields.Length > 3)
                            {
                                terser.Set("/ERR-1-1", fields[3]);
                                terser.Set("/ERR-1-2", fields[4]);
                                terser.Set("/ERR-1-3", fields[5]);
                                terser.Set("/ERR-1-4", fields[6]);
                                terser.Set("/ERR-1-5", fields[7]);
                            }
                            break;
                        // Unknown segment names are ignored silently rather than rejected.
                        default:
                            break;
                    }
                }
            }
            return parsedMessage;
        }

        /// <summary>
        /// Copies pipe-separated values into destination fields in order, starting at flat field 1.
        /// On an HL7Exception, it records the field position, segment repetition and name before
        /// rethrowing.
        /// </summary>
        public virtual void Parse(ISegment destination, string segment)
        {
            // iterate through the fields in the source 
            int fieldNumAdjust = 0;
            // Delimiters are kept here so that an empty field between pipes yields null and
            // later values stay in their own fields.
            String[] fields = Split(segment, "|", true);
            for (int fieldNum = 1; fieldNum < fields.Length; fieldNum++)
            {
                try
                {
                    StringBuilder sb = new StringBuilder("Parsing field ");
                    sb.Append(fieldNum + fieldNumAdjust);
                    log.Debug(sb.ToString());

                    IType destinationField = destination.GetField(fieldNum + fieldNumAdjust, 0);
                    Parse(destinationField, fields[fieldNum]);
                }
                catch (HL7Exception e)
                {
                    e.FieldPosition = fieldNum + fieldNumAdjust;
                    e.SegmentRepetition = MessageIterator.getIndex(destination.ParentStructure, destination).rep;
                    e.SegmentName = destination.GetStructureName();
                    throw;
                }
            }
        }

        /// <summary>
        /// Writes the raw text into the first primitive of the field's first component; no
        /// unescaping is done.
        /// </summary>
        private static void Parse(IType destinationField, String data)
        {
            String escapedValue = data;
            
            Terser.getPrimitive(destinationField, 0, 0).Value = escapedValue;
        
        }

        protected override String DoEncode(IMessage source, String encoding)
        {
            throw new NotImplementedException();
        }
        protected override String DoEncode(IMessage source)
        {
            throw new NotImplementedException();
        }

        public override String GetEncoding(String message)
        {
            /*
             * All we can do is guess the encoding from the message start.
             */
            String guessedEncoding = null;
            // Messages shorter than four characters are rejected first. Only text that begins
            // exactly with MSG_HDR, with no leading whitespace, is recognised.
            if (message.Length < 4)
                return null;

            bool validFlatFile = true;
            if (!message.StartsWith("MSG_HDR"))
                return null;

            if (validFlatFile)
                guessedEncoding = DefaultEncoding;
            return guessedEncoding;
        }

        /**
	 * Returns true if the encoding is compatible with this parser. If the encoding is
	 * null, then this must return true if this parser can guess the encoding.
	 * @param encoding encoding string (e.g. "FlatFile") or null
	 */
        public override bool SupportsEncoding(String encoding)
        {
            bool hasRead = false;
            // A null encoding returns false, even though this parser can guess its own format.
            if (encoding != null && encoding.Equals(DefaultEncoding))
                hasRead = true;
            return hasRead;
        }

        public override ISegment GetCriticalResponseData(String message)
        {
            throw new NotImplementedException();
        }


        public override String GetAckID(String message)
        {
            throw new NotImplementedException();
        }


	/**
	 * Returns the HL7 version of a message as encoded in this string. Used
	 * to determine which parser to use to parse the message.
	 * @throws HL7Exception if the version cannot be determined
	 */
        public override String GetVersion(String message)
        {
            // If MSG_HDR is absent, msh is -1 and IndexOf throws ArgumentOutOfRangeException
            // instead of the documented HL7Exception.
            int msh = message.IndexOf("MSG_HDR");
            int nextSegmentPos = message.IndexOf(segDelim, msh);
            if (nextSegmentPos < 0)
            {
                nextSegmentPos = message.Length;
            }
            String mshSeg = message.Substring(msh, nextSegmentPos - msh);
            String mshFieldDelim = "|";
            // Grab only up to VID
            String[] fields = Split(mshSeg, mshFieldDelim, true);
            String versionID = null;
            // Delimiters are kept, so fields[10] is the tenth pipe-separated value after the
            // segment name. DoParse writes that same value into MSH-12.
            if (fields.Length > 10)
            {
                versionID = fields[10];
            }
            else
            {
                throw new HL7Exception("Can't find version ID - MSH has only " + fields.Length + " fields.", HL7Exception.REQUIRED_FIELD_MISSING);
            }
            return versionID;
        }

	public static String StripLeadingWhitespace(String in_Renamed) {
		StringBuilder result = new StringBuilder();
		char[] chars = in_Renamed.ToCharArray();
		int i = 0;
		// Advances i to the first non-whitespace character; an all-whitespace input gives an empty
		// string.
		for(; i < chars.Length; i++) {
			if(!Char.IsWhiteSpace(chars[i])) break; 	
		}
		for(int x = i; x < chars.Length; x++) {
			result.Append(chars[x]);	
		}

		return result.ToString();
	}

    /**
    This method is based on gnu.regexp.RETokenRepeated() and is used in place 
    of the String.Split method because gnu.regexp.RETokenRepeated doesn't return 
    any Match tokens for zero-length matches.

	 *
	 *   Splits the specified input string into substrings
	 *   at the points that delim machines and returns
	 *   an array of the delimited substrings.
	 *   @param composite The delimited input string
	 *   @param delim String containing the delimiters
	 *   @return String[] array of substrings  
	 */
    public static String[] Split(String composite, String delim, bool includeDelims)
    {
        List<String> StringArray = new List<String>();

        // Null inputs are treated as empty strings, so callers get an empty array instead of an
        // exception.
        if(composite == null)
            composite = "";
        if(delim == null)
            delim = "";

        Tokenizer st = new Tokenizer(composite, delim, includeDelims);

        bool last_was_delim = true;
        String str;
        while (st.HasMoreTokens()) 
        {
            str = st.NextToken();

            // A delimiter that directly follows another delimiter, or starts the input, adds null
            // for the empty field between them. A trailing delimiter adds null for the empty last
            // field after the loop, so "A|" gives ["A", null].
            if(str.Equals(delim)) 
            {
                if(last_was_delim)
                    StringArray.Add(null);
                last_was_delim = true;
            } 
            else 
            {
                StringArray.Add(str);
                last_was_delim = false;
            }
        }
        if (last_was_delim && StringArray.Count > 0)
            StringArray.Add(null);

        String[] ResultStringArray = new String[StringArray.Count];
        for (int i=0; i<StringArray.Count; i++)
            ResultStringArray[i]=StringArray[i];

        return ResultStringArray;
    }



        /**
	 * Parses the message String passed in, and returns a Structure Name.
	 * @param message The HL7 encoded message as a String.
	 * @return String containing the Structure type from the message.
	 */
        private MessageStructure GetStructure(String message)
        {
            //The message structure to return
            String msg_structure = null;
            //Whether or not the message structure is explicitly defined in an HL7 message
            bool explicitly_defined = true;
            //Get the first line of the message to parse the MSH segment
            try
            {
                // Math.Max always picks message.Length, because IndexOf returns at most that
                // value. The whole message is split, and index 2 only works because the type sits
                // in the header's second field.
                String[] messageLines = Split(message.Substring(0, Math.Max(message.IndexOf(segDelim), message.Length)), "|", true);
                var msgHdrType = messageLines[2];
                // Only "ORU" and "ACK" are accepted; anything else, including null from an empty
                // field, throws UNSUPPORTED_MESSAGE_TYPE.
                if (msgHdrType == "ORU")
                {
                    msg_structure = "ORU_R01";
                }
                else if (msgHdrType == "ACK")
                {
                    msg_structure = "ACK";
                }
                else
                {
                    StringBuilder sb = new StringBuilder("Can't determine message structure from MSG_HDR-2: ");
                    sb.Append(msgHdrType);
                    throw new HL7Exception(sb.ToString(), HL7Exception.UNSUPPORTED_MESSAGE_TYPE);
                }
            }
            catch (IndexOutOfRangeException e)
            {
                throw new HL7Exception("Can't find message structure (MSH-9-3): " + e.Message, HL7Exception.UNSUPPORTED_MESSAGE_TYPE);
            }

            return new MessageStructure(msg_structure, explicitly_defined);
        }


        private class AnonymousClassPredicate : FilterIterator.IPredicate
        {
            private FlatFileParser enclosingInstance;

            public AnonymousClassPredicate(FlatFileParser enclosingInstance)
            {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(FlatFileParser enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }

            public FlatFileParser Enclosing_Instance
            {
                get
                {
                    return this.enclosingInstance;
                }
            }

            /// <summary>
            /// Accepts any structure that implements ISegment, so groups are skipped.
            /// </summary>
            public virtual bool evaluate(Object obj)
            {
                if (typeof(ISegment).IsAssignableFrom(obj.GetType()))
                {
                    return true;
                }
                return false;
            }
        }


        private class AnonymousClassPredicate1 : FilterIterator.IPredicate
        {
            private String name;
            private FlatFileParser enclosingInstance;

            /// <summary>
            /// Only these two standard names are translated; all other segment names are compared
            /// as they are.
            /// </summary>
            private readonly Dictionary<String, String> TypeMapping = new Dictionary<string, string>
            {
                {"MSH", "MSG_HDR"},
                {"PID", "PAT_IDF"},
            };

            public AnonymousClassPredicate1(String name, FlatFileParser enclosingInstance)
            {
                InitBlock(name, enclosingInstance);
            }

            private void InitBlock(String name, FlatFileParser enclosingInstance)
            {
                this.name = name;
                this.enclosingInstance = enclosingInstance;
            }

            public FlatFileParser Enclosing_Instance
            {
                get
                {
                    return this.enclosingInstance;
                }
            }

            /// <summary>
            /// Matches a structure whose name, after MSH and PID are mapped to their flat-file
            /// names, contains `name` followed by optional digits. IsMatch is not anchored, so a
            /// substring match counts too.
            /// </summary>
            public virtual bool evaluate(Object obj)
            {
                IStructure s = (IStructure)obj;
                log.Debug("FlatFileParser iterating message in direction " + name + " at " + s.GetStructureName());
                String structName = s.GetStructureName();
                if (TypeMapping.ContainsKey(structName))
                {
                    structName = TypeMapping[structName];
                }
                if (System.Text.RegularExpressions.Regex.IsMatch(structName, name + "\\d*"))
                {
                    return true;
                }
                return false;
            }
        }
    }
}
