/*
 * Reads one HL7 flat file, parses it and prints fields found through a Terser. It first prints the
 * message type and control ID from MSH, then the MSA and ERR fields of an acknowledgment, or else
 * the patient ID and each observation with its notes. It then parses one pipe-separated Z2H line
 * into a standalone MFN group and prints two of its fields.
 */
using System;
using System.IO;
using NHapi.Base.Model;
using NHapi.Base.Util;
using NHapi.FlatFile.Parser;
using NHapi.Model.V24.Group;

namespace Hl7Example
{
    /// <summary>
    /// Usage: mono Hl7Example.exe FLATFILE. Parses an ORU or ACK flat file (CRLF between lines) and
    /// prints what landed where, then fills one MFN group's Z segment.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono Hl7Example.exe FLATFILE");
                return 2;
            }
            FlatFileParser parser = new FlatFileParser();
            IMessage message = parser.Parse(File.ReadAllText(args[0]));
            Terser terser = new Terser(message);
            ISegment msh = terser.getSegment("/MSH");
            Console.WriteLine(message.GetStructureName() + ": MSH-9 " + Text(msh, 9) + ", MSH-10 " + Text(msh, 10));
            // Only the structure name picks the branch, so any message that is not an ACK is read
            // with ORU paths.
            if (message.GetStructureName() == "ACK")
            {
                ISegment err = terser.getSegment("/ERR");
                Console.WriteLine("MSA-1 " + Text(terser.getSegment("/MSA"), 1) + ", MSA-2 " + Text(terser.getSegment("/MSA"), 2));
                // Null components print as empty text between the carets.
                Console.WriteLine("ERR-1 " + string.Join("^", Text(err, 1, 1), Text(err, 1, 2), Text(err, 1, 3), Text(err, 1, 4), Text(err, 1, 5)));
            }
            else
            {
                Console.WriteLine("PID-3 " + Text(terser.getSegment("/PATIENT_RESULT/PATIENT/PID"), 3));
                // Going up from the OBR segment gives the ORDER_OBSERVATION group that holds the
                // OBSERVATION repetitions.
                AbstractGroup order = (AbstractGroup)terser.getSegment("/PATIENT_RESULT/ORDER_OBSERVATION/OBR").ParentStructure;
                foreach (AbstractGroup observation in order.GetAll("OBSERVATION"))
                {
                    ISegment obx = (ISegment)observation.GetStructure("OBX");
                    Console.WriteLine("OBX-3 " + Text(obx, 3, 1) + " (" + Text(obx, 3, 2) + "), OBX-5 " + Text(obx, 5));
                    foreach (ISegment nte in observation.GetAll("NTE"))
                    {
                        // Text returns null when NTE-3 holds no value, so notes without text are
                        // skipped.
                        if (Text(nte, 3) != null)
                        {
                            Console.WriteLine("  note: " + Text(nte, 3));
                        }
                    }
                }
            }

            // One MFN group with its custom Z segment: fill Z2H from a pipe-separated line, read back.
            MFN_Z2H_Nofification group = new MFN_Z2H_Nofification(null, null);
            // The group has no parent and no factory, so it belongs to no message; the same parser
            // that read the file fills its Z2H segment from this one line.
            parser.Parse(group.Z2H, "Z2H|E001|D01|Y");
            // getPrimitive with component 1, subcomponent 1 reaches the first text value whether
            // ZhiGongID is a primitive or a composite, while ZhuYaoKbBz is read directly as a
            // primitive.
            Console.WriteLine("MFN group Z2H: ZhiGongID " + Terser.getPrimitive(group.Z2H.ZhiGongID, 1, 1).Value
                + ", ZhuYaoKbBz " + group.Z2H.ZhuYaoKbBz.Value);
            return 0;
        }

        /// <summary>
        /// Reads repetition 0 of the field, the given component (1 by default) and its first
        /// subcomponent. The result is null when nothing was parsed there.
        /// </summary>
        private static string Text(ISegment segment, int field, int component = 1)
        {
            return Terser.getPrimitive(segment.GetField(field, 0), component, 1).Value;
        }
    }
}
