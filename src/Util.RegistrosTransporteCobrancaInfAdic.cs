/*
 * Checks pipe-delimited text lines, with one method per record kind, and adds a message to a
 * shared error list for each problem found instead of throwing. Each method splits the line on '|'
 * and first requires an exact number of pieces. Only when the count matches does it compare the
 * trimmed second piece with the record's tag and pass each value piece, in order, to a shared
 * field helper. A helper that returns true has put a message in its out argument, and that message
 * is appended to the list. The checks do not stop at the first failure, so one line can add
 * several messages. The caller owns the list, and the methods keep no other state between calls.
 */
namespace NFe_Util_PL005a
{
    using NFe_Util_PL005b;
    using System;
    using System.Collections;

    public partial class Util : NFe_Util_Interface
    {
        /// <summary>
        /// Expects eight pieces: piece 0 is put at the front of every message, piece 1 is the tag,
        /// and pieces 2 through 6 are validated in order. Piece 7 is never examined. It is the
        /// empty piece that Split yields after a trailing '|'.
        /// </summary>
        internal static void ValidateTransporterRecord(string line, string[] fields, ref ArrayList errors)
        {
            // Each helper call sets item through its out argument before it is read, so this
            // initial value never reaches the list.
            string item = "";
            // Split keeps empty entries, so "a||b" gives three pieces and a blank field still
            // counts toward the total. Split also returns at least one piece, which keeps
            // fields[0] readable in the count message below.
            fields = line.Split(new char[] { '|' });
            // This count check guards every index used in the else branch. Without it, a line with
            // too few separators would throw IndexOutOfRangeException at fields[2] or later
            // instead of producing a message.
            if (fields.Length != 8)
            {
                // line.Remove(0, 6) throws ArgumentOutOfRangeException when the line has fewer
                // than six characters, so the caller must pass at least that many. The message
                // quotes the rest of the line after those six characters.
                errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA1ADcANwAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAWAAwADMAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADUAIABbAA==") + line.Remove(0, 6) + StringDecoder.Decode("XQA="));
            }
            else
            {
                // Trim lets spaces around the tag pass. A wrong tag does not skip the value checks
                // below, so a mislabelled but well-sized line can report the tag plus every
                // failing field.
                if (fields[1].Trim() != StringDecoder.Decode("WAAwADMA"))
                {
                    errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA1ADcAOAAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFgAMAAzACAAWwA=") + fields[1] + StringDecoder.Decode("XQA="));
                }
                // The pattern repeated below: the helper returns true only when it has written a
                // message to item, and only then is the message appended. A passing field adds
                // nothing.
                if (ValidateText(fields[2], fields[0], 1579, 1, 60, StringDecoder.Decode("WAAwADMALQB4AE4AbwBtAGUA"), out item))
                {
                    errors.Add(item);
                }
                if (ValidateText(fields[3], fields[0], 1580, 2, 14, StringDecoder.Decode("WAAwADMALQBJAEUA"), out item))
                {
                    errors.Add(item);
                }
                if (ValidateText(fields[4], fields[0], 1581, 1, 60, StringDecoder.Decode("WAAwADMALQB4AEUAbgBkAGUAcgA="), out item))
                {
                    errors.Add(item);
                }
                // The state piece goes to its own helper, which takes no pair of numeric
                // arguments, unlike the text checks on either side of it.
                if (ValidateStateField(fields[5], fields[0], 1582, StringDecoder.Decode("WAAwADMALQBVAEYA"), out item))
                {
                    errors.Add(item);
                }
                // This is the last value checked. Any content in piece 7 is ignored rather than
                // reported.
                if (ValidateText(fields[6], fields[0], 1583, 1, 60, StringDecoder.Decode("WAAwADMALQB4AE0AdQBuAA=="), out item))
                {
                    errors.Add(item);
                }
            }
        }

        /// <summary>
        /// Expects four pieces: the message prefix, the tag, one identifier at index 2, and an
        /// unexamined trailing piece. A line with an extra field therefore fails the count check
        /// before the identifier is looked at.
        /// </summary>
        internal static void ValidateTransporterCompanyIdRecord(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            // A line with only the prefix and tag gives three pieces here and yields the count
            // message, not an identifier message.
            if (fields.Length != 4)
            {
                errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA1ADgANAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAWAAwADQAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADEAIABbAA==") + line.Remove(0, 6) + StringDecoder.Decode("XQA="));
            }
            else
            {
                if (fields[1].Trim() != StringDecoder.Decode("WAAwADQA"))
                {
                    errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA1ADgANQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFgAMAA0ACAAWwA=") + fields[1] + StringDecoder.Decode("XQA="));
                }
                // Only one value is checked, so a correct line adds nothing, a wrong tag adds one
                // message, and a bad identifier adds one more.
                if (ValidateCompanyIdField(fields[2], fields[0], 1586, StringDecoder.Decode("WAAwADQALQBDAE4AUABKAA=="), out item))
                {
                    errors.Add(item);
                }
            }
        }

