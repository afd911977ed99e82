/*
 * Tests for FlatFileParser, which reads text made of named records such as MSG_HDR, PAT_IDF and
 * OBS_RES and builds NHapi version 2.4 messages. The ORU sample becomes an ORU_R01 and the ACK
 * sample an ACK, and each check reads a value back through a Terser path with the Get helper.
 * Other tests cover filling a single Z segment, header and type errors, the Split helper, empty
 * trailing fields, and the group each note lands in.
 */
using System;
using NHapi.Base;
using NHapi.Base.Model;
using NHapi.Base.Util;
using NHapi.FlatFile.Parser;
using NHapi.Model.V24.Group;
using Xunit;

namespace NHapi.Tests
{
    public class FlatFileParserTests
    {
        /// <summary>
        /// A result message: a header, a patient, an order, then two results, each followed by its
        /// notes, the second with two.
        /// </summary>
        private const string Oru =
            "MSG_HDR|1|ORU|LABSYS|NZLAB|CLINAPP|NZCLINIC|20240305101500|MSG00042|P|2.4\r\n"
            + "PAT_IDF|P123|NHI1234567|ALT99|Smith|Jane|Ann|19800115|F|Smyth|Jane|A|Ms|D001|Brown|Tom|D002|Green|Ann|20240301\r\n"
            + "OBS_REQ|ORD555|LABSYS|FIL777|NZLAB\r\n"
            + "OBS_RES|NM|WBC|White cell count|LN|1|a|6.1\r\n"
            + "NTS_COM|L|Within reference range\r\n"
            + "OBS_RES|NM|ANC|Neutrophil count|LN|1|b|3.2\r\n"
            + "NTS_COM|L|Repeat in 7 days\r\n"
            + "NTS_COM|P|Reviewed by Dr Brown\r\n";

        /// <summary>
        /// An acknowledgement whose MSG_ACK record names the message it answers and carries one
        /// error.
        /// </summary>
        private const string Ack =
            "MSG_HDR|1|ACK|CLINAPP|NZCLINIC|LABSYS|NZLAB|20240305101600|ACK00042|P|2.4\r\n"
            + "MSG_ACK|AE|MSG00042|OBX|2|5|102|Data type error\r\n";

        /// <summary>
        /// The group path shared by the OBX checks; a repetition index is appended to it.
        /// </summary>
        private const string Observation = "/PATIENT_RESULT/ORDER_OBSERVATION/OBSERVATION";

        [Fact]
        public void OruFlatFileBecomesOruR01()
        {
            IMessage message = new FlatFileParser().Parse(Oru);
            Terser terser = new Terser(message);

            Assert.Equal("ORU_R01", message.GetStructureName());
            // MSH-1 holds the field separator itself.
            Assert.Equal("|", Get(terser, "/MSH", 1));
            Assert.Equal("MSG00042", Get(terser, "/MSH", 10));
            Assert.Equal("2.4", Get(terser, "/MSH", 12));
            // PAT_IDF fields are spread over PID and PV1: NHI1234567 becomes PID-3, while later
            // fields of the record fill PV1-8 and PV1-26.
            Assert.Equal("NHI1234567", Get(terser, "/PATIENT_RESULT/PATIENT/PID", 3));
            Assert.Equal("Jane", Get(terser, "/PATIENT_RESULT/PATIENT/PID", 5, 2));
            Assert.Equal("Tom", Get(terser, "/PATIENT_RESULT/PATIENT/PV1", 8, 3));
            Assert.Equal("20240301", Get(terser, "/PATIENT_RESULT/PATIENT/PV1", 26));
            Assert.Equal("FIL777", Get(terser, "/PATIENT_RESULT/ORDER_OBSERVATION/OBR", 3));
            // OBSERVATION(1) is the second repetition because Terser counts from zero, so its
            // OBX-1 holds the set id "2" and component 2 of OBX-3 holds the text.
            Assert.Equal("2", Get(terser, Observation + "(1)/OBX", 1));
            Assert.Equal("Neutrophil count", Get(terser, Observation + "(1)/OBX", 3, 2));
            Assert.Equal("b", Get(terser, Observation + "(1)/OBX", 4, 2));
            Assert.Equal("3.2", Get(terser, Observation + "(1)/OBX", 5));
        }

