/*
 * Validates text fields taken from input lines, one rule per method, each returning true when the
 * value fails and false when it passes. On a failure, the out mensagem carries a formatted
 * message; on a pass it is left empty, except in ValidaData. The methods are static and share no
 * state. Callers pass a line identifier (linha), a base error code and the field name (campo), and
 * each kind of failure is reported as codigoErro, codigoErro + 1 or codigoErro + 2, so one base
 * code covers up to three codes. Numeric checks run long.Parse first and map any exception to
 * codigoErro, then apply their length, range, list or check-digit rule; the Opcional variants let
 * a blank value pass before any other check.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace NFe_Util_PL005a
{
    public partial class Util : NFe_Util_Interface
    {



        /// <summary>
        /// Checks that a whole number lies in the inclusive range [minimo, maximo] and is written
        /// without extra leading characters; a blank value passes. Text that long.Parse rejects,
        /// including values too large for a long, gives codigoErro; the leading-form rule gives
        /// codigoErro + 1; a value outside the range gives codigoErro + 2. Example with minimo 1
        /// and maximo 99: "150" parses to 150, which is above 99, so the method returns true with
        /// codigoErro + 2.
        /// </summary>
        internal static bool ValidaFaixaValor(string valor, string linha, int codigoErro, long minimo, long maximo, string campo, out string mensagem)
        {
            long numero = 0;
            mensagem = "";
            // A value of only spaces counts as absent and passes; a null valor throws
            // NullReferenceException here, outside the try, so it is not turned into a message.
            if (valor.Trim().Length == 0)
                return false;
            try
            {

                // verifica a faixa de valores
                numero = long.Parse(valor);
                // ' o valor '0' e permitido
                if ((valor.StartsWith(d.u("MAA=")) && numero != 0L) || (numero == 0 && valor.Trim().Length > 1))
                {
                    {
                        // Reached when the untrimmed text starts with the d.u prefix while its
                        // value is not zero, or when the value is zero but written with more than
                        // one character after trimming: "00" parses to 0 with trimmed length 2 and
                        // fails here with codigoErro + 1.
                        var withBlock = new object[4];
                        withBlock[0] = linha;
                        withBlock[1] = codigoErro + 1;
                        withBlock[2] = campo;
                        withBlock[3] = valor;
                        mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIABwAGUAcgBtAGkAdABlACAAegBlAHIAbwAgAG4AbwAgAGkAbgDtAGMAaQBvAA=="), withBlock);
                    }
                    return true;
                }

                // Both bounds are inclusive, so with minimo 1 and maximo 99 the values 1 and 99
                // pass and 0 and 100 fail.
                if (numero < minimo || numero > maximo)
                {
                    {
                        // Six arguments, with the bounds at indexes 3 and 4 and the raw value at
                        // 5, so this template's placeholder order differs from the leading-form
                        // branch above.
                        var withBlock1 = new object[6];
                        withBlock1[0] = linha;
                        withBlock1[1] = codigoErro + 2;
                        withBlock1[2] = campo;
                        withBlock1[3] = minimo;
                        withBlock1[4] = maximo;
                        withBlock1[5] = valor;
                        mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADUAfQBdACAAbgDjAG8AIABwAGUAcgB0AGUAbgBjAGUAIABhAG8AIABpAG4AdABlAHIAdgBhAGwAbwAgACgAewAzAH0ALQB7ADQAfQApAA=="), withBlock1);
                    }
                    return true;
                }

                return false;
            }

            catch
            {
                {
                    // Any parse exception ends here and is reported with the base codigoErro and
                    // the untouched valor.
                    var withBlock2 = new object[4];
                    withBlock2[0] = linha;
                    withBlock2[1] = codigoErro;
                    withBlock2[2] = campo;
                    withBlock2[3] = valor;
                    mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAbgD6AG0AZQByAG8A"), withBlock2);
                }
                return true;
            }
        }

        /// <summary>
        /// Checks that a numeric value's trimmed character count lies within [minimo, maximo]; the
        /// size of the number itself is not bounded. A blank value passes. A parse failure gives
        /// codigoErro and a bad length gives codigoErro + 2. Example with minimo 1 and maximo 4:
        /// "12345" parses, but its length of 5 exceeds 4, so it fails and 5 is reported as the
        /// actual size.
        /// </summary>
        internal static bool ValidaTamanhoNumericoOpcional(string valor, string linha, int codigoErro, long minimo, long maximo, string campo, out string mensagem)
        {
            mensagem = "";
            if (valor.Trim().Length == 0)
                return false;

            try
            {
                // The parsed value is discarded: the call only proves the text is a long. Text of
                // more than 19 digits overflows and is reported as not a number even if its length
                // is inside the range.
                long.Parse(valor);
                // Length counts characters after Trim, so a sign counts: "-12" has length 3.
                if (valor.Trim().Length < minimo | valor.Trim().Length > maximo)
                {
                    {
                        var withBlock = new object[7];
                        withBlock[0] = linha;
                        withBlock[1] = codigoErro + 2;
                        withBlock[2] = campo;
                        withBlock[3] = minimo;
                        withBlock[4] = maximo;
                        withBlock[5] = valor;
                        // Index 6 carries the measured trimmed length, shown next to the allowed
                        // range at indexes 3 and 4.
                        withBlock[6] = valor.Trim().Length;
                        mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADUAfQBdACAAYwBvAG0AIAB0AGEAbQBhAG4AaABvACAAKAB7ADYAfQApACAAZgBvAHIAYQAgAGQAbwAgAGkAbgB0AGUAcgB2AGEAbABvACAAcABlAHIAbQBpAHQAaQBkAG8AIAAoAHsAMwB9AC0AewA0AH0AKQA="), withBlock);
                    }
                    return true;
                }

                return false;
            }
            catch
            {
                {
                    var withBlock1 = new object[4];
                    withBlock1[0] = linha;
                    withBlock1[1] = codigoErro;
                    withBlock1[2] = campo;
                    withBlock1[3] = valor;
                    mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAbgD6AG0AZQByAG8A"), withBlock1);
                }
                return true;
            }
        }

        /// <summary>
        /// Same rule as ValidaTamanhoNumericoOpcional but with int bounds, and a blank value is not
        /// allowed. An empty or all-space value reaches long.Parse, throws FormatException and
        /// fails with codigoErro.
        /// </summary>
        internal static bool ValidaTamanhoNumerico(string valor, string linha, int codigoErro, int minimo, int maximo, string campo, out string mensagem)
        {
            mensagem = "";
            try
            {
                // long.Parse accepts spaces around the digits, and the trimmed length below then
                // ignores them.
                long.Parse(valor);
                // Example with minimo 8 and maximo 8: " 1234567 " parses, has a trimmed length of
                // 7 and fails with codigoErro + 2.
                if (valor.Trim().Length < minimo | valor.Trim().Length > maximo)
                {
                    {
                        var withBlock = new object[7];
                        withBlock[0] = linha;
                        withBlock[1] = codigoErro + 2;
                        withBlock[2] = campo;
                        withBlock[3] = minimo;
                        withBlock[4] = maximo;
                        withBlock[5] = valor;
                        withBlock[6] = valor.Trim().Length;
                        mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADUAfQBdACAAYwBvAG0AIAB0AGEAbQBhAG4AaABvACAAKAB7ADYAfQApACAAZgBvAHIAYQAgAGQAbwAgAGkAbgB0AGUAcgB2AGEAbABvACAAcABlAHIAbQBpAHQAaQBkAG8AIAAoAHsAMwB9AC0AewA0AH0AKQA="), withBlock);
                    }
                    return true;
                }

                return false;
            }
            catch
            {
                {
                    // Every parse failure, blank input included, reports the base code.
                    var withBlock1 = new object[4];
                    withBlock1[0] = linha;
                    withBlock1[1] = codigoErro;
                    withBlock1[2] = campo;
                    withBlock1[3] = valor;
                    mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAbgD6AG0AZQByAG8A"), withBlock1);
                }
                return true;
            }
        }

        /// <summary>
        /// Checks a numeric code by length alone: after trimming it must have 8, 12, 13 or 14
        /// characters, and no check digit is tested. A blank value passes. A parse failure gives
        /// codigoErro and any other length gives codigoErro + 1; this method never produces
        /// codigoErro + 2.
        /// </summary>
        internal static bool ValidaGtin(string valor, string linha, int codigoErro, string campo, out string mensagem)
        {
            mensagem = "";
            if (valor.Trim().Length == 0)
                return false;

            try
            {
                // The allowed lengths of 8 to 14 digits all fit in a long, so only text that is
                // not numeric, or is longer than 19 digits, fails here.
                long.Parse(valor);

                // Example: "1234567" has 7 characters, matches none of the allowed lengths, and
                // fails with codigoErro + 1 and 7 at index 4.
                if (valor.Trim().Length != 0 & valor.Trim().Length != 8 & valor.Trim().Length != 12 & valor.Trim().Length != 13 & valor.Trim().Length != 14)
                {
                    {
                        var withBlock = new object[5];
                        withBlock[0] = linha;
                        withBlock[1] = codigoErro + 1;
                        withBlock[2] = campo;
                        withBlock[3] = valor;
                        withBlock[4] = valor.Trim().Length;
                        mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAYwBvAG0AIAB0AGEAbQBhAG4AaABvACAAKAB7ADQAfQApACAAaQBuAHYA4QBsAGkAZABvACAAcABhAHIAYQAgAG8AIABHAFQASQBOACAAKAAwACwAOAAsADEAMgAsADEAMwAsACAAbwB1ACAAMQA0ACkAKQA="), withBlock);
                    }
                    return true;
                }

                return false;
            }


            catch
            {
                {
                    // Parse failure reports the base code with the value as given.
                    var withBlock1 = new object[4];
                    withBlock1[0] = linha;
                    withBlock1[1] = codigoErro;
                    withBlock1[2] = campo;
                    withBlock1[3] = valor;
                    mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAbgD6AG0AZQByAG8A"), withBlock1);
                }
                return true;
            }
        }


        /// <summary>
        /// Verifica campo entre valores indicados
        /// </summary>
        internal static bool ValidaTamanhoNumericoSemTrim(string valor, string linha, int codigoErro, int minimo, int maximo, string campo, out string mensagem)
        {
            // Unlike the trimmed variants, the length is measured on valor as given, and a bad
            // length gives codigoErro + 1 rather than + 2. long.Parse still accepts surrounding
            // spaces, so " 123" parses and counts as 4 characters.
            mensagem = "";
            try
            {
                long.Parse(valor);
                // With minimo 1 and maximo 3, "007" has length 3 and passes, because leading zeros
                // count toward the length.
                if (valor.Length < minimo | valor.Length > maximo)
                {
                    {
                        var withBlock = new object[7];
                        withBlock[0] = linha;
                        withBlock[1] = codigoErro + 1;
                        withBlock[2] = campo;
                        withBlock[3] = minimo;
                        withBlock[4] = maximo;
                        withBlock[5] = valor;
                        // Index 6 is the untrimmed length, the same measure the test above used.
                        withBlock[6] = valor.Length;
                        mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADUAfQBdACAAdABhAG0AYQBuAGgAbwAgAGQAbwAgAGMAYQBtAHAAbwAgACgAewA2AH0AKQAgAGYAbwByAGEAIABkAG8AIABpAG4AdABlAHIAdgBhAGwAbwAgAHAAZQByAG0AaQB0AGkAZABvACAAKAB7ADMAfQAtAHsANAB9ACkA"), withBlock);
                    }
                    return true;
                }

                return false;
            }
            catch
            {
                {
                    // Blank is not special here: an empty string fails to parse and reports
                    // codigoErro.
                    var withBlock1 = new object[4];
                    withBlock1[0] = linha;
                    withBlock1[1] = codigoErro;
                    withBlock1[2] = campo;
                    withBlock1[3] = valor;
                    mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAbgD6AG0AZQByAG8A"), withBlock1);
                }
                return true;
            }
        }

        /// <summary>
        /// Optional form of ValidaTamanhoNumericoSemTrim. A blank value passes, and so does a value
        /// that, after trimming, equals the fixed d.u string below. Otherwise a parse failure gives
        /// codigoErro and an untrimmed length outside [minimo, maximo] gives codigoErro + 1.
        /// </summary>
        internal static bool ValidaTamanhoNumericoOpcionalSemTrim(string valor, string linha, int codigoErro, int minimo, int maximo, string campo, out string mensagem)
        {
            mensagem = "";
            if (valor.Trim().Length == 0)
                return false;

            // The comparison is exact and case-sensitive on the trimmed text, and a match returns
            // before long.Parse is reached.
            if (valor.Trim() == d.u("SQBTAEUATgBUAE8A"))
                return false;

            try
            {
                long.Parse(valor);
                // Length is taken before trimming, so surrounding spaces count toward it.
                if (valor.Length < minimo | valor.Length > maximo)
                {
                    {
                        var withBlock = new object[7];
                        withBlock[0] = linha;
                        withBlock[1] = codigoErro + 1;
                        withBlock[2] = campo;
                        withBlock[3] = minimo;
                        withBlock[4] = maximo;
                        withBlock[5] = valor;
                        withBlock[6] = valor.Length;
                        mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADUAfQBdACAAdABhAG0AYQBuAGgAbwAgAGQAbwAgAGMAYQBtAHAAbwAgACgAewA2AH0AKQAgAGYAbwByAGEAIABkAG8AIABpAG4AdABlAHIAdgBhAGwAbwAgAHAAZQByAG0AaQB0AGkAZABvACAAKAB7ADMAfQAtAHsANAB9ACkA"), withBlock);
                    }
                    return true;
                }

                return false;
            }
            catch
            {
                {
                    // Parse failure reports the base code.
                    var withBlock1 = new object[4];
                    withBlock1[0] = linha;
                    withBlock1[1] = codigoErro;
                    withBlock1[2] = campo;
                    withBlock1[3] = valor;
                    mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAbgD6AG0AZQByAG8A"), withBlock1);
                }
                return true;
            }
        }

        /// <summary>
        /// Requires a number whose trimmed text has exactly tamanho characters. A blank value is
        /// not allowed: it fails to parse and gives codigoErro. A parsed value of another length
        /// gives codigoErro + 1. Example with tamanho 7: "123456" parses, has length 6 and fails,
        /// with 6 and 7 reported at indexes 4 and 5. ValidaCodigoMunicipio builds on this method.
        /// </summary>
        internal static bool ValidaTamanhoFixo(string valor, string linha, int codigoErro, int tamanho, string campo, out string mensagem)
        {
            mensagem = "";
            try
            {
                // Leading zeros survive because the text length is compared, not the parsed value:
                // "0012" counts as 4 characters.
                long.Parse(valor);
                if (valor.Trim().Length != tamanho)
                {
                    {
                        var withBlock = new object[6];
                        withBlock[0] = linha;
                        withBlock[1] = codigoErro + 1;
                        withBlock[2] = campo;
                        withBlock[3] = valor;
                        withBlock[4] = valor.Trim().Length;
                        withBlock[5] = tamanho;
                        mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAdABhAG0AYQBuAGgAbwAgAFsAewA0AH0AXQAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABvACAAZQBzAHQAYQBiAGUAbABlAGMAaQBkAG8AIAAoAHsANQB9ACkA"), withBlock);
                    }
                    return true;
                }

                return false;
            }
            catch
            {
                {
                    // Parse failure, blank included, gives the base code.
                    var withBlock1 = new object[4];
                    withBlock1[0] = linha;
                    withBlock1[1] = codigoErro;
                    withBlock1[2] = campo;
                    withBlock1[3] = valor;
                    mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+AFsAewAzAH0AXQAgAG4A4wBvACAA6QAgAG4A+gBtAGUAcgBvAA=="), withBlock1);
                }
                return true;
            }
        }

        /// <summary>
        /// Same as ValidaTamanhoFixo, except that a blank or all-space value passes before parsing;
        /// ValidaCodigoPais calls it with tamanho 4.
        /// </summary>
        internal static bool ValidaTamanhoFixoOpcional(string valor, string linha, int codigoErro, int tamanho, string campo, out string mensagem)
        {
            mensagem = "";
            if (valor.Trim().Length == 0)
                return false;
            try
            {
                long.Parse(valor);
                if (valor.Trim().Length != tamanho)
                {
                    {
                        var withBlock = new object[6];
                        withBlock[0] = linha;
                        withBlock[1] = codigoErro + 1;
                        withBlock[2] = campo;
                        withBlock[3] = valor;
                        withBlock[4] = valor.Trim().Length;
                        withBlock[5] = tamanho;
                        mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAdABhAG0AYQBuAGgAbwAgAFsAewA0AH0AXQAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABvACAAZQBzAHQAYQBiAGUAbABlAGMAaQBkAG8AIAAoAHsANQB9ACkA"), withBlock);
                    }
                    return true;
                }

                return false;
            }
            catch
            {
                {
                    var withBlock1 = new object[4];
                    withBlock1[0] = linha;
                    withBlock1[1] = codigoErro;
                    withBlock1[2] = campo;
                    withBlock1[3] = valor;
                    mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+AFsAewAzAH0AXQAgAG4A4wBvACAA6QAgAG4A+gBtAGUAcgBvAA=="), withBlock1);
                }
                return true;
            }
        }

        /// <summary>
        /// Checks only the trimmed character count of free text against the inclusive range, with
        /// no rule on content; the single failure code is codigoErro + 2. A blank value is measured
        /// like any other, so with minimo 1 an empty string has length 0 and fails. Example with
        /// minimo 2 and maximo 60: "A" has length 1 and fails.
        /// </summary>
        internal static bool ValidaTamanhoTexto(string valor, string linha, int codigoErro, int minimo, int maximo, string campo, out string mensagem)
        {
            mensagem = "";
            // Nothing catches here, so a null valor throws NullReferenceException to the caller.
            if (valor.Trim().Length < minimo | valor.Trim().Length > maximo)
            {
                {
                    var withBlock = new object[7];
                    withBlock[0] = linha;
                    withBlock[1] = codigoErro + 2;
                    withBlock[2] = campo;
                    withBlock[3] = minimo;
                    withBlock[4] = maximo;
                    withBlock[5] = valor;
                    withBlock[6] = valor.Trim().Length;
                    mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADUAfQBdACAAYwBvAG0AIAB0AGEAbQBhAG4AaABvACAAKAB7ADYAfQApACAAZgBvAHIAYQAgAGQAbwAgAGkAbgB0AGUAcgB2AGEAbABvACAAcABlAHIAbQBpAHQAaQBkAG8AIAAoAHsAMwB9AC0AewA0AH0AKQA="), withBlock);
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Verifica campo entre valores indicados
        /// </summary>
        internal static bool ValidaTamanhoTextoOpcional(string valor, string linha, int codigoErro, int minimo, int maximo, string campo, out string mensagem)
        {
            // A blank value passes even when minimo is above zero; a value that is not blank
            // follows ValidaTamanhoTexto's rule, failing with codigoErro + 2.
            mensagem = "";
            if (valor.Trim().Length == 0)
                return false;

            // Example with minimo 2 and maximo 10: "  x  " trims to length 1 and fails, while "
            // " already passed above.
            if (valor.Trim().Length < minimo | valor.Trim().Length > maximo)
            {
                {
                    var withBlock = new object[7];
                    withBlock[0] = linha;
                    withBlock[1] = codigoErro + 2;
                    withBlock[2] = campo;
                    withBlock[3] = minimo;
                    withBlock[4] = maximo;
                    withBlock[5] = valor;
                    withBlock[6] = valor.Trim().Length;
                    mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADUAfQBdACAAYwBvAG0AIAB0AGEAbQBhAG4AaABvACAAKAB7ADYAfQApACAAZgBvAHIAYQAgAGQAbwAgAGkAbgB0AGUAcgB2AGEAbABvACAAcABlAHIAbQBpAHQAaQBkAG8AIAAoAHsAMwB9AC0AewA0AH0AKQA="), withBlock);
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks a date against one fixed exact pattern using the invariant culture, with
        /// codigoErro as the only failure code. The message is built before the test, so mensagem
        /// is filled even when the date passes; callers must decide by the return value alone.
        /// </summary>
        internal static bool ValidaData(string valor, string linha, int codigoErro, string campo, out string mensagem)
        {
            mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAZABhAHQAYQAgAHYA4QBsAGkAZABhAA=="), linha, codigoErro, campo, valor);
            DateTime data;
            // With DateTimeStyles.None, no surrounding whitespace is allowed. TryParseExact
            // returns false rather than throwing on null or unparseable input, and the negation
            // turns that result into a failure.
            return !DateTime.TryParseExact(valor, d.u("eQB5AHkAeQAtAE0ATQAtAGQAZAA="), CultureInfo.InvariantCulture, DateTimeStyles.None, out data);
        }

        /// <summary>
        /// Passes only when the trimmed valor equals esperado exactly, including case. esperado
        /// itself is not trimmed, so it must be given without surrounding spaces to be matchable. A
        /// failure gives codigoErro, with esperado at index 4 of the message arguments.
        /// </summary>
        internal static bool ValidaValorEsperado(string valor, string linha, int codigoErro, string campo, string esperado, out string mensagem)
        {
            mensagem = "";
            if (valor.Trim() != esperado)
            {
                mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAdgBhAGwAbwByACAAZQBzAHAAZQByAGEAZABvACAAKAB7ADQAfQApAA=="), new object[] { linha, codigoErro, campo, valor, esperado });
                return true;
            }

            return false;
        }

        /// <summary>
        /// Passes when the trimmed valor occurs anywhere inside the lista string, because IndexOf
        /// searches for a substring rather than for a whole entry; with lista "10 20", "0" is
        /// found. A blank valor is found at position 0 and passes. A failure gives codigoErro, with
        /// lista in the message.
        /// </summary>
        internal static bool ValidaValorLista(string valor, string linha, int codigoErro, string campo, string lista, out string mensagem)
        {
            mensagem = "";
            if (lista.IndexOf(valor.Trim()) == -1)
            {
                mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAdQBtACAAdgBhAGwAbwByACAAdQBtACAAdgBhAGwAbwByACAAZQBzAHAAZQByAGEAZABvACAAZABhACAAbABpAHMAdABhACAAKAB7ADQAfQApAA=="), linha, codigoErro, campo, valor, lista);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Tests the trimmed valor against a fixed list string using the same substring search as
        /// ValidaValorLista, so membership means occurring anywhere in that string, and a blank
        /// value is found at 0 and passes. A failure gives codigoErro.
        /// </summary>
        internal static bool ValidaCodigoUF(string valor, string linha, int codigoErro, string campo, out string mensagem)
        {
            mensagem = "";
            if (d.u("MQAyACIAMgA3ACIAMQAzACIAMQA2ACIAMgA5ACIAMgAzACIANQAzACIAMwAyACIANQAyACIAMgAxACIAMwAxACIANQAwACIANQAxACIAMQA1ACIAMgA1ACIAMgA2ACIAMgAyACIANAAxACIAMwAzACIAMgA0ACIAMQAxACIAMQA0ACIANAAzACIANAAyACIAMgA4ACIAMwA1ACIAMQA3AA==").IndexOf(valor.Trim()) == -1)
            {
                mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAYwDzAGQAaQBnAG8AIABkAGUAIABVAEYAIAB2AOEAbABpAGQAbwA="), linha, codigoErro, campo, valor);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same substring test against a different fixed list string; a failure gives codigoErro,
        /// and a blank value is found at position 0 and passes.
        /// </summary>
        internal static bool ValidaSiglaUF(string valor, string linha, int codigoErro, string campo, out string mensagem)
        {
            mensagem = "";
            if (d.u("QQBDACIAQQBMACIAQQBNACIAQQBQACIAQgBBACIAQwBFACIARABGACIARQBTACIARwBPACIATQBBACIATQBHACIATQBTACIATQBUACIAUABBACIAUABCACIAUABFACIAUABJACIAUABSACIAUgBKACIAUgBOACIAUgBPACIAUgBSACIAUgBTACIAUwBDACIAUwBFACIAUwBQACIAVABPACIARQBYAA==").IndexOf(valor.Trim()) == -1)
            {
                mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAcwBpAGcAbABhACAAZABlACAAVQBGACAAdgDhAGwAaQBkAGEA"), linha, codigoErro, campo, valor);
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Same test as ValidaSiglaUF, with an explicit blank check before the list search.
        /// </summary>
        internal static bool ValidaSiglaUFOpcional(string valor, string linha, int codigoErro, string campo, out string mensagem)
        {
            mensagem = "";
            // Trim runs before IsNullOrEmpty, so a null valor throws NullReferenceException rather
            // than passing.
            if (string.IsNullOrEmpty(valor.Trim()))
                return false;
            if (d.u("QQBDACIAQQBMACIAQQBNACIAQQBQACIAQgBBACIAQwBFACIARABGACIARQBTACIARwBPACIATQBBACIATQBHACIATQBTACIATQBUACIAUABBACIAUABCACIAUABFACIAUABJACIAUABSACIAUgBKACIAUgBOACIAUgBPACIAUgBSACIAUgBTACIAUwBDACIAUwBFACIAUwBQACIAVABPACIARQBYAA==").IndexOf(valor.Trim()) == -1)
            {
                mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAcwBpAGcAbABhACAAZABlACAAVQBGACAAdgDhAGwAaQBkAGEA"), linha, codigoErro, campo, valor);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Checks a 44-character access key in three stages and stops at the first failure: length
        /// on the untrimmed text (codigoErro), the d.u pattern (codigoErro + 1), then the modulo 11
        /// check digit (also codigoErro + 1). Nothing is trimmed, so a key with a trailing space
        /// fails on length.
        /// </summary>
        internal static bool ValidaChaveAcesso(string valor, string linha, int codigoErro, string campo, out string mensagem)
        {
            var regex = new Regex(d.u("XgBcAGQAewA0ADQAfQAkAA=="), RegexOptions.IgnoreCase | RegexOptions.Singleline);

            mensagem = "";
            if (valor.Length != 44)
            {
                {
                    var withBlock = new object[5];
                    withBlock[0] = linha;
                    withBlock[1] = codigoErro;
                    withBlock[2] = campo;
                    withBlock[3] = valor;
                    // Index 4 reports the measured length, so a 43-character key shows 43.
                    withBlock[4] = valor.Length;
                    mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAVABhAG0AYQBuAGgAbwAgAGQAbwAgAGMAYQBtAHAAbwAgAGkAbgB2AOEAbABpAGQAbwAgACgAewA0AH0AKQA="), withBlock);
                }
                return true;
            }

            if (!regex.IsMatch(valor))
            {
                {
                    var withBlock1 = new object[4];
                    withBlock1[0] = linha;
                    withBlock1[1] = codigoErro + 1;
                    withBlock1[2] = campo;
                    withBlock1[3] = valor;
                    mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAYwBoAGEAdgBlACAAZABlACAAYQBjAGUAcwBzAG8AIAB2AOEAbABpAGQAYQA="), withBlock1);
                }
                return true;
            }

            // The last digit is the modulo 11 check digit of the 43 before it.
            if (DigitoModulo11(valor.Substring(0, 43)) != valor[43] - '0')
            {
                {
                    // valor[43] - '0' turns the last character into its digit value. A mismatch
                    // reuses codigoErro + 1, the same code as the pattern failure, so the two
                    // cases differ only in their message.
                    var withBlock2 = new object[4];
                    withBlock2[0] = linha;
                    withBlock2[1] = codigoErro + 1;
                    withBlock2[2] = campo;
                    withBlock2[3] = valor;
                    mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAARABWACAAZABhACAAYwBoAGEAdgBlACAAZABlACAAYQBjAGUAcwBzAG8AIABpAG4AdgDhAGwAaQBkAGEA"), withBlock2);
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks a 14-character value in stages, as ValidaChaveAcesso does, but with a distinct
        /// code for each stage: length on the untrimmed text gives codigoErro, a pattern mismatch
        /// gives codigoErro + 1, and a wrong check digit gives codigoErro + 2.
        /// </summary>
        internal static bool ValidaCnpj(string valor, string linha, int codigoErro, string campo, out string mensagem)
        {
            var regex = new Regex(d.u("XgBcAGQAewAxADQAfQAkAA=="), RegexOptions.IgnoreCase | RegexOptions.Singleline);

            mensagem = "";
            if (valor.Length != 14)
            {
                {
                    var withBlock = new object[5];
                    withBlock[0] = linha;
                    withBlock[1] = codigoErro;
                    withBlock[2] = campo;
                    withBlock[3] = valor;
                    withBlock[4] = valor.Length;
                    mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAVABhAG0AYQBuAGgAbwAgAGQAbwAgAGMAYQBtAHAAbwAgAGkAbgB2AOEAbABpAGQAbwAgACgAewA0AH0AKQA="), withBlock);
                }
                return true;
            }

            if (!regex.IsMatch(valor))
            {
                {
                    var withBlock1 = new object[4];
                    withBlock1[0] = linha;
                    withBlock1[1] = codigoErro + 1;
                    withBlock1[2] = campo;
                    withBlock1[3] = valor;
                    mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAdQBtACAAQwBOAFAASgAgAHYA4QBsAGkAZABvAA=="), withBlock1);
                }
                return true;
            }

            // The last two digits are the modulo 11 check digits of the 12 and 13 digits before each.
            if (DigitoModulo11(valor.Substring(0, 12)) != valor[12] - '0' || DigitoModulo11(valor.Substring(0, 13)) != valor[13] - '0')
            {
                {
                    // The || stops at the first mismatch, and both digits share codigoErro + 2.
                    // Over 12 digits, the weights run 5, 4, 3, 2, 9 down to 2 from the left, that
                    // is 2 to 9 from the right and then 2 to 5.
                    var withBlock2 = new object[4];
                    withBlock2[0] = linha;
                    withBlock2[1] = codigoErro + 2;
                    withBlock2[2] = campo;
                    withBlock2[3] = valor;
                    mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAARABWACAAZABvACAAQwBOAFAASgAgAGkAbgB2AOEAbABpAGQAbwA="), withBlock2);
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Modulo 11 check digit: weights 2 to 9 from the right, repeating; a remainder below 2 gives 0.
        /// </summary>
        private static int DigitoModulo11(string digitos)
        {
            int soma = 0;
            for (int i = 0; i < digitos.Length; i++)
                soma += (digitos[digitos.Length - 1 - i] - '0') * (2 + i % 8);
            // Example: "123" gives 3×2 + 2×3 + 1×4 = 16, and 16 % 11 = 5, so the digit is 11 − 5 =
            // 6. For "6", 6×2 = 12 leaves remainder 1, which is below 2, so the digit is 0. The
            // result is therefore always 0 to 9.
            return soma % 11 < 2 ? 0 : 11 - soma % 11;
        }

        /// <summary>
        /// A number with '.' as its separator and no sign, with at most the integer and fraction
        /// digits that the format code names in its last four characters, two digits each, as the
        /// layout's decimal types do (1302: up to 13 integer and 2 fraction digits). Blank fails.
        /// Every failure uses codigoErro alone: the callers reserve one code a field.
        /// </summary>
        internal static bool ValidaDecimal(string valor, string linha, int codigoErro, string formato, string campo, out string mensagem)
        {
            int inteiros;
            int decimais;
            mensagem = "";
            // A formato shorter than 4 characters, or whose last four are not two two-digit
            // numbers, fails every value. Example "1302": inteiros 13 and decimais 2 give
            // ^[0-9]{1,13}(\.[0-9]{1,2})?$, so "1234.5" passes while "1234.", ".5", "1,5" and "-1"
            // fail. A count of 00 would build a {1,0} quantifier, which Regex rejects by throwing
            // ArgumentException, so both counts must be at least 1.
            if (formato.Length >= 4
                && int.TryParse(formato.Substring(formato.Length - 4, 2), out inteiros)
                && int.TryParse(formato.Substring(formato.Length - 2, 2), out decimais)
                && Regex.IsMatch(valor.Trim(), "^[0-9]{1," + inteiros + "}(\\.[0-9]{1," + decimais + "})?$"))
                return false;

            // Every kind of failure, an unusable formato included, lands here and is reported as
            // codigoErro.
            mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAbgD6AG0AZQByAG8A"), linha, codigoErro, campo, valor);
            return true;
        }

        /// <summary>
        /// Same as ValidaDecimal, except that blank passes.
        /// </summary>
        internal static bool ValidaDecimalOpcional(string valor, string linha, int codigoErro, string formato, string campo, out string mensagem)
        {
            // A blank value returns before ValidaDecimal is called, leaving mensagem empty.
            mensagem = "";
            if (valor.Trim().Length == 0)
                return false;
            return ValidaDecimal(valor, linha, codigoErro, formato, campo, out mensagem);
        }

        /// <summary>
        /// Same structure as ValidaCnpj for an 11-character value: another length fails with
        /// codigoErro, a character other than a digit with codigoErro + 1.
        /// </summary>
        internal static bool ValidaCpf(string valor, string linha, int codigoErro, string campo, out string mensagem)
        {
            // Length is measured without trimming, so spaces count toward the 11 characters.
            mensagem = "";
            if (valor.Length != 11)
            {
                mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAVABhAG0AYQBuAGgAbwAgAGQAbwAgAGMAYQBtAHAAbwAgAGkAbgB2AOEAbABpAGQAbwAgACgAewA0AH0AKQA="), linha, codigoErro, campo, valor, valor.Length);
                return true;
            }

            // [0-9] admits ASCII digits only; any other character, such as a separator or a
            // Unicode digit, fails with codigoErro + 1.
            if (!Regex.IsMatch(valor, "^[0-9]{11}$"))
            {
                mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAdQBtACAAQwBOAFAASgAgAHYA4QBsAGkAZABvAA=="), linha, codigoErro + 1, campo, valor);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The municipality code of the IBGE: a number of exactly 7 characters (ValidaTamanhoFixo,
        /// codigoErro and codigoErro + 1) whose first two digits are a UF code (codigoErro + 2).
        /// Blank fails.
        /// </summary>
        internal static bool ValidaCodigoMunicipio(string valor, string linha, int codigoErro, string campo, out string mensagem)
        {
            // ValidaTamanhoFixo must pass first and leaves mensagem empty on success, so the
            // string stays empty if the UF check also passes. A blank value fails there with
            // codigoErro.
            if (ValidaTamanhoFixo(valor, linha, codigoErro, 7, campo, out mensagem))
                return true;

            // After that check the trimmed text has exactly 7 characters, so Substring(0, 2)
            // cannot go out of range. An empty string from siglaBrasil for the two-character
            // prefix, for example "41" from "4106902", is taken as an unknown UF code.
            if (siglaBrasil(valor.Trim().Substring(0, 2)) == "")
            {
                mensagem = string.Format(d.u("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAYwDzAGQAaQBnAG8AIABkAGUAIABVAEYAIAB2AOEAbABpAGQAbwA="), linha, codigoErro + 2, campo, valor);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The country code: a number of exactly 4 characters, leading zeros kept (codigoErro and
        /// codigoErro + 1, as ValidaTamanhoFixoOpcional). Blank passes.
        /// </summary>
        internal static bool ValidaCodigoPais(string valor, string linha, int codigoErro, string campo, out string mensagem)
        {
            // tamanho 4 is passed to ValidaTamanhoFixoOpcional, so "0105" passes and "105" fails
            // with codigoErro + 1.
            return ValidaTamanhoFixoOpcional(valor, linha, codigoErro, 4, campo, out mensagem);
        }
    }



}
