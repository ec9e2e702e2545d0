/*
 * Checks pipe-delimited text records one line at a time, with one method per record layout, and
 * reports problems by appending readable error strings to an ArrayList the caller passes in;
 * nothing is thrown or returned. Each method splits its line on '|'. If the number of pieces
 * differs from that layout's fixed total, it adds a single count error and stops. Otherwise it
 * compares the trimmed second piece with an expected identifier and then passes selected pieces to
 * the ValidaDecimal, ValidaDecimalOpcional, ValidaCodigoMunicipio or ValidaTamanhoNumerico
 * helpers, adding a helper's out message whenever that helper returns true. The methods keep no
 * state of their own, so errors from successive calls pile up in the caller's list in call order.
 */
using System;
using System.Collections;

namespace NFe_Util_PL005a
{
    public partial class Util : NFe_Util_Interface
    {
        /// <summary>
        /// Validates a line that must split into exactly five pieces. For a line shaped
        /// p0|p1|p2|p3| Split yields five entries, the last being the empty text after the closing
        /// pipe; p1 is the identifier and p2 and p3 go to ValidaDecimal under the numbers 1511 and
        /// 1512, while the fifth entry is never inspected. A wrong count adds one error and skips
        /// every other check. A correct count can add up to three errors: identifier first, then
        /// p2, then p3. The errors list must be non-null, because every report goes through
        /// errors.Add.
        /// </summary>
        internal static void ValidateRecordLine1511(string line, string[] fields, ref ArrayList errors)
        {
            string message = "";
            // Assigning to fields only changes this method's copy of the reference, since the
            // parameter is passed by value, so the caller's array is left as it was. Split always
            // returns at least one element, so fields[0] exists even when the line holds no pipe.
            fields = line.Split(new char[] { '|' });
            // The count test guards every later index. Reading fields[2] or fields[3] on a shorter
            // split would throw, so the value checks run only in the else branch.
            if (fields.Length != 5)
            {
                string[] countMessage = new string[5];
                countMessage[0] = d.u("");
                // Every message in the file starts with the first piece of the line, whatever text
                // came before the first pipe, so the reader can tell which record the error
                // belongs to.
                countMessage[1] = fields[0];
                countMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADAAOQAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAUwAwADcAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADIAIABbAA==");
                // The count error quotes the line with its first six characters removed. Remove(0,
                // 6) needs the line to be at least six characters long; a shorter line, such as
                // one with the wrong count and only a few characters, throws
                // ArgumentOutOfRangeException here instead of being reported.
                countMessage[3] = line.Remove(0, 6);
                countMessage[4] = d.u("XQA=");
                // The five parts are joined with no separator, so any spacing between them has to
                // come from the parts themselves.
                errors.Add(string.Concat(countMessage));
            }
            else
            {
                // The identifier is trimmed before the comparison, so spaces around it are
                // accepted. The comparison is ordinal and case-sensitive. A mismatch is reported
                // but does not stop the value checks that follow, so one bad line can yield
                // several errors.
                if (fields[1].Trim() != d.u("UwAwADcA"))
                {
                    // The identifier error has the same five-part shape as the count error, but it
                    // quotes the offending second piece instead of the line tail.
                    string[] idMessage = new string[5];
                    idMessage[0] = d.u("");
                    idMessage[1] = fields[0];
                    idMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADEAMAAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFMAMAA3ACAAWwA=");
                    idMessage[3] = fields[1];
                    idMessage[4] = d.u("XQA=");
                    errors.Add(string.Concat(idMessage));
                }
                // The helper writes its own message through the out parameter, and it is added
                // only when the call returns true. The number 1511 and the two text arguments are
                // passed through unchanged; this method does not interpret them.
                if (ValidaDecimal(fields[2], fields[0], 1511, d.u("VAAxADMAMAAyAA=="), d.u(""), out message))
                {
                    errors.Add(message);
                }
                // The same message variable is reused. Each call overwrites it before its result
                // is tested, so a stale message from the previous check can never be added.
                if (ValidaDecimal(fields[3], fields[0], 1512, d.u("VAAwADMAMAAyAA=="), d.u(""), out message))
                {
                    errors.Add(message);
                }
            }
        }

