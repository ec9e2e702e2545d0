/*
 * Checks pipe-delimited text lines of several record kinds, one static method per kind, and
 * reports problems by adding message strings to the caller's ArrayList rather than throwing or
 * returning a result. Every method splits the line on '|' and first compares the piece count with
 * a fixed number for its kind; on a mismatch it adds one message and stops. Otherwise it compares
 * the trimmed second piece with an expected identifier, then hands later pieces to the helpers
 * ValidaValorEsperado, ValidaValorLista and ValidaDecimal. Piece zero, the text before the first
 * pipe, starts every message. The methods keep no shared state, so they can be called in any
 * order, and the only thing they change directly is the errors list.
 */
namespace NFe_Util_PL005a
{
    using System;
    using System.Collections;

    public partial class Util : NFe_Util_Interface
    {
        /// <summary>
        /// Q03 lines must split into seven pieces; indices 2 to 5 are then passed to one
        /// ValidaValorEsperado call and three ValidaDecimal calls, and index 6 is never examined.
        /// For example "A|Q03|a|b|c|d|" splits into seven pieces, the last being the empty text
        /// after the trailing pipe. The split overwrites the fields parameter, so whatever the
        /// caller passes in is ignored. The caller's own array is left unchanged because the
        /// parameter is not passed by ref.
        /// </summary>
        internal static void ValidarRegistroQ03(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            // Adjacent pipes yield empty pieces, not fewer pieces, so "A|Q03||b|c|d|" still counts
            // seven and the empty piece reaches the helper.
            fields = line.Split(new char[] { '|' });
            // A wrong count ends the method after this one message, so no per-piece checks run on
            // a line of the wrong shape and no index below can go out of range.
            if (fields.Length != 7)
            {
                // Remove(0, 6) drops the first six characters of the raw line before quoting it in
                // the message. It throws ArgumentOutOfRangeException when the line is shorter than
                // six characters.
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADUANgAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAUQAwADMAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADQAIABbAA==") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            // Trim lets spaces around the identifier pass. A mismatch is only reported and does
            // not stop the method, so the remaining pieces are still checked.
            if (fields[1].Trim() != d.u("UQAwADMA"))
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADUANwAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFEAMAAzACAAWwA=") + fields[1] + d.u("XQA="));
            }
            // Each helper receives the piece, the line prefix, a number and two strings, and
            // returns true when it has written a message to item. Only then is item appended, so
            // each call adds at most one entry.
            if (ValidaValorEsperado(fields[2], fields[0], 1458, d.u("UQAwADMALQBDAFMAVAA="), d.u("MAAzAA=="), out item))
            {
                errors.Add(item);
            }
            if (ValidaDecimal(fields[3], fields[0], 1459, d.u("VAAxADIAMAA0AA=="), d.u("UQAwADMALQBxAEIAQwBQAHIAbwBkAA=="), out item))
            {
                errors.Add(item);
            }
            if (ValidaDecimal(fields[4], fields[0], 1460, d.u("VAAxADEAMAA0AA=="), d.u("UQAwADMALQB2AEEAbABpAHEAUAByAG8AZAA="), out item))
            {
                errors.Add(item);
            }
            if (ValidaDecimal(fields[5], fields[0], 1461, d.u("VAAxADMAMAAyAA=="), d.u("UQAwADMALQB2AFAASQBTAA=="), out item))
            {
                errors.Add(item);
            }
        }

