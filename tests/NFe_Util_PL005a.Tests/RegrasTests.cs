/*
 * Tests each field rule, directly and through its aliases, for what passes, what fails, and the
 * exact message and error code of each failure. A failing rule returns true and sets m, while a
 * passing one returns false. Most failures report the code they are given. Some report that code
 * plus one or plus two, and the tests pin down which case gets which.
 */
using Xunit;

namespace NFe_Util_PL005a.Tests
{
    // The field rules, called under the names that the record validators use. With the stand-in
    // helper a message is its hidden literal, so each expected message is built the way the rule
    // builds it, from the literal copied out of src/Util.cs.
    public class RegrasTests
    {
        private const string Linha = "000007";
        private const string Campo = "campo";
        /// <summary>
        /// Format literals for the expected messages. Which one a failure uses is shown by the M
        /// calls below. Their arguments start with line, code, field name and value, then add
        /// bounds, lengths or the expected value where the rule reports them.
        /// </summary>
        private const string NaoNumero = "TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAbgD6AG0AZQByAG8A";
        private const string NaoNumeroFixo = "TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+AFsAewAzAH0AXQAgAG4A4wBvACAA6QAgAG4A+gBtAGUAcgBvAA==";
        private const string ComZero = "TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIABwAGUAcgBtAGkAdABlACAAegBlAHIAbwAgAG4AbwAgAGkAbgDtAGMAaQBvAA==";
        private const string ForaFaixa = "TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADUAfQBdACAAbgDjAG8AIABwAGUAcgB0AGUAbgBjAGUAIABhAG8AIABpAG4AdABlAHIAdgBhAGwAbwAgACgAewAzAH0ALQB7ADQAfQApAA==";
        private const string ForaTamanho = "TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADUAfQBdACAAYwBvAG0AIAB0AGEAbQBhAG4AaABvACAAKAB7ADYAfQApACAAZgBvAHIAYQAgAGQAbwAgAGkAbgB0AGUAcgB2AGEAbABvACAAcABlAHIAbQBpAHQAaQBkAG8AIAAoAHsAMwB9AC0AewA0AH0AKQA=";
        private const string ForaTamanhoSemTrim = "TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADUAfQBdACAAdABhAG0AYQBuAGgAbwAgAGQAbwAgAGMAYQBtAHAAbwAgACgAewA2AH0AKQAgAGYAbwByAGEAIABkAG8AIABpAG4AdABlAHIAdgBhAGwAbwAgAHAAZQByAG0AaQB0AGkAZABvACAAKAB7ADMAfQAtAHsANAB9ACkA";
        private const string TamanhoFixo = "TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAdABhAG0AYQBuAGgAbwAgAFsAewA0AH0AXQAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABvACAAZQBzAHQAYQBiAGUAbABlAGMAaQBkAG8AIAAoAHsANQB9ACkA";
        private const string CodigoUF = "TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAYwDzAGQAaQBnAG8AIABkAGUAIABVAEYAIAB2AOEAbABpAGQAbwA=";
        private const string TamanhoCampo = "TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAVABhAG0AYQBuAGgAbwAgAGQAbwAgAGMAYQBtAHAAbwAgAGkAbgB2AOEAbABpAGQAbwAgACgAewA0AH0AKQA=";
        private const string NaoCnpj = "TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAdQBtACAAQwBOAFAASgAgAHYA4QBsAGkAZABvAA==";

        /// <summary>
        /// Fills the literal the same way the rules do, so each test compares the whole message,
        /// including which arguments appear and in what order.
        /// </summary>
        private static string M(string literal, params object[] args)
        {
            return string.Format(d.u(literal), args);
        }

        [Fact]
        public void FaixaValor_TellsNotANumberAZeroStartAndOutOfRangeApart()
        {
            string m;
            Assert.False(Util.ValidarNumero("2", Linha, 1311, 0L, 2L, Campo, out m));
            // A blank value passes the range rule.
            Assert.False(Util.ValidarNumero(" ", Linha, 1311, 0L, 2L, Campo, out m));
            Assert.True(Util.ValidarNumero("x", Linha, 1311, 0L, 2L, Campo, out m));
            Assert.Equal(M(NaoNumero, Linha, 1311, Campo, "x"), m);
            // "00" fails as a leading zero under code + 1, even though 0 is inside the range.
            Assert.True(Util.ValidarNumero("00", Linha, 1311, 0L, 2L, Campo, out m));
            Assert.Equal(M(ComZero, Linha, 1312, Campo, "00"), m);
            // Out of range reports code + 2 with both bounds and the value.
            Assert.True(Util.ValidarNumero("3", Linha, 1311, 0L, 2L, Campo, out m));
            Assert.Equal(M(ForaFaixa, Linha, 1313, Campo, 0L, 2L, "3"), m);
        }