        [Fact]
        public void AckFlatFileBecomesAck()
        {
            Terser terser = new Terser(new FlatFileParser().Parse(Ack));

            Assert.Equal("ACK", Get(terser, "/MSH", 9));
            Assert.Equal("AE", Get(terser, "/MSA", 1));
            Assert.Equal("MSG00042", Get(terser, "/MSA", 2));
            // The MSG_ACK values after the message id fill ERR-1 component by component: "OBX",
            // "2", "5", "102", "Data type error". Components 1, 4 and 5 are checked.
            Assert.Equal("OBX", Get(terser, "/ERR", 1, 1));
            Assert.Equal("102", Get(terser, "/ERR", 1, 4));
            Assert.Equal("Data type error", Get(terser, "/ERR", 1, 5));
        }

        [Fact]
        public void ZSegmentFieldIsFilledAndReadThroughItsGroup()
        {
            // The group is made with no parent message and no model class factory, and only its
            // Z2I segment is parsed.
            MFN_Z2I_Nofification group = new MFN_Z2I_Nofification(null, null);

            // Parse with a segment argument fills that segment from one record.
            new FlatFileParser().Parse(group.Z2I, "Z2I|K07||1");

            Assert.Same(group, group.Z2I.ParentStructure);
            Assert.Equal("K07", group.Z2I.ID.Value);
            // An empty field gives a null value, not an empty string.
            Assert.Null(group.Z2I.MingCheng.Value);
            Assert.Equal("1", group.Z2I.ZuoFeiBiaoZi.Value);
        }

        [Fact]
        public void GetVersionRejectsShortHeader()
        {
            // A header with only four fields after MSG_HDR is too short for the version to be
            // read.
            HL7Exception e = Assert.Throws<HL7Exception>(() => new FlatFileParser().GetVersion("MSG_HDR|1|ORU|A|B\r\n"));
            Assert.Equal(HL7Exception.REQUIRED_FIELD_MISSING, e.ErrorCode);
        }

        [Fact]
        public void ParseRejectsUnsupportedHeaderType()
        {
            // Changing the header type to ADT gives a type the parser refuses.
            HL7Exception e = Assert.Throws<HL7Exception>(() => new FlatFileParser().Parse(Ack.Replace("|ACK|", "|ADT|")));
            Assert.Equal(HL7Exception.UNSUPPORTED_MESSAGE_TYPE, e.ErrorCode);
        }

        [Fact]
        public void SplitKeepsEmptyFieldAsNull()
        {
            // With the last argument true, an empty field between separators becomes null, and a
            // trailing separator adds one null at the end.
            Assert.Equal(new[] { "A", null, "C" }, FlatFileParser.Split("A||C", "|", true));
            Assert.Equal(new[] { "A", null }, FlatFileParser.Split("A|", "|", true));
        }

        [Fact]
        public void RecordWhoseLastFieldIsEmptyIsParsed()
        {
            // The replacement drops the last field and leaves the record ending with a separator
            // after "Green".
            Terser terser = new Terser(new FlatFileParser().Parse(Oru.Replace("|Green|Ann|20240301\r\n", "|Green|\r\n")));

            Assert.Equal("Green", Get(terser, "/PATIENT_RESULT/PATIENT/PV1", 9, 2));
            // The removed component reads as null.
            Assert.Null(Get(terser, "/PATIENT_RESULT/PATIENT/PV1", 9, 3));
        }

        [Fact]
        public void NotesLandUnderTheirObservation()
        {
            IMessage message = new FlatFileParser().Parse(Oru);
            // The OBR's parent is the ORDER_OBSERVATION group, whose OBSERVATION repetitions each
            // hold one OBX with its NTE segments.
            AbstractGroup order = (AbstractGroup)new Terser(message).getSegment("/PATIENT_RESULT/ORDER_OBSERVATION/OBR").ParentStructure;
            IStructure[] observations = order.GetAll("OBSERVATION");

            Assert.Equal(2, observations.Length);
            Assert.Equal(new[] { "Within reference range" }, Comments((AbstractGroup)observations[0]));
            Assert.Equal(new[] { "Repeat in 7 days", "Reviewed by Dr Brown" }, Comments((AbstractGroup)observations[1]));
        }

        /// <summary>
        /// Collects the first component of NTE-3 from each NTE in an observation, in order.
        /// </summary>
        private static string[] Comments(AbstractGroup observation)
        {
            return Array.ConvertAll(observation.GetAll("NTE"), nte => Terser.getPrimitive(((ISegment)nte).GetField(3, 0), 1, 1).Value);
        }

        /// <summary>
        /// Reads one component of the first repetition of a field, taking subcomponent 1.
        /// </summary>
        private static string Get(Terser terser, string segmentPath, int field, int component = 1)
        {
            return Terser.getPrimitive(terser.getSegment(segmentPath).GetField(field, 0), component, 1).Value;
        }
    }
}