        /// <summary>
        /// Same flow as ValidateRecordLine1511, with five pieces expected and pieces two and three
        /// checked by ValidaDecimal under 1515 and 1516. It differs in the identifier and message
        /// texts and in passing a non-empty last text argument to each helper call. The fifth piece
        /// is not inspected.
        /// </summary>
        internal static void ValidateRecordLine1515(string line, string[] fields, ref ArrayList errors)
        {
            string message = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 5)
            {
                string[] countMessage = new string[5];
                countMessage[0] = d.u("");
                countMessage[1] = fields[0];
                countMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADEAMwAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAUwAwADkAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADIAIABbAA==");
                countMessage[3] = line.Remove(0, 6);
                countMessage[4] = d.u("XQA=");
                errors.Add(string.Concat(countMessage));
            }
            else
            {
                if (fields[1].Trim() != d.u("UwAwADkA"))
                {
                    string[] idMessage = new string[5];
                    idMessage[0] = d.u("");
                    idMessage[1] = fields[0];
                    idMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADEANAAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFMAMAA5ACAAWwA=");
                    idMessage[3] = fields[1];
                    idMessage[4] = d.u("XQA=");
                    errors.Add(string.Concat(idMessage));
                }
                if (ValidaDecimal(fields[2], fields[0], 1515, d.u("VAAxADIAMAA0AA=="), d.u("UwAwADkALQBxAEIAQwBQAHIAbwBkAA=="), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimal(fields[3], fields[0], 1516, d.u("VAAxADEAMAA0AA=="), d.u("UwAwADkALQB2AEEAbABpAHEAUAByAG8AZAA="), out message))
                {
                    errors.Add(message);
                }
            }
        }

        /// <summary>
        /// Expects four pieces, so a line shaped p0|p1|p2| passes the count check. After the
        /// identifier comparison only p2 is checked, by ValidaDecimal under 1519, which means the
        /// method adds at most two errors; the trailing fourth piece is not read.
        /// </summary>
        internal static void ValidateRecordLine1519(string line, string[] fields, ref ArrayList errors)
        {
            string message = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 4)
            {
                string[] countMessage = new string[5];
                countMessage[0] = d.u("");
                countMessage[1] = fields[0];
                countMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADEANwAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAVAAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAAMQAgAFsA");
                countMessage[3] = line.Remove(0, 6);
                countMessage[4] = d.u("XQA=");
                errors.Add(string.Concat(countMessage));
            }
            else
            {
                if (fields[1].Trim() != d.u("VAA="))
                {
                    string[] idMessage = new string[5];
                    idMessage[0] = d.u("");
                    idMessage[1] = fields[0];
                    idMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADEAOAAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFQAIABbAA==");
                    idMessage[3] = fields[1];
                    idMessage[4] = d.u("XQA=");
                    errors.Add(string.Concat(idMessage));
                }
                // fields[2] is the only value index read here, and it is safe because the count
                // test above guarantees exactly four entries.
                if (ValidaDecimal(fields[2], fields[0], 1519, d.u("VAAxADMAMAAyAA=="), d.u("VAAtAHYAQwBPAEYASQBOAFMA"), out message))
                {
                    errors.Add(message);
                }
            }
        }

        /// <summary>
        /// Same five-piece layout and flow as ValidateRecordLine1511, with its own identifier and
        /// message texts. Pieces two and three go to ValidaDecimal under 1522 and 1523, each with
        /// its own label argument.
        /// </summary>
        internal static void ValidateRecordLine1522(string line, string[] fields, ref ArrayList errors)
        {
            string message = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 5)
            {
                string[] countMessage = new string[5];
                countMessage[0] = d.u("");
                countMessage[1] = fields[0];
                countMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADIAMAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAVAAwADIAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADIAIABbAA==");
                countMessage[3] = line.Remove(0, 6);
                countMessage[4] = d.u("XQA=");
                errors.Add(string.Concat(countMessage));
            }
            else
            {
                if (fields[1].Trim() != d.u("VAAwADIA"))
                {
                    string[] idMessage = new string[5];
                    idMessage[0] = d.u("");
                    idMessage[1] = fields[0];
                    idMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADIAMQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFQAMAAyACAAWwA=");
                    idMessage[3] = fields[1];
                    idMessage[4] = d.u("XQA=");
                    errors.Add(string.Concat(idMessage));
                }
                if (ValidaDecimal(fields[2], fields[0], 1522, d.u("VAAxADMAMAAyAA=="), d.u("VAAwADIALQB2AEIAQwA="), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimal(fields[3], fields[0], 1523, d.u("VAAwADMAMAAyAA=="), d.u("VAAwADIALQBwAEMATwBGAEkATgBTAA=="), out message))
                {
                    errors.Add(message);
                }
            }
        }