        [Fact]
        public void TamanhoNumerico_BlankPassesOnlyInTheOptionalForm()
        {
            string m;
            // Blank passes the optional form. The required form below fails it as not a number,
            // even with a minimum length of 0.
            Assert.False(Util.ValidaTamanhoNumericoOpcional("", Linha, 1112, 1L, 10L, Campo, out m));
            Assert.True(Util.ValidaTamanhoNumerico("", Linha, 1575, 0, 1, Campo, out m));
            Assert.Equal(M(NaoNumero, Linha, 1575, Campo, ""), m);
            // Eleven digits against a maximum of 10 report code + 2 with the bounds, the value and
            // its length 11.
            Assert.True(Util.ValidaTamanhoNumericoOpcional("12345678901", Linha, 1112, 1L, 10L, Campo, out m));
            Assert.Equal(M(ForaTamanho, Linha, 1114, Campo, 1L, 10L, "12345678901", 11), m);
            // The required form trims before checking, so " 1 " has length 1 and passes.
            Assert.False(Util.ValidaTamanhoNumerico(" 1 ", Linha, 1575, 0, 1, Campo, out m));
        }

        [Fact]
        public void TamanhoNumericoSemTrim_CountsTheSpacesAndLetsTheHiddenWordPass()
        {
            string m;
            Assert.False(Util.ValidaTamanhoNumericoSemTrim("123", Linha, 1078, 2, 3, Campo, out m));
            // Without trimming, the leading space counts: " 123" has length 4, over the maximum of
            // 3, and fails under code + 1.
            Assert.True(Util.ValidaTamanhoNumericoSemTrim(" 123", Linha, 1078, 2, 3, Campo, out m));
            Assert.Equal(M(ForaTamanhoSemTrim, Linha, 1079, Campo, 2, 3, " 123", 4), m);
            // The value built by d.u from this literal passes the optional untrimmed rule, while
            // "12a" fails under the given code.
            Assert.False(Util.ValidaTamanhoNumericoOpcionalSemTrim(d.u("SQBTAEUATgBUAE8A"), Linha, 1076, 0, 14, Campo, out m));
            Assert.True(Util.ValidaTamanhoNumericoOpcionalSemTrim("12a", Linha, 1076, 0, 14, Campo, out m));
            Assert.Equal(M(NaoNumero, Linha, 1076, Campo, "12a"), m);
        }

        [Fact]
        public void TamanhoFixo_BlankPassesOnlyInTheOptionalForm()
        {
            string m;
            Assert.False(Util.ValidaTamanhoFixo("0801", Linha, 1062, 4, Campo, out m));
            Assert.False(Util.ValidaTamanhoFixoOpcional("", Linha, 1082, 7, Campo, out m));
            // A blank value fails the required fixed-length rule as not a number, under the given
            // code.
            Assert.True(Util.ValidaTamanhoFixo("", Linha, 1062, 4, Campo, out m));
            Assert.Equal(M(NaoNumeroFixo, Linha, 1062, Campo, ""), m);
            // A wrong length reports code + 1 with the value, its length 3 and the required 7.
            Assert.True(Util.ValidaTamanhoFixoOpcional("123", Linha, 1082, 7, Campo, out m));
            Assert.Equal(M(TamanhoFixo, Linha, 1083, Campo, "123", 3, 7), m);
        }

        [Fact]
        public void TamanhoTexto_BlankPassesOnlyInTheOptionalForm()
        {
            string m;
            // Text is trimmed before its length is checked, so " abc " fits 1 to 3.
            Assert.False(Util.ValidateText(" abc ", Linha, 1579, 1, 3, Campo, out m));
            Assert.False(Util.ValidateTextField("  ", Linha, 1626, 1, 60, Campo, out m));
            // Blanks trim to length 0, which fails the required form under code + 2. A text that
            // is too long gets the same offset.
            Assert.True(Util.ValidaTamanhoTexto("  ", Linha, 1074, 1, 60, Campo, out m));
            Assert.Equal(M(ForaTamanho, Linha, 1076, Campo, 1, 60, "  ", 0), m);
            Assert.True(Util.ValidateTextField("abcd", Linha, 1626, 1, 3, Campo, out m));
            Assert.Equal(M(ForaTamanho, Linha, 1628, Campo, 1, 3, "abcd", 4), m);
        }