        /// <summary>
        /// Has the same four-piece shape as the company identifier record above, but a different
        /// tag and a different field helper. A change to the shared layout has to be made in both
        /// methods.
        /// </summary>
        internal static void ValidateTransporterPersonIdRecord(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 4)
            {
                errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA1ADgAOQAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAWAAwADUAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADEAIABbAA==") + line.Remove(0, 6) + StringDecoder.Decode("XQA="));
            }
            else
            {
                if (fields[1].Trim() != StringDecoder.Decode("WAAwADUA"))
                {
                    errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA1ADkAMAAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFgAMAA1ACAAWwA=") + fields[1] + StringDecoder.Decode("XQA="));
                }
                // The identifier at index 2 goes to the person-identifier helper. No other piece
                // of this record is validated.
                if (ValidatePersonIdField(fields[2], fields[0], 1591, StringDecoder.Decode("WAAwADUALQBDAFAARgA="), out item))
                {
                    errors.Add(item);
                }
            }
        }

        /// <summary>
        /// Expects nine pieces: prefix, tag, six values at indexes 2 through 7, and an unexamined
        /// trailing piece. That is four decimals, one text field and one city code, in that order.
        /// </summary>
        internal static void ValidateWithheldTaxRecord(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            // For example, a line with eight separators splits into nine pieces and passes this
            // check. One missing separator gives eight pieces and only the count message.
            if (fields.Length != 9)
            {
                errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA1ADkANAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAWAAxADEAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADYAIABbAA==") + line.Remove(0, 6) + StringDecoder.Decode("XQA="));
            }
            else
            {
                if (fields[1].Trim() != StringDecoder.Decode("WAAxADEA"))
                {
                    errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA1ADkANQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFgAMQAxACAAWwA=") + fields[1] + StringDecoder.Decode("XQA="));
                }
                // All four decimal checks in this method pass the same second string argument, so
                // the helper receives identical input for that parameter each time.
                if (ValidateDecimalField(fields[2], fields[0], 1596, StringDecoder.Decode("VAAxADMAMAAyAA=="), StringDecoder.Decode("WAAxADEALQB2AFMAZQByAHYA"), out item))
                {
                    errors.Add(item);
                }
                if (ValidateDecimalField(fields[3], fields[0], 1597, StringDecoder.Decode("VAAxADMAMAAyAA=="), StringDecoder.Decode("WAAxADEALQB2AEIAQwBSAGUAdAA="), out item))
                {
                    errors.Add(item);
                }
                if (ValidateDecimalField(fields[4], fields[0], 1598, StringDecoder.Decode("VAAxADMAMAAyAA=="), StringDecoder.Decode("WAAxADEALQBwAEkAQwBNAFMAUgBlAHQA"), out item))
                {
                    errors.Add(item);
                }
                if (ValidateDecimalField(fields[5], fields[0], 1599, StringDecoder.Decode("VAAxADMAMAAyAA=="), StringDecoder.Decode("WAAxADEALQBwAEkAQwBNAFMAUgBlAHQA"), out item))
                {
                    errors.Add(item);
                }
                // This call uses ValidateTextField rather than ValidateText and passes 4 for both
                // numeric arguments. The other text calls in this document pass 1 as the first of
                // the two.
                if (ValidateTextField(fields[6], fields[0], 1600, 4, 4, StringDecoder.Decode("WAAxADEALQBDAEYATwBQAA=="), out item))
                {
                    errors.Add(item);
                }
                // The value at index 7 is the last one checked. It goes to the city-code helper,
                // and piece 8 is left unread.
                if (ValidateCityCodeField(fields[7], fields[0], 1601, StringDecoder.Decode("WAAxADEALQBjAE0AdQBuAEYARwA="), out item))
                {
                    errors.Add(item);
                }
            }
        }