        /// <summary>
        /// Same five-piece layout and flow as ValidateRecordLine1515: identifier check, then
        /// ValidaDecimal on pieces two and three under 1526 and 1527. The same format arguments are
        /// used in the same order as in that method, with different label arguments.
        /// </summary>
        internal static void ValidateRecordLine1526(string line, string[] fields, ref ArrayList errors)
        {
            string message = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 5)
            {
                string[] countMessage = new string[5];
                countMessage[0] = d.u("");
                countMessage[1] = fields[0];
                countMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADIANAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAVAAwADQAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADIAIABbAA==");
                countMessage[3] = line.Remove(0, 6);
                countMessage[4] = d.u("XQA=");
                errors.Add(string.Concat(countMessage));
            }
            else
            {
                if (fields[1].Trim() != d.u("VAAwADQA"))
                {
                    string[] idMessage = new string[5];
                    idMessage[0] = d.u("");
                    idMessage[1] = fields[0];
                    idMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADIANQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFQAMAA0ACAAWwA=");
                    idMessage[3] = fields[1];
                    idMessage[4] = d.u("XQA=");
                    errors.Add(string.Concat(idMessage));
                }
                if (ValidaDecimal(fields[2], fields[0], 1526, d.u("VAAxADIAMAA0AA=="), d.u("VAAwADQALQBxAEIAQwBQAHIAbwBkAA=="), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimal(fields[3], fields[0], 1527, d.u("VAAxADEAMAA0AA=="), d.u("VAAwADQALQB2AEEAbABpAHEAUAByAG8AZAA="), out message))
                {
                    errors.Add(message);
                }
            }
        }

