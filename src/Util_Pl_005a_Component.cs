/*
 * Validates pipe-delimited text lines for several record types, one method per type. Each method
 * splits the line on '|', requires an exact element count, compares the trimmed second element
 * with an expected identifier, and then passes each value element to shared validators such as
 * ValidarDecimal, ValidarNumero, ValidarCodigo and ValidarUF. A wrong element count adds one
 * message and ends the method before any value element is indexed. Any other failed check is
 * recorded and the remaining checks still run, so one line can add several messages. The incoming
 * campos argument is replaced by the split result, so its contents are never read.
 */
using System;
using System.Collections;


namespace NFe_Util_PL005a
{

    public partial class Util : NFe_Util_Interface
	{
        /// <summary>
        /// Expects exactly 7 elements, meaning six '|' separators: campos[0] before the first
        /// separator, campos[1] the identifier, campos[2] to campos[5] four decimal values, and
        /// campos[6] after the last separator. For example, "X|ID|1|2|3|4|" splits into "X", "ID",
        /// "1", "2", "3", "4" and "" for a count of 7.
        /// </summary>
        internal static void ValidarRegistroL109(string linha, string[] campos, ref ArrayList erros)
        {
            string mensagem = "";
            // String.Split keeps empty elements, so adjacent separators such as "||" still count
            // as a field and the count check below sees them.
            campos = linha.Split(new char[]
            {
                '|'
            });
            // This check must come before any index above 0 is read, because reading a missing
            // element throws IndexOutOfRangeException. campos[0] is safe even here, since Split
            // always returns at least one element.
            if (campos.Length != 7)
            {
                // Builds the message from campos[0], the d.u text and the line with its first six
                // characters removed. String.Remove throws ArgumentOutOfRangeException when linha
                // has fewer than six characters. The early return keeps the value checks from
                // running on a short array.
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAyADkAMAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAATAAxADAAOQAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAANAAgAFsA") + linha.Remove(0, 6) + d.u("XQA="));
                return;
            }
            // Only surrounding whitespace is trimmed. String.Equals compares ordinally and is
            // case-sensitive, so any other casing fails. A mismatch is recorded but does not stop
            // the value checks.
            if (!campos[1].Trim().Equals(d.u("TAAxADAAOQA=")))
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAyADkAMQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAEwAMQAwADkAIABbAA==") + campos[1] + d.u("XQA="));
            }
            // Each helper reports through its out parameter and is treated as failed when it
            // returns true. mensagem is overwritten on every call, so it is added to erros
            // immediately, before the next check reuses it.
            if (ValidarDecimal(campos[2], campos[0], 1292, d.u("VAAxADMAMAAyAA=="), d.u("TAAxADAAOQAtAHYAQgBDAEkAQwBNAFMA"), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimal(campos[3], campos[0], 1293, d.u("VAAxADMAMAAyAA=="), d.u("TAAxADAAOQAtAHYASQBDAE0AUwA="), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimal(campos[4], campos[0], 1294, d.u("VAAxADMAMAAyAA=="), d.u("TAAxADAAOQAtAHYAQgBDAEkAQwBNAFMAUwBUAA=="), out mensagem))
            {
                erros.Add(mensagem);
            }
            // campos[5] is the last value checked; the element after the final separator,
            // campos[6], is never examined.
            if (ValidarDecimal(campos[5], campos[0], 1295, d.u("VAAxADMAMAAyAA=="), d.u("TAAxADAAOQAtAHYASQBDAE0AUwBTAFQA"), out mensagem))
            {
                erros.Add(mensagem);
            }
        }
        /// <summary>
        /// Expects exactly 5 elements: campos[0], the identifier, two decimal values at indices 2
        /// and 3, and a final element at index 4 that is not checked.
        /// </summary>
        internal static void ValidarRegistroL114(string linha, string[] campos, ref ArrayList erros)
        {
            string mensagem = "";
            campos = linha.Split(new char[]
            {
                '|'
            });
            // With more or fewer separators than four, the count differs from 5 and only the count
            // message is added.
            if (campos.Length != 5)
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAyADkANgAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAATAAxADEANAAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAAMgAgAFsA") + linha.Remove(0, 6) + d.u("XQA="));
                return;
            }
            // The identifier check is separate from the count check, so a line with the right
            // count but the wrong identifier still has its values checked.
            if (!campos[1].Trim().Equals(d.u("TAAxADEANAA=")))
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAyADkANwAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAEwAMQAxADQAIABbAA==") + campos[1] + d.u("XQA="));
            }
            // Both value checks pass the same format string as their fourth argument and differ
            // only in the third argument and the label.
            if (ValidarDecimal(campos[2], campos[0], 1298, d.u("VAAxADUAMAAyAA=="), d.u("TAAxADEANAAtAHYAQgBDAEkAQwBNAFMAUwBUAEQAZQBzAHQA"), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimal(campos[3], campos[0], 1299, d.u("VAAxADUAMAAyAA=="), d.u("TAAxADEANAAtAHYASQBDAE0AUwBTAFQARABlAHMAdAA="), out mensagem))
            {
                erros.Add(mensagem);
            }
        }
        /// <summary>
        /// Expects exactly 6 elements: two decimal values at indices 2 and 3, a value at index 4
        /// checked by ValidarUF, and a final unchecked element at index 5.
        /// </summary>
        internal static void ValidarRegistroL117(string linha, string[] campos, ref ArrayList erros)
        {
            string mensagem = "";
            campos = linha.Split(new char[]
            {
                '|'
            });
            // With a count of 6, indices 0 to 5 exist, so every index read below is in range.
            if (campos.Length != 6)
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAzADAAMAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAATAAxADEANwAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAAMwAgAFsA") + linha.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (!campos[1].Trim().Equals(d.u("TAAxADEANwA=")))
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAzADAAMQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAEwAMQAxADcAIABbAA==") + campos[1] + d.u("XQA="));
            }
            if (ValidarDecimal(campos[2], campos[0], 1302, d.u("VAAxADUAMAAyAA=="), d.u("TAAxADEANwAtAHYAQgBDAEkAQwBNAFMAUwBUAEMAbwBuAHMA"), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimal(campos[3], campos[0], 1303, d.u("VAAxADUAMAAyAA=="), d.u("TAAxADEANwAtAHYASQBDAE0AUwBTAFQAQwBvAG4AcwA="), out mensagem))
            {
                erros.Add(mensagem);
            }
            // ValidarUF takes no format argument, only the value, campos[0], a number and a label,
            // unlike the ValidarDecimal calls above it.
            if (ValidarUF(campos[4], campos[0], 1304, d.u("TAAxADEANwAtAFUARgBDAG8AbgBzAA=="), out mensagem))
            {
                erros.Add(mensagem);
            }
        }
        /// <summary>
        /// Expects exactly 3 elements, meaning two separators. The method checks only the count and
        /// the identifier, so it needs no mensagem variable.
        /// </summary>
        internal static void ValidarRegistroM(string linha, string[] campos, ref ArrayList erros)
        {
            campos = linha.Split(new char[] { '|' });
            // For example, a line such as "X|ID|" splits into "X", "ID" and "", for a count of 3.
            if (campos.Length != 3)
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAzADAANQAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAATgAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAAMAAgAFsA") + linha.Remove(0, 6) + d.u("XQA="));
                return;
            }
            // The identifier is compared with String.Equals, which is ordinal and case-sensitive,
            // after trimming.
            if (!campos[1].Trim().Equals(d.u("TQA=")))
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAzADAANgAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAE0AIABbAA==") + campos[1] + d.u("XQA="));
            }
        }
        /// <summary>
        /// Has the same shape as ValidarRegistroM: a 3-element count check and an identifier check,
        /// with no value fields and a different expected identifier.
        /// </summary>
        internal static void ValidarRegistroN(string linha, string[] campos, ref ArrayList erros)
        {
            campos = linha.Split(new char[] { '|' });
            if (campos.Length != 3)
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAzADAANwAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAATgAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAAMAAgAFsA") + linha.Remove(0, 6) + d.u("XQA="));
                return;
            }
            // A mismatch is recorded and the method then ends, because nothing follows this check.
            if (!campos[1].Trim().Equals(d.u("TgA=")))
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAzADAAOAAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAE4AIABbAA==") + campos[1] + d.u("XQA="));
            }
        }
        /// <summary>
        /// Expects exactly 9 elements. Indices 2 to 7 go through ValidarNumero, ValidarCodigo,
        /// ValidarNumero and three ValidarDecimal calls, and index 8 is not checked.
        /// </summary>
        internal static void ValidarRegistroN02(string linha, string[] campos, ref ArrayList erros)
        {
            string mensagem = "";
            campos = linha.Split(new char[]
            {
                '|'
            });
            if (campos.Length != 9)
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAzADAAOAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAATgAwADIAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADYAIABbAA==") + linha.Remove(0, 6) + d.u("XQA="));
                return;
            }
            // The != operator on strings compares ordinally and is case-sensitive, like the Equals
            // calls in the earlier methods.
            if (campos[1].Trim() != d.u("TgAwADIA"))
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAzADAAOQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAE4AMAAyACAAWwA=") + campos[1] + d.u("XQA="));
            }
            if (ValidarNumero(campos[2], campos[0], 1311, 0L, 2L, d.u(""), out mensagem))
            {
                erros.Add(mensagem);
            }
            // ValidarCodigo receives a label and a second d.u value that is specific to this
            // record type.
            if (ValidarCodigo(campos[3], campos[0], 1313, d.u("TgAwADIALQBDAFMAVAA="), d.u("MAAwAA=="), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarNumero(campos[4], campos[0], 1314, 0L, 3L, d.u("TgAwADIALQBtAG8AZABCAEMA"), out mensagem))
            {
                erros.Add(mensagem);
            }
            // The three decimal checks at indices 5, 6 and 7 run independently, so each failing
            // value adds its own message.
            if (ValidarDecimal(campos[5], campos[0], 1316, d.u("VAAxADMAMAAyAA=="), d.u("TgAwADIALQB2AEIAQwA="), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimal(campos[6], campos[0], 1317, d.u("VAAwADMAMAAyAA=="), d.u(""), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimal(campos[7], campos[0], 1318, d.u("VAAxADMAMAAyAA=="), d.u("TgAwADIALQB2AEkAQwBNAFMA"), out mensagem))
            {
                erros.Add(mensagem);
            }
        }
        /// <summary>
        /// Expects exactly 15 elements, the most of any method here. Indices 2 to 13 are checked in
        /// order and index 14 is not. The layout starts like ValidarRegistroN02 for indices 2 to 7
        /// and continues with eight further checks.
        /// </summary>
        internal static void ValidarRegistroN03(string linha, string[] campos, ref ArrayList erros)
        {
            string mensagem = "";
            campos = linha.Split(new char[]
			{
				'|'
			});
            // With 15 elements required, a missing or extra separator anywhere in the line
            // triggers only the count message and no value messages.
            if (campos.Length != 15)
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAzADEAOQAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAATgAwADMAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADEAMgAgAFsA") + linha.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (campos[1].Trim() != d.u("TgAwADMA"))
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAzADIAMAAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAE4AMAAzACAAWwA=") + campos[1] + d.u("XQA="));
            }
            if (ValidarNumero(campos[2], campos[0], 1321, 0L, 2L, d.u(""), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarCodigo(campos[3], campos[0], 1323, d.u("TgAwADMALQBDAFMAVAA="), d.u("MQAwAA=="), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarNumero(campos[4], campos[0], 1324, 0L, 3L, d.u("TgAwADMALQBtAG8AZABCAEMA"), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimal(campos[5], campos[0], 1326, d.u("VAAxADMAMAAyAA=="), d.u("TgAwADMALQB2AEIAQwA="), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimal(campos[6], campos[0], 1327, d.u("VAAwADMAMAAyAA=="), d.u(""), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimal(campos[7], campos[0], 1328, d.u("VAAxADMAMAAyAA=="), d.u("TgAwADMALQB2AEkAQwBNAFMA"), out mensagem))
            {
                erros.Add(mensagem);
            }
            // This second ValidarNumero call passes 5 as its upper long argument, where the
            // earlier call at index 4 passes 3.
            if (ValidarNumero(campos[8], campos[0], 1329, 0L, 5L, d.u("TgAwADMALQBtAG8AZABCAEMAUwBUAA=="), out mensagem))
            {
                erros.Add(mensagem);
            }
            // Indices 9 and 10 go through ValidarDecimalOpcional, while the other decimal
            // positions in this method use ValidarDecimal.
            if (ValidarDecimalOpcional(campos[9], campos[0], 1331, d.u("VAAwADMAMAAyAA=="), d.u("TgAwADMALQBwAE0AVgBBAFMAVAA="), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimalOpcional(campos[10], campos[0], 1332, d.u("VAAwADMAMAAyAA=="), d.u("TgAwADMALQBwAFIAZQBkAEIAQwBTAFQA"), out mensagem))
            {
                erros.Add(mensagem);
            }
            // The checks at indices 11 to 13 each add their own message, so a line can collect up
            // to twelve value messages plus the identifier message.
            if (ValidarDecimal(campos[11], campos[0], 1333, d.u("VAAxADMAMAAyAA=="), d.u("TgAwADMALQB2AEIAQwBTAFQA"), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimal(campos[12], campos[0], 1334, d.u("VAAwADMAMAAyAA=="), d.u("TgAwADMALQBwAEkAQwBNAFMAUwBUAA=="), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimal(campos[13], campos[0], 1335, d.u("VAAxADMAMAAyAA=="), d.u("TgAwADMALQB2AEkAQwBNAFMAUwBUAA=="), out mensagem))
            {
                erros.Add(mensagem);
            }
        }
        /// <summary>
        /// Expects exactly 10 elements. Indices 2 to 8 are checked: ValidarNumero at 2 and 4,
        /// ValidarCodigo at 3, and ValidarDecimal at 5 to 8. Index 9 is not checked.
        /// </summary>
        internal static void ValidarRegistroN04(string linha, string[] campos, ref ArrayList erros)
        {
            string mensagem = "";
            campos = linha.Split(new char[]
                {
                    '|'
                });
            // Reading index 8 below is in range only because this check guarantees 10 elements.
            if (campos.Length != 10)
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAzADMANgAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAATgAwADQAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADcAIABbAA==") + linha.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (campos[1].Trim() != d.u("TgAwADQA"))
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAzADMANwAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAE4AMAA0ACAAWwA=") + campos[1] + d.u("XQA="));
            }
            if (ValidarNumero(campos[2], campos[0], 1338, 0L, 2L, d.u(""), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarCodigo(campos[3], campos[0], 1340, d.u("TgAwADQALQBDAFMAVAA="), d.u("MgAwAA=="), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarNumero(campos[4], campos[0], 1341, 0L, 3L, d.u("TgAwADQALQBtAG8AZABCAEMA"), out mensagem))
            {
                erros.Add(mensagem);
            }
            // Four decimal checks cover indices 5 to 8. Their format arguments alternate between
            // two d.u strings.
            if (ValidarDecimal(campos[5], campos[0], 1343, d.u("VAAxADMAMAAyAA=="), d.u(""), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimal(campos[6], campos[0], 1344, d.u("VAAxADMAMAAyAA=="), d.u("TgAwADQALQB2AEIAQwA="), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimal(campos[7], campos[0], 1345, d.u("VAAwADMAMAAyAA=="), d.u(""), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimal(campos[8], campos[0], 1346, d.u("VAAxADMAMAAyAA=="), d.u("TgAwADQALQB2AEkAQwBNAFMA"), out mensagem))
            {
                erros.Add(mensagem);
            }
        }
        /// <summary>
        /// Expects exactly 11 elements. Indices 2 to 9 are checked and index 10 is not. Indices 5
        /// and 6 use ValidarDecimalOpcional and indices 7 to 9 use ValidarDecimal.
        /// </summary>
        internal static void ValidarRegistroN05(string linha, string[] campos, ref ArrayList erros)
        {
            string mensagem = "";
            campos = linha.Split(new char[]
            {
                '|'
            });
            // Any count other than 11 adds the count message and ends the method, so the value
            // checks below never see a short array.
            if (campos.Length != 11)
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAzADQANwAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAATgAwADUAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADgAIABbAA==") + linha.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (campos[1].Trim() != d.u("TgAwADUA"))
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAzADQAOAAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAE4AMAA1ACAAWwA=") + campos[1] + d.u("XQA="));
            }
            if (ValidarNumero(campos[2], campos[0], 1349, 0L, 2L, d.u(""), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarCodigo(campos[3], campos[0], 1351, d.u("TgAwADUALQBDAFMAVAA="), d.u("MwAwAA=="), out mensagem))
            {
                erros.Add(mensagem);
            }
            // ValidarNumero here passes 5 as its upper long argument, matching the index 8 check
            // in ValidarRegistroN03 rather than the index 4 checks elsewhere.
            if (ValidarNumero(campos[4], campos[0], 1352, 0L, 5L, d.u("TgAwADUALQBtAG8AZABCAEMAUwBUAA=="), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimalOpcional(campos[5], campos[0], 1354, d.u("VAAwADMAMAAyAA=="), d.u("TgAwADUALQBwAE0AVgBBAFMAVAA="), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimalOpcional(campos[6], campos[0], 1355, d.u("VAAwADMAMAAyAA=="), d.u("TgAwADUALQBwAFIAZQBkAEIAQwBTAFQA"), out mensagem))
            {
                erros.Add(mensagem);
            }
            // The three decimal checks at indices 7, 8 and 9 run independently, so each failing
            // value adds its own message.
            if (ValidarDecimal(campos[7], campos[0], 1356, d.u("VAAxADMAMAAyAA=="), d.u("TgAwADUALQB2AEIAQwBTAFQA"), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimal(campos[8], campos[0], 1357, d.u("VAAwADMAMAAyAA=="), d.u("TgAwADUALQBwAEkAQwBNAFMAUwBUAA=="), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimal(campos[9], campos[0], 1358, d.u("VAAxADMAMAAyAA=="), d.u("TgAwADUALQB2AEkAQwBNAFMAUwBUAA=="), out mensagem))
            {
                erros.Add(mensagem);
            }
        }
        /// <summary>
        /// Expects exactly 5 elements. It checks index 2 with ValidarNumero and index 3 with
        /// ValidarCodigoLista, the only call to that helper in this file, and leaves index 4
        /// unchecked.
        /// </summary>
        internal static void ValidarRegistroN06(string linha, string[] campos, ref ArrayList erros)
        {
            string mensagem = "";
            campos = linha.Split(new char[]
            {
                '|'
            });
            if (campos.Length != 5)
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAzADUAOQAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAATgAwADYAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADIAIABbAA==") + linha.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (campos[1].Trim() != d.u("TgAwADYA"))
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAzADYAMAAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAE4AMAA2ACAAWwA=") + campos[1] + d.u("XQA="));
            }
            if (ValidarNumero(campos[2], campos[0], 1361, 0L, 2L, d.u(""), out mensagem))
            {
                erros.Add(mensagem);
            }
            // ValidarCodigoLista receives a label and a d.u value specific to this record type, in
            // place of the single value given to ValidarCodigo in the other methods.
            if (ValidarCodigoLista(campos[3], campos[0], 1363, d.u("TgAwADYALQBDAFMAVAA="), d.u("NAAwACwAIAA0ADEAIABvAHUAIAA1ADAA"), out mensagem))
            {
                erros.Add(mensagem);
            }
        }
        /// <summary>
        /// Expects exactly 10 elements, like ValidarRegistroN04. It checks indices 2 to 8 with
        /// ValidarNumero, ValidarCodigo, ValidarNumero and four ValidarDecimal calls, and leaves
        /// index 9 unchecked.
        /// </summary>
        internal static void ValidarRegistroN07(string linha, string[] campos, ref ArrayList erros)
        {
            string mensagem = "";
            campos = linha.Split(new char[]
            {
                '|'
            });
            if (campos.Length != 10)
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAzADYANAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAATgAwADcAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADcAIABbAA==") + linha.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (campos[1].Trim() != d.u(""))
            {
                erros.Add(d.u("") + campos[0] + d.u("IABFAHIAcgBvADoAMQAzADYANQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAE4AMAA3ACAAWwA=") + campos[1] + d.u("XQA="));
            }
            // Each check below adds its own message when it fails, so a single line can produce
            // several messages in erros.
            if (ValidarNumero(campos[2], campos[0], 1366, 0L, 2L, d.u(""), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarCodigo(campos[3], campos[0], 1368, d.u("TgAwADcALQBDAFMAVAA="), d.u("NQAxAA=="), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarNumero(campos[4], campos[0], 1369, 0L, 3L, d.u("TgAwADcALQBtAG8AZABCAEMA"), out mensagem))
            {
                erros.Add(mensagem);
            }
            // The four decimal checks at indices 5 to 8 alternate between two format strings and
            // all pass the same d.u("") label argument.
            if (ValidarDecimal(campos[5], campos[0], 1370, d.u("VAAwADMAMAAyAA=="), d.u(""), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimal(campos[6], campos[0], 1371, d.u("VAAxADMAMAAyAA=="), d.u(""), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimal(campos[7], campos[0], 1372, d.u("VAAwADMAMAAyAA=="), d.u(""), out mensagem))
            {
                erros.Add(mensagem);
            }
            if (ValidarDecimal(campos[8], campos[0], 1373, d.u("VAAxADMAMAAyAA=="), d.u(""), out mensagem))
            {
                erros.Add(mensagem);
            }
        }     
    }
}