        /// <summary>
        /// Expects six pieces: prefix, tag, text at index 2, state at index 3, text at index 4, and
        /// an unexamined trailing piece.
        /// </summary>
        internal static void ValidateVehicleRecord(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            // A line with five separators gives six pieces and passes. Dropping the trailing '|'
            // gives five pieces and fails, even if all three values are present.
            if (fields.Length != 6)
            {
                errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA2ADAANQAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAWAAxADgAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADMAIABbAA==") + line.Remove(0, 6) + StringDecoder.Decode("XQA="));
            }
            else
            {
                if (fields[1].Trim() != StringDecoder.Decode("WAAxADgA"))
                {
                    errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA2ADAANgAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFgAMQA4ACAAWwA=") + fields[1] + StringDecoder.Decode("XQA="));
                }
                // The first text call passes 1 and 8 as its numeric arguments, and the later one
                // passes 1 and 20. Only the helper gives those numbers their effect.
                if (ValidateText(fields[2], fields[0], 1607, 1, 8, StringDecoder.Decode(""), out item))
                {
                    errors.Add(item);
                }
                // The state check here uses the same helper as the state field of the eight-piece
                // record, with its own number and label argument.
                if (ValidateStateField(fields[3], fields[0], 1608, StringDecoder.Decode("WAAxADgALQBVAEYA"), out item))
                {
                    errors.Add(item);
                }
                if (ValidateText(fields[4], fields[0], 1609, 1, 20, StringDecoder.Decode("WAAxADgALQBSAE4AVABDAA=="), out item))
                {
                    errors.Add(item);
                }
            }
        }