        /// <summary>
        /// Q10 lines need five pieces. Only indices 2 and 3 are checked, both through
        /// ValidaDecimal, and index 4 is not looked at.
        /// </summary>
        internal static void ValidarRegistroQ10(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 5)
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADcAMwAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAUQAxADAAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADIAIABbAA==") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (fields[1].Trim() != d.u("UQAxADAA"))
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADcANAAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFEAMQAwACAAWwA=") + fields[1] + d.u("XQA="));
            }
            // The same item variable is reused by every helper call; each out argument replaces
            // its previous content before it is read.
            if (ValidaDecimal(fields[2], fields[0], 1475, d.u("VAAxADIAMAA0AA=="), d.u("UQAxADAALQBxAEIAQwBQAHIAbwBkAA=="), out item))
            {
                errors.Add(item);
            }
            if (ValidaDecimal(fields[3], fields[0], 1476, d.u("VAAxADEAMAA0AA=="), d.u("UQAxADAALQB2AEEAbABpAHEAUAByAG8AZAA="), out item))
            {
                errors.Add(item);
            }
        }

        /// <summary>
        /// Q07 lines need five pieces. After the identifier check, indices 2 and 3 go through
        /// ValidaDecimal, and index 4 is not examined.
        /// </summary>
        internal static void ValidarRegistroQ07(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 5)
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADYAOQAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAUQAwADcAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADIAIABbAA==") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (fields[1].Trim() != d.u("UQAwADcA"))
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADcAMAAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFEAMAA3ACAAWwA=") + fields[1] + d.u("XQA="));
            }
            if (ValidaDecimal(fields[2], fields[0], 1471, d.u("VAAxADMAMAAyAA=="), "", out item))
            {
                errors.Add(item);
            }
            if (ValidaDecimal(fields[3], fields[0], 1472, d.u("VAAwADMAMAAyAA=="), d.u("UQAwADcALQBwAFAASQBTAA=="), out item))
            {
                errors.Add(item);
            }
        }

        /// <summary>
        /// R lines need four pieces: the prefix, the identifier, one value and a final piece that
        /// is not checked. Only index 2 reaches a helper, through ValidaDecimal.
        /// </summary>
        internal static void ValidarRegistroR(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 4)
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADcANwAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAUgAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAAMQAgAFsA") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (fields[1].Trim() != d.u("UgA="))
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADcAOAAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFIAIABbAA==") + fields[1] + d.u("XQA="));
            }
            if (ValidaDecimal(fields[2], fields[0], 1479, d.u("VAAxADMAMAAyAA=="), d.u("UgAtAHYAUABJAFMA"), out item))
            {
                errors.Add(item);
            }
        }

        /// <summary>
        /// Q04 lines need four pieces. Index 2 is the only one checked, and it goes through
        /// ValidaValorLista rather than ValidaDecimal.
        /// </summary>
        internal static void ValidarRegistroQ04(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 4)
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADYAMgAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAUQAwADQAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADEAIABbAA==") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (fields[1].Trim() != d.u("UQAwADQA"))
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADYAMwAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFEAMAA0ACAAWwA=") + fields[1] + d.u("XQA="));
            }
            if (ValidaValorLista(fields[2], fields[0], 1464, d.u("UQAwADQALQBDAFMAVAA="), d.u("MAA0ACwAIAAwADYALAAgADAANwAsACAAMAA4ACAAbwB1ACAAMAA5AA=="), out item))
            {
                errors.Add(item);
            }
        }

        /// <summary>
        /// Q05 lines need five pieces. Index 2 goes through ValidaValorEsperado and index 3 through
        /// ValidaDecimal, in that order, so their messages appear in that order in errors.
        /// </summary>
        internal static void ValidarRegistroQ05(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 5)
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADYANQAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAUQAwADUAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADIAIABbAA==") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (fields[1].Trim() != d.u("UQAwADUA"))
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADYANgAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFEAMAA1ACAAWwA=") + fields[1] + d.u("XQA="));
            }
            if (ValidaValorEsperado(fields[2], fields[0], 1467, d.u("UQAwADUALQBDAFMAVAA="), d.u("OQA5AA=="), out item))
            {
                errors.Add(item);
            }
            if (ValidaDecimal(fields[3], fields[0], 1468, d.u("VAAxADMAMAAyAA=="), d.u("UQAwADUALQB2AFAASQBTAA=="), out item))
            {
                errors.Add(item);
            }
        }

        /// <summary>
        /// S04 lines follow the same four-piece layout as Q04: index 2 alone is checked through
        /// ValidaValorLista. The list argument is built the same way as in ValidarRegistroQ04.
        /// </summary>
        internal static void ValidarRegistroS04(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 4)
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA1ADAAMgAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAUwAwADQAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADEAIABbAA==") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (fields[1].Trim() != d.u("UwAwADQA"))
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA1ADAAMwAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFMAMAA0ACAAWwA=") + fields[1] + d.u("XQA="));
            }
            if (ValidaValorLista(fields[2], fields[0], 1504, d.u("UwAwADQALQBDAFMAVAA="), d.u("MAA0ACwAIAAwADYALAAgADAANwAsACAAMAA4ACAAbwB1ACAAMAA5AA=="), out item))
            {
                errors.Add(item);
            }
        }

        /// <summary>
        /// S05 lines need five pieces. Index 2 goes through ValidaValorEsperado and index 3 through
        /// ValidaDecimal, mirroring ValidarRegistroQ05 with different strings passed.
        /// </summary>
        internal static void ValidarRegistroS05(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 5)
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA1ADAANQAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAUwAwADUAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADIAIABbAA==") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (fields[1].Trim() != d.u("UwAwADUA"))
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA1ADAANgAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFMAMAA1ACAAWwA=") + fields[1] + d.u("XQA="));
            }
            if (ValidaValorEsperado(fields[2], fields[0], 1507, d.u("UwAwADUALQBDAFMAVAA="), d.u("OQA5AA=="), out item))
            {
                errors.Add(item);
            }
            if (ValidaDecimal(fields[3], fields[0], 1508, d.u("VAAxADMAMAAyAA=="), d.u("UwAwADUALQB2AEMATwBGAEkATgBTAA=="), out item))
            {
                errors.Add(item);
            }
        }

        /// <summary>
        /// S02 lines need seven pieces. Index 2 is checked with ValidaValorLista, indices 3 to 5
        /// with ValidaDecimal, and index 6 is left alone.
        /// </summary>
        internal static void ValidarRegistroS02(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 7)
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADkAMAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAUwAwADIAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADQAIABbAA==") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (fields[1].Trim() != d.u("UwAwADIA"))
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADkAMQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFMAMAAyACAAWwA=") + fields[1] + d.u("XQA="));
            }
            // Several failing pieces each add their own message, so one S02 line can add up to
            // five entries after the count check: one for the identifier and one per helper call.
            if (ValidaValorLista(fields[2], fields[0], 1492, d.u("UwAwADIALQBDAFMAVAA="), d.u("MAAxACAAbwB1ACAAMAAyAA=="), out item))
            {
                errors.Add(item);
            }
            if (ValidaDecimal(fields[3], fields[0], 1493, d.u("VAAxADMAMAAyAA=="), d.u("UwAwADIALQB2AEIAQwA="), out item))
            {
                errors.Add(item);
            }
            if (ValidaDecimal(fields[4], fields[0], 1494, d.u("VAAwADMAMAAyAA=="), d.u("UwAwADIALQBwAEMATwBGAEkATgBTAA=="), out item))
            {
                errors.Add(item);
            }
            if (ValidaDecimal(fields[5], fields[0], 1495, d.u("VAAxADMAMAAyAA=="), d.u("UwAwADIALQB2AEMATwBGAEkATgBTAA=="), out item))
            {
                errors.Add(item);
            }
        }

        /// <summary>
        /// S03 lines need seven pieces and use the same helper sequence as Q03: ValidaValorEsperado
        /// on index 2, then ValidaDecimal on indices 3 to 5.
        /// </summary>
        internal static void ValidarRegistroS03(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 7)
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADkANgAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAUwAwADMAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADQAIABbAA==") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (fields[1].Trim() != d.u("UwAwADMA"))
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADkANwAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFMAMAAzACAAWwA=") + fields[1] + d.u("XQA="));
            }
            if (ValidaValorEsperado(fields[2], fields[0], 1498, d.u("UwAwADMALQBDAFMAVAA="), d.u("MAAzAA=="), out item))
            {
                errors.Add(item);
            }
            if (ValidaDecimal(fields[3], fields[0], 1499, d.u("VAAxADIAMAA0AA=="), d.u("UwAwADMALQBxAEIAQwBQAHIAbwBkAA=="), out item))
            {
                errors.Add(item);
            }
            if (ValidaDecimal(fields[4], fields[0], 1500, d.u("VAAxADEAMAA0AA=="), d.u("UwAwADMALQB2AEEAbABpAHEAUAByAG8AZAA="), out item))
            {
                errors.Add(item);
            }
            if (ValidaDecimal(fields[5], fields[0], 1501, d.u("VAAxADMAMAAyAA=="), d.u("UwAwADMALQB2AEMATwBGAEkATgBTAA=="), out item))
            {
                errors.Add(item);
            }
        }

        /// <summary>
        /// R02 lines need five pieces. Indices 2 and 3 both go through ValidaDecimal, each with its
        /// own number and strings.
        /// </summary>
        internal static void ValidarRegistroR02(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 5)
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADgAMAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAUgAwADIAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADIAIABbAA==") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (fields[1].Trim() != d.u("UgAwADIA"))
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADgAMQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFIAMAAyACAAWwA=") + fields[1] + d.u("XQA="));
            }
            if (ValidaDecimal(fields[2], fields[0], 1482, d.u("VAAxADMAMAAyAA=="), d.u("UgAwADIALQB2AEIAQwA="), out item))
            {
                errors.Add(item);
            }
            if (ValidaDecimal(fields[3], fields[0], 1483, d.u("VAAwADMAMAAyAA=="), d.u("UgAwADIALQBwAFAASQBTAA=="), out item))
            {
                errors.Add(item);
            }
        }

        /// <summary>
        /// R04 lines need five pieces and are checked like Q10: ValidaDecimal on indices 2 and 3,
        /// with index 4 left alone.
        /// </summary>
        internal static void ValidarRegistroR04(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 5)
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADgANAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAUgAwADQAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADIAIABbAA==") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (fields[1].Trim() != d.u("UgAwADQA"))
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADgANQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFIAMAA0ACAAWwA=") + fields[1] + d.u("XQA="));
            }
            if (ValidaDecimal(fields[2], fields[0], 1486, d.u("VAAxADIAMAA0AA=="), d.u("UgAwADQALQBxAEIAQwBQAHIAbwBkAA=="), out item))
            {
                errors.Add(item);
            }
            if (ValidaDecimal(fields[3], fields[0], 1487, d.u("VAAxADEAMAA0AA=="), d.u("UgAwADQALQB2AEEAbABpAHEAUAByAG8AZAA="), out item))
            {
                errors.Add(item);
            }
        }

        /// <summary>
        /// S lines carry no values to check. The method tests only the piece count and the
        /// identifier, which is why it declares no item variable.
        /// </summary>
        internal static void ValidarRegistroS(string line, string[] fields, ref ArrayList errors)
        {
            fields = line.Split(new char[] { '|' });
            // Three pieces matches a line such as "A|S|", which splits into "A", "S" and an empty
            // final piece. Any extra pipe makes the count wrong.
            if (fields.Length != 3)
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADgAOAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAUwAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAAMAAgAFsA") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            // As in the other methods, a wrong identifier is reported but does not stop the
            // method; here nothing follows it, so the method ends either way.
            if (fields[1].Trim() != d.u("UwA="))
            {
                errors.Add("" + fields[0] + d.u("IABFAHIAcgBvADoAMQA0ADgAOQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFMAIABbAA==") + fields[1] + d.u("XQA="));
            }
        }
    }
}