        [Fact]
        public void Data_RejectsADateInAnotherForm()
        {
            string m;
            // A date written with slashes in day/month/year order fails with the code unchanged.
            Assert.True(Util.ValidateDateField("31/12/2008", Linha, 1638, Campo, out m));
            Assert.Equal(M("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAZABhAHQAYQAgAHYA4QBsAGkAZABhAA==", Linha, 1638, Campo, "31/12/2008"), m);
        }

        [Fact]
        public void ValorEsperadoELista_CompareTheTrimmedValue()
        {
            string m;
            // The value is trimmed and then compared as text, so " 03 " matches "03" but "3" does
            // not.
            Assert.False(Util.ValidarCodigo(" 03 ", Linha, 1313, Campo, "03", out m));
            Assert.True(Util.ValidaValorEsperado("3", Linha, 1458, Campo, "03", out m));
            Assert.Equal(M("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAdgBhAGwAbwByACAAZQBzAHAAZQByAGEAZABvACAAKAB7ADQAfQApAA==", Linha, 1458, Campo, "3", "03"), m);
            // The list rule also trims. "05" is not in "01, 02", and the message carries both the
            // value and the list.
            Assert.False(Util.ValidaValorLista(" 02", Linha, 1464, Campo, "01, 02", out m));
            Assert.True(Util.ValidarCodigoLista("05", Linha, 1363, Campo, "01, 02", out m));
            Assert.Equal(M("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAdQBtACAAdgBhAGwAbwByACAAdQBtACAAdgBhAGwAbwByACAAZQBzAHAAZQByAGEAZABvACAAZABhACAAbABpAHMAdABhACAAKAB7ADQAfQApAA==", Linha, 1363, Campo, "05", "01, 02"), m);
        }

        [Fact]
        public void CodigoESiglaUF_LookInTheirHiddenLists()
        {
            string m;
            // The value built by d.u from the literal passes. "99" fails with the code unchanged;
            // the sigla rule below behaves the same way with "XX".
            Assert.False(Util.ValidaCodigoUF(d.u("MQAyACIAMgA3ACIAMQAzACIAMQA2ACIAMgA5ACIAMgAzACIANQAzACIAMwAyACIANQAyACIAMgAxACIAMwAxACIANQAwACIANQAxACIAMQA1ACIAMgA1ACIAMgA2ACIAMgAyACIANAAxACIAMwAzACIAMgA0ACIAMQAxACIAMQA0ACIANAAzACIANAAyACIAMgA4ACIAMwA1ACIAMQA3AA=="), Linha, 1059, Campo, out m));
            Assert.True(Util.ValidaCodigoUF("99", Linha, 1059, Campo, out m));
            Assert.Equal(M(CodigoUF, Linha, 1059, Campo, "99"), m);
            Assert.False(Util.ValidarUF(d.u("QQBDACIAQQBMACIAQQBNACIAQQBQACIAQgBBACIAQwBFACIARABGACIARQBTACIARwBPACIATQBBACIATQBHACIATQBTACIATQBUACIAUABBACIAUABCACIAUABFACIAUABJACIAUABSACIAUgBKACIAUgBOACIAUgBPACIAUgBSACIAUgBTACIAUwBDACIAUwBFACIAUwBQACIAVABPACIARQBYAA=="), Linha, 1304, Campo, out m));
            Assert.True(Util.ValidaSiglaUF("XX", Linha, 1105, Campo, out m));
            Assert.Equal(M("TABpAG4AaABhADoAIAB7ADAAOgAwADAAMAAwADAAfQAgAEUAcgByAG8AOgB7ADEAOgAwADAAMAAwAH0ALQAgAGMAYQBtAHAAbwAgAHsAMgB9ACAAPQA+ACAAWwB7ADMAfQBdACAAbgDjAG8AIADpACAAcwBpAGcAbABhACAAZABlACAAVQBGACAAdgDhAGwAaQBkAGEA", Linha, 1105, Campo, "XX"), m);
        }

        [Fact]
        public void CnpjECpf_FailOnLengthFirstThenOnTheDigits()
        {
            string m;
            // Length is checked first. Thirteen characters fail under the given code, with length
            // 13. Fourteen characters that include a letter get past the length check and fail
            // under code + 1.
            Assert.True(Util.ValidaCnpj("1234567800019", Linha, 1064, Campo, out m));
            Assert.Equal(M(TamanhoCampo, Linha, 1064, Campo, "1234567800019", 13), m);
            Assert.True(Util.ValidateCompanyIdField("1234567800019X", Linha, 1586, Campo, out m));
            Assert.Equal(M(NaoCnpj, Linha, 1587, Campo, "1234567800019X"), m);

            // Eleven digits pass the CPF rule. Twelve characters fail on length, and a letter
            // fails on the digits, with the same codes and messages as the CNPJ rule.
            Assert.False(Util.ValidaCpf("12345678901", Linha, 1128, Campo, out m));
            Assert.True(Util.ValidatePersonIdField("123456789012", Linha, 1591, Campo, out m));
            Assert.Equal(M(TamanhoCampo, Linha, 1591, Campo, "123456789012", 12), m);
            Assert.True(Util.ValidaCpf("1234567890a", Linha, 1128, Campo, out m));
            Assert.Equal(M(NaoCnpj, Linha, 1129, Campo, "1234567890a"), m);
        }