        /// <summary>
        /// Matches the vehicle record step for step: six pieces and the same helpers at the same
        /// indexes with the same numeric arguments. Only the tag, the numbers and the labels
        /// differ, so the two methods need to be kept in step when the layout changes.
        /// </summary>
        internal static void ValidateTrailerRecord(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 6)
            {
                errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA2ADEAMAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAWAAyADIAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADMAIABbAA==") + line.Remove(0, 6) + StringDecoder.Decode("XQA="));
            }
            else
            {
                if (fields[1].Trim() != StringDecoder.Decode("WAAyADIA"))
                {
                    errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA2ADEAMQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFgAMgAyACAAWwA=") + fields[1] + StringDecoder.Decode("XQA="));
                }
                // Piece 2 goes through ValidateText with the same 1 and 8 arguments as the vehicle
                // record's first text field.
                if (ValidateText(fields[2], fields[0], 1612, 1, 8, StringDecoder.Decode("WAAyADIALQBwAGwAYQBjAGEA"), out item))
                {
                    errors.Add(item);
                }
                if (ValidateStateField(fields[3], fields[0], 1613, StringDecoder.Decode("WAAyADIALQBVAEYA"), out item))
                {
                    errors.Add(item);
                }
                if (ValidateText(fields[4], fields[0], 1614, 1, 20, StringDecoder.Decode("WAAyADIALQBSAE4AVABDAA=="), out item))
                {
                    errors.Add(item);
                }
            }
        }

        /// <summary>
        /// Expects nine pieces: an integer at index 2, three text fields at indexes 3 to 5, two
        /// decimals at indexes 6 and 7, and an unexamined trailing piece.
        /// </summary>
        internal static void ValidateVolumeRecord(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 9)
            {
                errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA2ADEANQAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAWAAyADYAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADYAIABbAA==") + line.Remove(0, 6) + StringDecoder.Decode("XQA="));
            }
            else
            {
                if (fields[1].Trim() != StringDecoder.Decode("WAAyADYA"))
                {
                    errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA2ADEANgAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFgAMgA2ACAAWwA=") + fields[1] + StringDecoder.Decode("XQA="));
                }
                // The bounds are long literals. The upper bound, 999999999999999, has fifteen
                // digits and cannot fit in an int, whose maximum is 2147483647, so the L suffix is
                // needed for it to compile.
                if (ValidateIntegerRange(fields[2], fields[0], 1617, 1L, 999999999999999L, StringDecoder.Decode("WAAyADYALQBxAFYAbwBsAA=="), out item))
                {
                    errors.Add(item);
                }
                if (ValidateText(fields[3], fields[0], 1619, 1, 60, StringDecoder.Decode("WAAyADYALQBlAHMAcAA="), out item))
                {
                    errors.Add(item);
                }
                if (ValidateText(fields[4], fields[0], 1620, 1, 60, StringDecoder.Decode("WAAyADYALQBtAGEAcgBjAGEA"), out item))
                {
                    errors.Add(item);
                }
                if (ValidateText(fields[5], fields[0], 1621, 1, 60, StringDecoder.Decode("WAAyADYALQBuAFYAbwBsAA=="), out item))
                {
                    errors.Add(item);
                }
                // Both decimal checks at the end pass the same second string argument as each
                // other, which differs from the one used by the nine-piece record above.
                if (ValidateDecimalField(fields[6], fields[0], 1622, StringDecoder.Decode("VAAxADIAMAAzAA=="), StringDecoder.Decode("WAAyADYALQBwAGUAcwBvAEwA"), out item))
                {
                    errors.Add(item);
                }
                if (ValidateDecimalField(fields[7], fields[0], 1623, StringDecoder.Decode("VAAxADIAMAAzAA=="), StringDecoder.Decode("WAAyADYALQBwAGUAcwBvAEIA"), out item))
                {
                    errors.Add(item);
                }
            }
        }

        /// <summary>
        /// Expects four pieces, and only index 2 is validated. This one uses ValidateTextField,
        /// unlike the identifier records of the same size.
        /// </summary>
        internal static void ValidateSealRecord(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            // For example, "prefix|tag|value|" splits into four pieces and passes.
            // "prefix|tag|value" gives three pieces and produces the count message.
            if (fields.Length != 4)
            {
                errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA2ADIANAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAWAAzADMAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADEAIABbAA==") + line.Remove(0, 6) + StringDecoder.Decode("XQA="));
            }
            else
            {
                if (fields[1].Trim() != StringDecoder.Decode("WAAzADMA"))
                {
                    errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA2ADIANQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFgAMwAzACAAWwA=") + fields[1] + StringDecoder.Decode("XQA="));
                }
                if (ValidateTextField(fields[2], fields[0], 1626, 1, 60, StringDecoder.Decode("WAAzADMALQBuAEwAYQBjAHIAZQA="), out item))
                {
                    errors.Add(item);
                }
            }
        }

        /// <summary>
        /// Expects three pieces: prefix, tag and an unexamined trailing piece. With no value field
        /// to validate, no item local is needed.
        /// </summary>
        internal static void ValidateBillingRecord(string line, string[] fields, ref ArrayList errors)
        {
            fields = line.Split(new char[] { '|' });
            // Here the tag check is an else-if, so at most one message is added per line. That is
            // either the count message or the tag message, never both.
            if (fields.Length != 3)
            {
                errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA2ADIANwAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAWQAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAAMAAgAFsA") + line.Remove(0, 6) + StringDecoder.Decode("XQA="));
            }
            else if (fields[1].Trim() != StringDecoder.Decode("WQA="))
            {
                errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA2ADIAOAAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFkAIABbAA==") + fields[1] + StringDecoder.Decode("XQA="));
            }
        }

        /// <summary>
        /// Expects seven pieces: one text field at index 2, three decimals at indexes 3 to 5, and
        /// an unexamined trailing piece.
        /// </summary>
        internal static void ValidateInvoiceRecord(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 7)
            {
                errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA2ADIAOQAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAWQAwADIAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADQAIABbAA==") + line.Remove(0, 6) + StringDecoder.Decode("XQA="));
            }
            else
            {
                if (fields[1].Trim() != StringDecoder.Decode("WQAwADIA"))
                {
                    errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA2ADMAMAAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFkAMAAyACAAWwA=") + fields[1] + StringDecoder.Decode("XQA="));
                }
                if (ValidateText(fields[2], fields[0], 1631, 1, 60, StringDecoder.Decode("WQAwADIALQBuAEYAYQB0AA=="), out item))
                {
                    errors.Add(item);
                }
                // The three decimal checks pass the same second string argument, so the helper
                // receives identical input for that parameter on each of them.
                if (ValidateDecimalField(fields[3], fields[0], 1632, StringDecoder.Decode("VAAxADMAMAAyAA=="), StringDecoder.Decode("WQAwADIALQB2AE8AcgBpAGcA"), out item))
                {
                    errors.Add(item);
                }
                if (ValidateDecimalField(fields[4], fields[0], 1633, StringDecoder.Decode("VAAxADMAMAAyAA=="), StringDecoder.Decode("WQAwADIALQB2AEQAZQBzAGMA"), out item))
                {
                    errors.Add(item);
                }
                if (ValidateDecimalField(fields[5], fields[0], 1634, StringDecoder.Decode("VAAxADMAMAAyAA=="), StringDecoder.Decode("WQAwADIALQB2AEwAaQBxAA=="), out item))
                {
                    errors.Add(item);
                }
            }
        }

        /// <summary>
        /// Expects six pieces: a text field at index 2, a date at index 3, a decimal at index 4,
        /// and an unexamined trailing piece.
        /// </summary>
        internal static void ValidateInstallmentRecord(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 6)
            {
                errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA2ADMANQAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAWQAwADcAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADMAIABbAA==") + line.Remove(0, 6) + StringDecoder.Decode("XQA="));
            }
            else
            {
                if (fields[1].Trim() != StringDecoder.Decode("WQAwADcA"))
                {
                    errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA2ADMANgAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFkAMAA3ACAAWwA=") + fields[1] + StringDecoder.Decode("XQA="));
                }
                if (ValidateText(fields[2], fields[0], 1637, 1, 60, StringDecoder.Decode("WQAwADcALQBuAEQAdQBwAA=="), out item))
                {
                    errors.Add(item);
                }
                // The date piece goes to the date helper, which takes no numeric arguments. Any
                // problem it finds comes back through item like the others.
                if (ValidateDateField(fields[3], fields[0], 1638, StringDecoder.Decode("WQAwADcALQBkAFYAZQBuAGMA"), out item))
                {
                    errors.Add(item);
                }
                if (ValidateDecimalField(fields[4], fields[0], 1639, StringDecoder.Decode("VAAxADMAMAAyAA=="), StringDecoder.Decode("WQAwADcALQB2AEQAdQBwAA=="), out item))
                {
                    errors.Add(item);
                }
            }
        }

        /// <summary>
        /// Expects five pieces: two text fields at indexes 2 and 3 and an unexamined trailing
        /// piece. The numeric arguments here, 256 and 5000, are the largest passed to any text
        /// helper in this document.
        /// </summary>
        internal static void ValidateAdditionalInfoRecord(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 5)
            {
                errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA2ADQAMAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAWgAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAAMgAgAFsA") + line.Remove(0, 6) + StringDecoder.Decode("XQA="));
            }
            else
            {
                if (fields[1].Trim() != StringDecoder.Decode("WgA="))
                {
                    errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA2ADQAMQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFoAIABbAA==") + fields[1] + StringDecoder.Decode("XQA="));
                }
                // Both text checks pass an empty label argument. Only the number and the numeric
                // arguments differ between the two calls.
                if (ValidateText(fields[2], fields[0], 1642, 1, 256, StringDecoder.Decode(""), out item))
                {
                    errors.Add(item);
                }
                if (ValidateText(fields[3], fields[0], 1643, 1, 5000, StringDecoder.Decode(""), out item))
                {
                    errors.Add(item);
                }
            }
        }

        /// <summary>
        /// Has the same five-piece shape as the record above, but both values go through
        /// ValidateTextField, with 20 and 60 as the second numeric arguments.
        /// </summary>
        internal static void ValidateTaxpayerObservationRecord(string line, string[] fields, ref ArrayList errors)
        {
            string item = "";
            fields = line.Split(new char[] { '|' });
            if (fields.Length != 5)
            {
                errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA2ADQANAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAWgAwADQAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADIAIABbAA==") + line.Remove(0, 6) + StringDecoder.Decode("XQA="));
            }
            else
            {
                if (fields[1].Trim() != StringDecoder.Decode("WgAwADQA"))
                {
                    errors.Add(StringDecoder.Decode("") + fields[0] + StringDecoder.Decode("IABFAHIAcgBvADoAMQA2ADQANQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAFoAMAA0ACAAWwA=") + fields[1] + StringDecoder.Decode("XQA="));
                }
                if (ValidateTextField(fields[2], fields[0], 1646, 1, 20, StringDecoder.Decode("WgAwADQALQB4AEMAYQBtAHAAbwA="), out item))
                {
                    errors.Add(item);
                }
                // This is the last check in the document. As everywhere else, a passing field adds
                // nothing, and the list is left holding only the messages produced by failing
                // fields.
                if (ValidateTextField(fields[3], fields[0], 1647, 1, 60, StringDecoder.Decode("WgAwADQALQB4AFQAZQB4AHQAbwA="), out item))
                {
                    errors.Add(item);
                }
            }
        }
    }
}
