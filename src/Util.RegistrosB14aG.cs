/*
 * Validates pipe-delimited text records of several types, one method per record type, and appends
 * readable messages to an error list the caller supplies. Each method splits its line on '|',
 * stops after a single message if the token count differs from the fixed count for that type, then
 * checks the identifier token and passes each remaining token to a shared helper along with a
 * numeric code, bounds and a label. A helper signals a failed field by returning true with the
 * message in its out parameter, and the method then adds that message to the list. Checks carry on
 * after each failure, so one line can produce several messages. The methods keep no state of their
 * own beyond that list.
 */
using System.Collections;

namespace NFe_Util_PL005a
{
    public partial class Util : NFe_Util_Interface
    {
        /// <summary>
        /// Checks a B14 line: exactly 9 tokens, the identifier in token 1, then tokens 2 to 7 each
        /// through one helper; token 8, the text after the last pipe, is not examined.
        /// </summary>
        internal static void ValidateRecordB14(string line, string[] fields, ref ArrayList errors)
        {
            // Shared out target for every helper call below; each call overwrites it, and it is
            // only read when the helper returned true.
            string text = "";
            // The incoming array is replaced by the split of line; the parameter is not ref, so
            // the caller's array is left unchanged and only this local copy is indexed. For
            // example, "X|B14|a|b|c|d|e|f|" splits into 9 tokens, with an empty ninth token after
            // the final pipe.
            fields = line.Split(new char[]
            {
                '|'
            });
            // Nine tokens means eight pipes. Returning here stops the indexed reads of fields[2]
            // to fields[7] below from running past the end of a shorter array.
            if (fields.Length != 9)
            {
                // The message starts with fields[0], the text before the first pipe, as every
                // message in these methods does, and quotes the line with its first six characters
                // removed.
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAwADUANwAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAQgAxADQAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADYAIABbAA==") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            // A wrong identifier is recorded, but the method does not return, so the remaining
            // tokens are still validated and can add more messages.
            if (fields[1].Trim() != d.u("QgAxADQA"))
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAwADUAOAAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAEIAMQA0ACAAWwA=") + fields[1] + d.u("XQA="));
            }
            // Helper convention used throughout: field value, message prefix, numeric code, any
            // bounds, then a label. A true result means the out text holds a message ready to add.
            if (ValidaCodigoUF(fields[2], fields[0], 1059, d.u(""), out text))
            {
                errors.Add(text);
            }
            // Token 3 goes to the fixed-length helper with length 4.
            if (ValidaTamanhoFixo(fields[3], fields[0], 1062, 4, d.u("QgAxADQALQBBAEEATQBNAA=="), out text))
            {
                errors.Add(text);
            }
            if (ValidaCnpj(fields[4], fields[0], 1064, d.u("QgAxADQALQBDAE4AUABKAA=="), out text))
            {
                errors.Add(text);
            }
            // Minimum and maximum are both 2, so only a two-character value fits the bounds.
            if (ValidaTamanhoTexto(fields[5], fields[0], 1067, 2, 2, d.u("QgAxADMALQBtAG8AZAA="), out text))
            {
                errors.Add(text);
            }
            // Token 6 is range-checked against the long bounds 0 and 999.
            if (ValidaFaixaValor(fields[6], fields[0], 1069, 0L, 999L, d.u("QgAxADQALQBzAGUAcgBpAGUA"), out text))
            {
                errors.Add(text);
            }
            // The bounds here are 1 and 999999999, so 0 lies outside the range that token 6
            // accepts.
            if (ValidaFaixaValor(fields[7], fields[0], 1071, 1L, 999999999L, d.u(""), out text))
            {
                errors.Add(text);
            }
        }
        /// <summary>
        /// Checks a C line: 9 tokens, identifier in token 1, tokens 2 to 7 validated, token 8 not
        /// examined.
        /// </summary>
        internal static void ValidateRecordC(string line, string[] fields, ref ArrayList errors)
        {
            // Reused out target for each helper call, as in the other methods.
            string text = "";
            fields = line.Split(new char[]
            {
                '|'
            });
            // Same count as B14. The early return prevents the index reads of tokens 2 to 7 when
            // the line has fewer pipes.
            if (fields.Length != 9)
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAwADUANwAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAQwAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAANgAgAFsA") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            // The mismatch is reported and validation continues with the fields below.
            if (fields[1].Trim() != d.u("QwA="))
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAwADUAOAAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAEIAMQA0ACAAWwA=") + fields[1] + d.u("XQA="));
            }
            // Length bounds 1 to 60 for token 2.
            if (ValidaTamanhoTexto(fields[2], fields[0], 1074, 1, 60, d.u(""), out text))
            {
                errors.Add(text);
            }
            // Token 3 has a minimum of 0, so an empty value is within its length bounds.
            if (ValidaTamanhoTexto(fields[3], fields[0], 1075, 0, 60, d.u(""), out text))
            {
                errors.Add(text);
            }
            // Token 4 uses the optional, no-trim numeric helper with bounds 0 to 14, while tokens
            // 5 and 6 use the non-optional no-trim variant.
            if (ValidaTamanhoNumericoOpcionalSemTrim(fields[4], fields[0], 1076, 0, 14, d.u("QwAtAEkARQA="), out text))
            {
                errors.Add(text);
            }
            // Numeric length bounds 2 to 14.
            if (ValidaTamanhoNumericoSemTrim(fields[5], fields[0], 1078, 2, 14, d.u("QwAtAEkARQBTAFQA"), out text))
            {
                errors.Add(text);
            }
            // Numeric length bounds 1 to 15, one wider than token 5.
            if (ValidaTamanhoNumericoSemTrim(fields[6], fields[0], 1080, 1, 15, d.u("QwAtAEkATQA="), out text))
            {
                errors.Add(text);
            }
            // Token 7 goes to the optional fixed-length helper with length 7.
            if (ValidaTamanhoFixoOpcional(fields[7], fields[0], 1082, 7, d.u("QwAtAEMATgBBAEUA"), out text))
            {
                errors.Add(text);
            }
        }
        /// <summary>
        /// Checks a C02 line: 4 tokens, identifier in token 1, and only token 2 validated, through
        /// the CNPJ helper; token 3 is not examined.
        /// </summary>
        internal static void ValidateRecordC02(string line, string[] fields, ref ArrayList errors)
        {
            string text = "";
            fields = line.Split(new char[]
            {
                '|'
            });
            // Four tokens means three pipes, for example "X|C02|value|".
            if (fields.Length != 4)
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAwADgANAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAQwAwADIAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADEAIABbAA==") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            // Identifier mismatch is recorded without returning, so the CNPJ check still runs.
            if (fields[1].Trim() != d.u("QwAwADIA"))
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAwADgANQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAEMAMAAyACAAWwA=") + fields[1] + d.u("XQA="));
            }
            // Code 1054 is also the code that ValidateRecordC02a passes to its CPF check.
            if (ValidaCnpj(fields[2], fields[0], 1054, d.u("QwAwADIALQBDAE4AUABKAA=="), out text))
            {
                errors.Add(text);
            }
        }
        /// <summary>
        /// Same shape as ValidateRecordC02, with 4 tokens and only token 2 checked, but token 2
        /// goes through the CPF helper instead of the CNPJ one.
        /// </summary>
        internal static void ValidateRecordC02a(string line, string[] fields, ref ArrayList errors)
        {
            string text = "";
            fields = line.Split(new char[]
            {
                '|'
            });
            // Early return keeps fields[2] from being read on a line with too few pipes.
            if (fields.Length != 4)
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAwADgANAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAQwAwADIAYQAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAAMQAgAFsA") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (fields[1].Trim() != d.u("QwAwADIAYQA="))
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAwADgANQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAEMAMAAyAGEAIABbAA==") + fields[1] + d.u("XQA="));
            }
            // Token 2 is checked as a CPF, with the same code 1054 that C02 uses for its CNPJ
            // check.
            if (ValidaCpf(fields[2], fields[0], 1054, d.u("QwAwADIAYQAtAEMAUABGAA=="), out text))
            {
                errors.Add(text);
            }
        }
        /// <summary>
        /// Checks a C05 line: 14 tokens, identifier in token 1, tokens 2 to 12 validated, token 13
        /// not examined. ValidateRecordE05 applies the same sequence of helpers and bounds with its
        /// own codes and labels.
        /// </summary>
        internal static void ValidateRecordC05(string line, string[] fields, ref ArrayList errors)
        {
            string text = "";
            fields = line.Split(new char[]
            {
                '|'
            });
            // Fourteen tokens means thirteen pipes. The early return guards the reads up to
            // fields[12].
            if (fields.Length != 14)
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAwADkANAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAAQwAwADUAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADEAMQAgAFsA") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            // The mismatch is reported and validation continues with the fields below.
            if (fields[1].Trim() != d.u("QwAwADUA"))
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAwADkANQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAEMAMAA1ACAAWwA=") + fields[1] + d.u("XQA="));
            }
            // Text tokens 2, 3, 5 and 7 require length 1 to 60, while tokens 4 and 11 allow 0 to
            // 60.
            if (ValidaTamanhoTexto(fields[2], fields[0], 1096, 1, 60, d.u("QwAwADUALQB4AEwAZwByAA=="), out text))
            {
                errors.Add(text);
            }
            if (ValidaTamanhoTexto(fields[3], fields[0], 1097, 1, 60, d.u("QwAwADUALQBuAHIAbwA="), out text))
            {
                errors.Add(text);
            }
            if (ValidaTamanhoTexto(fields[4], fields[0], 1098, 0, 60, d.u("QwAwADUALQB4AEMAcABsAA=="), out text))
            {
                errors.Add(text);
            }
            if (ValidaTamanhoTexto(fields[5], fields[0], 1099, 1, 60, d.u("QwAwADUALQB4AEIAYQBpAHIAcgBvAA=="), out text))
            {
                errors.Add(text);
            }
            // Token 6 goes to the municipality-code helper.
            if (ValidaCodigoMunicipio(fields[6], fields[0], 1100, d.u("QwAwADUALQBjAE0AdQBuAA=="), out text))
            {
                errors.Add(text);
            }
            if (ValidaTamanhoTexto(fields[7], fields[0], 1104, 1, 60, d.u("QwAwADUALQB4AE0AdQBuAA=="), out text))
            {
                errors.Add(text);
            }
            // Token 8 goes to the UF abbreviation helper, which takes no bounds.
            if (ValidaSiglaUF(fields[8], fields[0], 1105, d.u("QwAwADUALQBVAEYA"), out text))
            {
                errors.Add(text);
            }
            // Optional fixed-length check with length 8.
            if (ValidaTamanhoFixoOpcional(fields[9], fields[0], 1106, 8, d.u("QwAwADUALQBDAEUAUAA="), out text))
            {
                errors.Add(text);
            }
            // Token 10 goes to the country-code helper.
            if (ValidaCodigoPais(fields[10], fields[0], 1108, d.u("QwAwADUALQBjAFAAYQBpAHMA"), out text))
            {
                errors.Add(text);
            }
            if (ValidaTamanhoTexto(fields[11], fields[0], 1111, 0, 60, d.u("QwAwADUALQB4AFAAYQBpAHMA"), out text))
            {
                errors.Add(text);
            }
            // Token 12 uses the optional numeric helper with long bounds 1 and 10.
            if (ValidaTamanhoNumericoOpcional(fields[12], fields[0], 1112, 1L, 10L, d.u("QwAwADUALQBmAG8AbgBlAA=="), out text))
            {
                errors.Add(text);
            }
        }
        /// <summary>
        /// Checks an E line: 6 tokens, identifier in token 1, tokens 2 to 4 validated, token 5 not
        /// examined. Its numeric checks match tokens 5 and 6 of the C record: 2 to 14, then 1 to
        /// 15.
        /// </summary>
        internal static void ValidateRecordE(string line, string[] fields, ref ArrayList errors)
        {
            string text = "";
            fields = line.Split(new char[]
            {
                '|'
            });
            // Six tokens means five pipes. The early return guards the reads up to fields[4].
            if (fields.Length != 6)
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAxADEANAAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAARQAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAAMwAgAFsA") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            // The mismatch is recorded without returning.
            if (fields[1].Trim() != d.u("RQA="))
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAxADEANQAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAEUAIABbAA==") + fields[1] + d.u("XQA="));
            }
            // Length bounds 1 to 60.
            if (ValidaTamanhoTexto(fields[2], fields[0], 1116, 1, 60, d.u(""), out text))
            {
                errors.Add(text);
            }
            // No-trim numeric length bounds 2 to 14.
            if (ValidaTamanhoNumericoSemTrim(fields[3], fields[0], 1117, 2, 14, d.u("RQAtAEkARQA="), out text))
            {
                errors.Add(text);
            }
            // No-trim numeric length bounds 1 to 15.
            if (ValidaTamanhoNumericoSemTrim(fields[4], fields[0], 1119, 1, 15, d.u("RQAtAEkAUwBVAEYA"), out text))
            {
                errors.Add(text);
            }
        }
        /// <summary>
        /// Same shape as ValidateRecordC02: 4 tokens, with a CNPJ check on token 2 and token 3 not
        /// examined.
        /// </summary>
        internal static void ValidateRecordE02(string line, string[] fields, ref ArrayList errors)
        {
            string text = "";
            fields = line.Split(new char[]
            {
                '|'
            });
            // Early return keeps fields[2] from being read on a short line.
            if (fields.Length != 4)
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAxADIAMQAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAARQAwADIAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADEAIABbAA==") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (fields[1].Trim() != d.u("RQAwADIA"))
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAxADIAMgAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAEUAMAAyACAAWwA=") + fields[1] + d.u("XQA="));
            }
            // The CNPJ helper takes no bounds, only a code and a label.
            if (ValidaCnpj(fields[2], fields[0], 1123, d.u("RQAwADIALQBDAE4AUABKAA=="), out text))
            {
                errors.Add(text);
            }
        }
        /// <summary>
        /// Same shape as ValidateRecordC02a: 4 tokens, with a CPF check on token 2 and token 3 not
        /// examined.
        /// </summary>
        internal static void ValidateRecordE03(string line, string[] fields, ref ArrayList errors)
        {
            string text = "";
            fields = line.Split(new char[]
            {
                '|'
            });
            // Early return keeps fields[2] from being read on a short line.
            if (fields.Length != 4)
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAxADIANgAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAARQAwADMAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADEAIABbAA==") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            if (fields[1].Trim() != d.u("RQAwADMA"))
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAxADIANwAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAEUAMAAzACAAWwA=") + fields[1] + d.u("XQA="));
            }
            // Token 2 is checked as a CPF.
            if (ValidaCpf(fields[2], fields[0], 1128, d.u("RQAwADMALQBDAFAARgA="), out text))
            {
                errors.Add(text);
            }
        }
        /// <summary>
        /// Checks an E05 line, with the same 14-token layout and the same helper and bound sequence
        /// as ValidateRecordC05, under different codes and labels. Token 13 is not examined.
        /// </summary>
        internal static void ValidateRecordE05(string line, string[] fields, ref ArrayList errors)
        {
            string text = "";
            fields = line.Split(new char[]
            {
                '|'
            });
            // The early return guards the reads up to fields[12] when the line has fewer than
            // thirteen pipes.
            if (fields.Length != 14)
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAxADMAMQAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAARQAwADUAIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADEAMQAgAFsA") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            // The mismatch is reported and the field checks still run.
            if (fields[1].Trim() != d.u("RQAwADUA"))
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAxADMAMgAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAEUAMAA1ACAAWwA=") + fields[1] + d.u("XQA="));
            }
            // Text tokens 2, 3, 5 and 7 require length 1 to 60, while tokens 4 and 11 allow 0 to
            // 60.
            if (ValidaTamanhoTexto(fields[2], fields[0], 1133, 1, 60, d.u("RQAwADUALQB4AEwAZwByAA=="), out text))
            {
                errors.Add(text);
            }
            if (ValidaTamanhoTexto(fields[3], fields[0], 1134, 1, 60, d.u("RQAwADUALQBuAHIAbwA="), out text))
            {
                errors.Add(text);
            }
            if (ValidaTamanhoTexto(fields[4], fields[0], 1135, 0, 60, d.u("RQAwADUALQB4AEMAcABsAA=="), out text))
            {
                errors.Add(text);
            }
            if (ValidaTamanhoTexto(fields[5], fields[0], 1136, 1, 60, d.u("RQAwADUALQB4AEIAYQBpAHIAcgBvAA=="), out text))
            {
                errors.Add(text);
            }
            // Token 6 goes to the municipality-code helper.
            if (ValidaCodigoMunicipio(fields[6], fields[0], 1137, d.u("RQAwADUALQBjAE0AdQBuAA=="), out text))
            {
                errors.Add(text);
            }
            if (ValidaTamanhoTexto(fields[7], fields[0], 1141, 1, 60, d.u("RQAwADUALQB4AE0AdQBuAA=="), out text))
            {
                errors.Add(text);
            }
            // Token 8 goes to the UF abbreviation helper.
            if (ValidaSiglaUF(fields[8], fields[0], 1142, d.u("RQAwADUALQBVAEYA"), out text))
            {
                errors.Add(text);
            }
            // Optional fixed-length check with length 8.
            if (ValidaTamanhoFixoOpcional(fields[9], fields[0], 1143, 8, d.u("RQAwADUALQBDAEUAUAA="), out text))
            {
                errors.Add(text);
            }
            // Token 10 goes to the country-code helper.
            if (ValidaCodigoPais(fields[10], fields[0], 1145, d.u("RQAwADUALQBjAFAAYQBpAHMA"), out text))
            {
                errors.Add(text);
            }
            if (ValidaTamanhoTexto(fields[11], fields[0], 1148, 0, 60, d.u("RQAwADUALQB4AFAAYQBpAHMA"), out text))
            {
                errors.Add(text);
            }
            // Optional numeric bounds 1 to 10 for token 12.
            if (ValidaTamanhoNumericoOpcional(fields[12], fields[0], 1150, 1L, 10L, d.u("RQAwADUALQBmAG8AbgBlAA=="), out text))
            {
                errors.Add(text);
            }
        }
        /// <summary>
        /// Checks an F line: 11 tokens, identifier in token 1, tokens 2 to 9 validated, token 10
        /// not examined. ValidateRecordG uses the identical layout with different codes and labels.
        /// </summary>
        internal static void ValidateRecordF(string line, string[] fields, ref ArrayList errors)
        {
            string text = "";
            fields = line.Split(new char[]
            {
                '|'
            });
            // Eleven tokens means ten pipes. The early return guards the reads up to fields[9].
            if (fields.Length != 11)
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAxADUAMQAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAARgAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAAOAAgAFsA") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            // The mismatch is recorded and validation continues.
            if (fields[1].Trim() != d.u("RgA="))
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAxADUAMgAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAEYAIABbAA==") + fields[1] + d.u("XQA="));
            }
            // Token 2 goes to the CNPJ helper.
            if (ValidaCnpj(fields[2], fields[0], 1153, d.u(""), out text))
            {
                errors.Add(text);
            }
            // Text tokens 3, 4, 6 and 8 require length 1 to 60, while token 5 allows 0 to 60.
            if (ValidaTamanhoTexto(fields[3], fields[0], 1156, 1, 60, d.u(""), out text))
            {
                errors.Add(text);
            }
            if (ValidaTamanhoTexto(fields[4], fields[0], 1157, 1, 60, d.u("RgAtAG4AcgBvAA=="), out text))
            {
                errors.Add(text);
            }
            if (ValidaTamanhoTexto(fields[5], fields[0], 1158, 0, 60, d.u(""), out text))
            {
                errors.Add(text);
            }
            if (ValidaTamanhoTexto(fields[6], fields[0], 1159, 1, 60, d.u(""), out text))
            {
                errors.Add(text);
            }
            // Token 7 goes to the municipality-code helper.
            if (ValidaCodigoMunicipio(fields[7], fields[0], 1160, d.u("RgAtAGMATQB1AG4A"), out text))
            {
                errors.Add(text);
            }
            if (ValidaTamanhoTexto(fields[8], fields[0], 1164, 1, 60, d.u(""), out text))
            {
                errors.Add(text);
            }
            // Token 9 goes to the UF abbreviation helper.
            if (ValidaSiglaUF(fields[9], fields[0], 1165, d.u("RgAtAFUARgA="), out text))
            {
                errors.Add(text);
            }
        }
        /// <summary>
        /// Checks a G line, with the same 11-token layout and helper order as ValidateRecordF.
        /// Token 10 is not examined.
        /// </summary>
        internal static void ValidateRecordG(string line, string[] fields, ref ArrayList errors)
        {
            string text = "";
            fields = line.Split(new char[]
            {
                '|'
            });
            // The early return guards the reads up to fields[9] when the line has fewer than ten
            // pipes.
            if (fields.Length != 11)
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAxADYANgAtAEEAIABxAHUAYQBuAHQAaQBkAGEAZABlACAAZABlACAAZQBsAGUAbQBlAG4AdABvAHMAIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIAB0AGkAcABvACAARwAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAAOAAgAFsA") + line.Remove(0, 6) + d.u("XQA="));
                return;
            }
            // The mismatch is reported without returning.
            if (fields[1].Trim() != d.u("RwA="))
            {
                errors.Add(d.u("") + fields[0] + d.u("IABFAHIAcgBvADoAMQAxADYANwAtAEEAIABpAG4AZABlAG4AdABpAGYAaQBjAGEA5wDjAG8AIABkAG8AIAByAGUAZwBpAHMAdAByAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgAEcAIABbAA==") + fields[1] + d.u("XQA="));
            }
            // Token 2 goes to the CNPJ helper.
            if (ValidaCnpj(fields[2], fields[0], 1168, d.u(""), out text))
            {
                errors.Add(text);
            }
            // Text tokens 3, 4, 6 and 8 require length 1 to 60, while token 5 allows 0 to 60.
            if (ValidaTamanhoTexto(fields[3], fields[0], 1171, 1, 60, d.u(""), out text))
            {
                errors.Add(text);
            }
            if (ValidaTamanhoTexto(fields[4], fields[0], 1172, 1, 60, d.u("RwAtAG4AcgBvAA=="), out text))
            {
                errors.Add(text);
            }
            if (ValidaTamanhoTexto(fields[5], fields[0], 1173, 0, 60, d.u(""), out text))
            {
                errors.Add(text);
            }
            if (ValidaTamanhoTexto(fields[6], fields[0], 1174, 1, 60, d.u(""), out text))
            {
                errors.Add(text);
            }
            // Token 7 goes to the municipality-code helper.
            if (ValidaCodigoMunicipio(fields[7], fields[0], 1176, d.u("RwAtAGMATQB1AG4A"), out text))
            {
                errors.Add(text);
            }
            if (ValidaTamanhoTexto(fields[8], fields[0], 1179, 1, 60, d.u(""), out text))
            {
                errors.Add(text);
            }
            // Token 9 goes to the UF abbreviation helper. It is the last check, and the list is
            // left holding every message gathered for this line.
            if (ValidaSiglaUF(fields[9], fields[0], 1180, d.u("RwAtAFUARgA="), out text))
            {
                errors.Add(text);
            }
        }
    }
}