        /// <summary>
        /// Expects eight pieces and checks pieces two through six with three kinds of helper:
        /// ValidaDecimal for pieces two to four under 1530 to 1532, ValidaCodigoMunicipio for piece
        /// five under 1533, and ValidaTamanhoNumerico for piece six under 1537. Piece seven, the
        /// last, is not read. One line can therefore add up to six errors, in field order after the
        /// identifier error.
        /// </summary>
        internal static void ValidateRecordLine1530(string line, string[] fields, ref ArrayList errors)
        {
            string message = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 8)
            {
                string[] countMessage = new string[5];
                countMessage[0] = d.u("");
                countMessage[1] = fields[0];
                countMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADIAOAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAVQAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAANQAgAFsA");
                countMessage[3] = line.Remove(0, 6);
                countMessage[4] = d.u("XQA=");
                errors.Add(string.Concat(countMessage));
            }
            else
            {
                if (fields[1].Trim() != d.u("VQA="))
                {
                    string[] idMessage = new string[5];
                    idMessage[0] = d.u("");
                    idMessage[1] = fields[0];
                    idMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADIAOQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFUAIABbAA==");
                    idMessage[3] = fields[1];
                    idMessage[4] = d.u("XQA=");
                    errors.Add(string.Concat(idMessage));
                }
                if (ValidaDecimal(fields[2], fields[0], 1530, d.u("VAAxADMAMAAyAA=="), d.u("VQAtAHYAQgBDAA=="), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimal(fields[3], fields[0], 1531, d.u("VAAwADMAMAAyAA=="), d.u("VQAtAHYAQQBsAGkAcQA="), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimal(fields[4], fields[0], 1532, d.u("VAAxADMAMAAyAA=="), d.u("VQAtAHYASQBTAFMAUQBOAA=="), out message))
                {
                    errors.Add(message);
                }
                // ValidaCodigoMunicipio is called with one fewer text argument than ValidaDecimal.
                // It takes the piece, the line prefix, the number 1533 and one label before the
                // out message.
                if (ValidaCodigoMunicipio(fields[5], fields[0], 1533, d.u("VQAtAGMATQB1AG4ARgBHAA=="), out message))
                {
                    errors.Add(message);
                }
                // The number passed here is 1537, not the next value after 1533. The two integer
                // arguments 3 and 4 come before the label; their meaning is set inside
                // ValidaTamanhoNumerico.
                if (ValidaTamanhoNumerico(fields[6], fields[0], 1537, 3, 4, d.u("VQAtAGMATABpAHMAdABTAGUAcgB2AA=="), out message))
                {
                    errors.Add(message);
                }
            }
        }

        /// <summary>
        /// Handles a layout of exactly three pieces with no value fields. It reports at most one
        /// error: either the count error or the identifier error. It needs no message variable
        /// because it calls no helper that has an out parameter.
        /// </summary>
        internal static void ValidateHeaderRecordLine(string line, string[] fields, ref ArrayList errors)
        {
            fields = line.Split(new char[] { '|' });
            // Three pieces correspond to a line shaped p0|p1| whose last entry is the text after
            // the final pipe. Only p1 is examined.
            if (fields.Length != 3)
            {
                string[] countMessage = new string[5];
                countMessage[0] = d.u("");
                countMessage[1] = fields[0];
                countMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADMAOQAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAVwAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAAMAAgAFsA");
                countMessage[3] = line.Remove(0, 6);
                countMessage[4] = d.u("XQA=");
                errors.Add(string.Concat(countMessage));
            }
            else
            {
                if (fields[1].Trim() != d.u("VwA="))
                {
                    string[] idMessage = new string[5];
                    idMessage[0] = d.u("");
                    idMessage[1] = fields[0];
                    idMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADQAMAAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFcAIABbAA==");
                    idMessage[3] = fields[1];
                    idMessage[4] = d.u("XQA=");
                    errors.Add(string.Concat(idMessage));
                }
            }
        }

        /// <summary>
        /// Expects seventeen pieces and sends pieces two through fifteen to ValidaDecimal, fourteen
        /// calls in all. The numbers rise by one with the index, from 1543 for fields[2] to 1556
        /// for fields[15], so the number of any call equals 1541 plus the piece index. The first
        /// call every piece shares is the same format argument; the label differs per piece.
        /// fields[16], the last entry, is not read, so a clean line adds nothing and the worst line
        /// adds fifteen errors.
        /// </summary>
        internal static void ValidateRecordLine1543(string line, string[] fields, ref ArrayList errors)
        {
            string message = "";
            fields = line.Split(new char[] { '|' });
            // With seventeen entries the highest index read below is 15, so every access in the
            // else branch stays in range.
            if (fields.Length != 17)
            {
                string[] countMessage = new string[5];
                countMessage[0] = d.u("");
                countMessage[1] = fields[0];
                countMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADQAMQAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAVwAwADIAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADEANAAgAFsA");
                countMessage[3] = line.Remove(0, 6);
                countMessage[4] = d.u("XQA=");
                errors.Add(string.Concat(countMessage));
            }
            else
            {
                if (fields[1].Trim() != d.u("VwAwADIA"))
                {
                    string[] idMessage = new string[5];
                    idMessage[0] = d.u("");
                    idMessage[1] = fields[0];
                    idMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADQAMgAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFcAMAAyACAAWwA=");
                    idMessage[3] = fields[1];
                    idMessage[4] = d.u("XQA=");
                    errors.Add(string.Concat(idMessage));
                }
                if (ValidaDecimal(fields[2], fields[0], 1543, d.u("VAAxADMAMAAyAA=="), d.u("VwAwADIALQB2AEIAQwA="), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimal(fields[3], fields[0], 1544, d.u("VAAxADMAMAAyAA=="), d.u("VwAwADIALQB2AEkAQwBNAFMA"), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimal(fields[4], fields[0], 1545, d.u("VAAxADMAMAAyAA=="), d.u("VwAwADIALQB2AEIAQwBTAFQA"), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimal(fields[5], fields[0], 1546, d.u("VAAxADMAMAAyAA=="), d.u("VwAwADIALQB2AFMAVAA="), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimal(fields[6], fields[0], 1547, d.u("VAAxADMAMAAyAA=="), d.u("VwAwADIALQB2AFAAcgBvAGQA"), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimal(fields[7], fields[0], 1548, d.u("VAAxADMAMAAyAA=="), d.u("VwAwADIALQB2AEYAcgBlAHQAZQA="), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimal(fields[8], fields[0], 1549, d.u("VAAxADMAMAAyAA=="), d.u("VwAwADIALQB2AFMAZQBnAA=="), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimal(fields[9], fields[0], 1550, d.u("VAAxADMAMAAyAA=="), d.u("VwAwADIALQB2AEQAZQBzAGMA"), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimal(fields[10], fields[0], 1551, d.u("VAAxADMAMAAyAA=="), d.u("VwAwADIALQB2AEkASQA="), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimal(fields[11], fields[0], 1552, d.u("VAAxADMAMAAyAA=="), d.u("VwAwADIALQB2AEkAUABJAA=="), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimal(fields[12], fields[0], 1553, d.u("VAAxADMAMAAyAA=="), d.u("VwAwADIALQB2AFAASQBTAA=="), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimal(fields[13], fields[0], 1554, d.u("VAAxADMAMAAyAA=="), d.u("VwAwADIALQB2AEMATwBGAEkATgBTAA=="), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimal(fields[14], fields[0], 1555, d.u("VAAxADMAMAAyAA=="), d.u("VwAwADIALQB2AE8AdQB0AHIAbwA="), out message))
                {
                    errors.Add(message);
                }
                // This last decimal check passes an empty-argument label, unlike the thirteen
                // before it, which each pass a distinct label.
                if (ValidaDecimal(fields[15], fields[0], 1556, d.u("VAAxADMAMAAyAA=="), d.u(""), out message))
                {
                    errors.Add(message);
                }
            }
        }

        /// <summary>
        /// Expects eight pieces and checks pieces two through six with ValidaDecimalOpcional
        /// instead of ValidaDecimal, under the numbers 1559 to 1563. That is the piece index plus
        /// 1557. Piece seven is not read.
        /// </summary>
        internal static void ValidateRecordLine1559(string line, string[] fields, ref ArrayList errors)
        {
            string message = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 8)
            {
                string[] countMessage = new string[5];
                countMessage[0] = d.u("");
                countMessage[1] = fields[0];
                countMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADUANwAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAVwAxADcAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADUAIABbAA==");
                countMessage[3] = line.Remove(0, 6);
                countMessage[4] = d.u("XQA=");
                errors.Add(string.Concat(countMessage));
            }
            else
            {
                // The identifier is compared and reported in the same way as in the other methods,
                // and a mismatch does not prevent the five value checks below.
                if (fields[1].Trim() != d.u(""))
                {
                    string[] idMessage = new string[5];
                    idMessage[0] = d.u("");
                    idMessage[1] = fields[0];
                    idMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADUAOAAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFcAMQA3ACAAWwA=");
                    idMessage[3] = fields[1];
                    idMessage[4] = d.u("XQA=");
                    errors.Add(string.Concat(idMessage));
                }
                // Each optional-decimal call follows the same contract as ValidaDecimal here: a
                // true result means its out message is added to errors.
                if (ValidaDecimalOpcional(fields[2], fields[0], 1559, d.u("VAAxADMAMAAyAA=="), d.u("VwAxADcALQB2AFMAZQByAHYA"), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimalOpcional(fields[3], fields[0], 1560, d.u("VAAxADMAMAAyAA=="), d.u(""), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimalOpcional(fields[4], fields[0], 1561, d.u("VAAxADMAMAAyAA=="), d.u(""), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimalOpcional(fields[5], fields[0], 1562, d.u("VAAxADMAMAAyAA=="), d.u("VwAxADcALQB2AFAASQBTAA=="), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimalOpcional(fields[6], fields[0], 1563, d.u("VAAxADMAMAAyAA=="), d.u(""), out message))
                {
                    errors.Add(message);
                }
            }
        }

        /// <summary>
        /// Expects ten pieces and runs ValidaDecimalOpcional on pieces two through eight under the
        /// numbers 1566 to 1572, that is, the piece index plus 1564. Each call passes the same
        /// format argument and its own label. Piece nine is not read, so one line can add at most
        /// eight errors: the identifier error plus seven field errors.
        /// </summary>
        internal static void ValidateRecordLine1566(string line, string[] fields, ref ArrayList errors)
        {
            string message = "";
            fields = line.Split(new char[] { '|' });
            // Ten entries correspond to a line of nine values each followed by a pipe, with Split
            // adding the empty text after the last pipe as the tenth entry.
            if (fields.Length != 10)
            {
                string[] countMessage = new string[5];
                countMessage[0] = d.u("");
                countMessage[1] = fields[0];
                countMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADYANAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAVwAyADMAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADcAIABbAA==");
                countMessage[3] = line.Remove(0, 6);
                countMessage[4] = d.u("XQA=");
                errors.Add(string.Concat(countMessage));
            }
            else
            {
                if (fields[1].Trim() != d.u("VwAyADMA"))
                {
                    string[] idMessage = new string[5];
                    idMessage[0] = d.u("");
                    idMessage[1] = fields[0];
                    idMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADYANQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFcAMgAzACAAWwA=");
                    idMessage[3] = fields[1];
                    idMessage[4] = d.u("XQA=");
                    errors.Add(string.Concat(idMessage));
                }
                if (ValidaDecimalOpcional(fields[2], fields[0], 1566, d.u("VAAxADMAMAAyAA=="), d.u("VwAyADMALQB2AFIAZQB0AFAASQBTAA=="), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimalOpcional(fields[3], fields[0], 1567, d.u("VAAxADMAMAAyAA=="), d.u("VwAyADMALQB2AFIAZQB0AEMATwBGAEkATgBTAA=="), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimalOpcional(fields[4], fields[0], 1568, d.u("VAAxADMAMAAyAA=="), d.u("VwAyADMALQB2AFIAZQBkAHQAQwBTAEwATAA="), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimalOpcional(fields[5], fields[0], 1569, d.u("VAAxADMAMAAyAA=="), d.u("VwAyADMALQB2AEIAQwBJAFIAUgBGAA=="), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimalOpcional(fields[6], fields[0], 1570, d.u("VAAxADMAMAAyAA=="), d.u("VwAyADMALQB2AEkAUgBSAEYA"), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimalOpcional(fields[7], fields[0], 1571, d.u("VAAxADMAMAAyAA=="), d.u("VwAyADMALQB2AEIAQwBSAGUAdABQAHIAZQB2AA=="), out message))
                {
                    errors.Add(message);
                }
                if (ValidaDecimalOpcional(fields[8], fields[0], 1572, d.u("VAAxADMAMAAyAA=="), d.u("VwAyADMALQB2AFIAZQB0AFAAcgBlAHYA"), out message))
                {
                    errors.Add(message);
                }
            }
        }

        /// <summary>
        /// Expects four pieces. After the identifier comparison it checks only piece two, passing
        /// ValidaTamanhoNumerico the number 1575 and the integers 0 and 1 ahead of the label. The
        /// trailing fourth piece is not read.
        /// </summary>
        internal static void ValidateRecordLine1575(string line, string[] fields, ref ArrayList errors)
        {
            string message = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 4)
            {
                string[] countMessage = new string[5];
                countMessage[0] = d.u("");
                countMessage[1] = fields[0];
                countMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADcAMwAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAWAAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAAMQAgAFsA");
                countMessage[3] = line.Remove(0, 6);
                countMessage[4] = d.u("XQA=");
                errors.Add(string.Concat(countMessage));
            }
            else
            {
                if (fields[1].Trim() != d.u("WAA="))
                {
                    string[] idMessage = new string[5];
                    idMessage[0] = d.u("");
                    idMessage[1] = fields[0];
                    idMessage[2] = d.u("IABFAHIAcgBvADoAMQA1ADcANAAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFgAIABbAA==");
                    idMessage[3] = fields[1];
                    idMessage[4] = d.u("XQA=");
                    errors.Add(string.Concat(idMessage));
                }
                // Like every helper call in this file, the result is read as "report this": a true
                // return adds the helper's message, and false adds nothing.
                if (ValidaTamanhoNumerico(fields[2], fields[0], 1575, 0, 1, d.u("WAAtAG0AbwBkAEYAcgBlAHQAZQA="), out message))
                {
                    errors.Add(message);
                }
            }
        }
    }
}