        [Fact]
        public void Decimal_KeepsToTheDigitsOfItsFormat()
        {
            string m;
            // "0" passes. A trimmed value with 13 integer digits and one decimal passes TDec_1302,
            // and four decimals pass TDec_1204.
            Assert.False(Util.ValidaDecimal("0", Linha, 1459, "TDec_1302", Campo, out m));
            Assert.False(Util.ValidarDecimal(" 1234567890123.4 ", Linha, 1292, "TDec_1302", Campo, out m));
            Assert.False(Util.ValidateDecimalField("123.9999", Linha, 1622, "TDec_1204", Campo, out m));
            // Each of these fails under the unchanged code: empty, 14 integer digits, three
            // decimals, a comma, a minus sign, and a point with no digit on one side.
            foreach (string ruim in new[] { "", "12345678901234", "1.234", "1,50", "-1", "1.", ".5" })
            {
                Assert.True(Util.ValidaDecimal(ruim, Linha, 1459, "TDec_1302", Campo, out m), ruim);
                Assert.Equal(M(NaoNumero, Linha, 1459, Campo, ruim), m);
            }

            // Blank passes the optional form. "1000" has four integer digits and fails TDec_0302.
            Assert.False(Util.ValidaDecimalOpcional(" ", Linha, 1559, "TDec_0302", Campo, out m));
            Assert.True(Util.ValidarDecimalOpcional("1000", Linha, 1331, "TDec_0302", Campo, out m));
            Assert.Equal(M(NaoNumero, Linha, 1331, Campo, "1000"), m);
        }

        [Fact]
        public void Decimal_FailsWhenItsFormatCodeCannotBeRead()
        {
            string m;
            // With this format argument, even "1.00" fails as not a number.
            Assert.True(Util.ValidaDecimal("1.00", Linha, 1459, d.u("VAAxADMAMAAyAA=="), Campo, out m));
            Assert.Equal(M(NaoNumero, Linha, 1459, Campo, "1.00"), m);
        }

        [Fact]
        public void CodigoMunicipio_NeedsSevenDigitsThatStartWithAUfCode()
        {
            string m;
            // A seven-digit code passes.
            Assert.False(Util.ValidaCodigoMunicipio("3550308", Linha, 1100, Campo, out m));
            // Blank fails under the given code, with the fixed-length message.
            Assert.True(Util.ValidateCityCodeField("", Linha, 1601, Campo, out m));
            Assert.Equal(M(NaoNumeroFixo, Linha, 1601, Campo, ""), m);
            // Six digits fail under code + 1, with lengths 6 and 7.
            Assert.True(Util.ValidaCodigoMunicipio("355030", Linha, 1100, Campo, out m));
            Assert.Equal(M(TamanhoFixo, Linha, 1101, Campo, "355030", 6, 7), m);
            // Seven digits whose first two, 99, are not a UF code fail under code + 2.
            Assert.True(Util.ValidaCodigoMunicipio("9950308", Linha, 1100, Campo, out m));
            Assert.Equal(M(CodigoUF, Linha, 1102, Campo, "9950308"), m);
        }

        [Fact]
        public void CodigoPais_IsOptionalWithFourDigits()
        {
            string m;
            // Four digits pass, and, unlike the municipality code, a blank passes too. Three
            // digits fail under code + 1, and a letter fails under the code itself.
            Assert.False(Util.ValidaCodigoPais("0132", Linha, 1108, Campo, out m));
            Assert.False(Util.ValidaCodigoPais("", Linha, 1108, Campo, out m));
            Assert.True(Util.ValidaCodigoPais("105", Linha, 1108, Campo, out m));
            Assert.Equal(M(TamanhoFixo, Linha, 1109, Campo, "105", 3, 4), m);
            Assert.True(Util.ValidaCodigoPais("10a8", Linha, 1108, Campo, out m));
            Assert.Equal(M(NaoNumeroFixo, Linha, 1108, Campo, "10a8"), m);
        }
    }
}
