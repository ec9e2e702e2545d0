/*
 * Tests record validators of the text layout. Each test builds the expected message by calling the
 * field rule directly with the value, line number, error code and field name the validator uses
 * for that field. It then checks a good line, a line with that one bad field, and a line with the
 * wrong number of fields.
 */
using System.Collections;
using Xunit;

namespace NFe_Util_PL005a.Tests
{
    // The record validators of the NF-e text layout, one a file. A line is "line number|record
    // id|fields...|"; the record id is compared with a hidden literal, passed here through d.u.
    public class RegistrosTests
    {
        /// <summary>
        /// Signature shared by the validators: the raw line, its fields, and a list that they add
        /// error messages to.
        /// </summary>
        private delegate void Validador(string line, string[] fields, ref ArrayList errors);

        private static ArrayList Erros(Validador validador, string line)
        {
            ArrayList errors = new ArrayList();
            // fields is passed as null, so the validator has to read its fields from line itself.
            validador(line, null, ref errors);
            return errors;
        }

        /// <summary>
        /// The good line must give no errors, the bad-field line exactly the expected message, and
        /// the wrong-count line exactly one error of any text.
        /// </summary>
        private static void AssertOneErrorFromTheBadFieldOrTheCount(Validador validador, string boa, string campoRuim, string errada, string erroEsperado)
        {
            Assert.Empty(Erros(validador, boa));
            ArrayList erros = Erros(validador, campoRuim);
            Assert.Equal(new object[] { erroEsperado }, erros.ToArray());
            Assert.Single(Erros(validador, errada));
        }

        [Fact]
        public void RegistrosB14aG_RecordE()
        {
            string id = d.u("RQA=");
            string m;
            // "12a" fails a numeric rule for lengths 2 to 14 under code 1117, and the validator
            // must report the same text.
            Util.ValidaTamanhoNumericoSemTrim("12a", "000001", 1117, 2, 14, d.u("RQAtAEkARQA="), out m);
            AssertOneErrorFromTheBadFieldOrTheCount(Util.ValidateRecordE,
                "000001|" + id + "|Destinatario|123456789|12345|",
                "000001|" + id + "|Destinatario|12a|12345|",
                "000001|" + id + "|Destinatario|",
                m);
        }

        [Fact]
        public void RegistrosQaS_RecordQ04()
        {
            string id = d.u("UQAwADQA");
            string m;
            // "99" is not in the list, so the message carries code 1464 and the list literal.
            Util.ValidaValorLista("99", "000002", 1464, d.u("UQAwADQALQBDAFMAVAA="), d.u("MAA0ACwAIAAwADYALAAgADAANwAsACAAMAA4ACAAbwB1ACAAMAA5AA=="), out m);
            // Here the wrong-count line has one field too many rather than too few.
            AssertOneErrorFromTheBadFieldOrTheCount(Util.ValidarRegistroQ04,
                "000002|" + id + "|" + d.u("MAA0ACwAIAAwADYALAAgADAANwAsACAAMAA4ACAAbwB1ACAAMAA5AA==") + "|",
                "000002|" + id + "|99|",
                "000002|" + id + "|99|01|",
                m);
        }

        [Fact]
        public void RegistrosLinha1511a1575_RecordX()
        {
            string id = d.u("WAA=");
            string m;
            Util.ValidaTamanhoNumerico("12", "000003", 1575, 0, 1, d.u("WAAtAG0AbwBkAEYAcgBlAHQAZQA="), out m);
            AssertOneErrorFromTheBadFieldOrTheCount(Util.ValidateRecordLine1575,
                "000003|" + id + "|1|",
                "000003|" + id + "|12|",
                "000003|" + id + "|",
                m);
        }

        [Fact]
        public void RegistrosTransporteCobrancaInfAdic_TransporterRecord()
        {
            string id = NFe_Util_PL005b.StringDecoder.Decode("WAAwADMA");
            string m;
            // An empty name fails the text rule for lengths 1 to 60 under code 1579.
            Util.ValidateText("", "000004", 1579, 1, 60, d.u("WAAwADMALQB4AE4AbwBtAGUA"), out m);
            AssertOneErrorFromTheBadFieldOrTheCount(Util.ValidateTransporterRecord,
                "000004|" + id + "|Transportadora|123456789|Rua A, 1||Sao Paulo|",
                "000004|" + id + "||123456789|Rua A, 1||Sao Paulo|",
                "000004|" + id + "|Transportadora|123456789|",
                m);
        }

        [Fact]
        public void UtilComponent_RecordN06()
        {
            string id = d.u("TgAwADYA");
            string m;
            Util.ValidarNumero("3", "000005", 1361, 0L, 2L, d.u(""), out m);
            AssertOneErrorFromTheBadFieldOrTheCount(Util.ValidarRegistroN06,
                "000005|" + id + "|0|" + d.u("NAAwACwAIAA0ADEAIABvAHUAIAA1ADAA") + "|",
                "000005|" + id + "|3|" + d.u("NAAwACwAIAA0ADEAIABvAHUAIAA1ADAA") + "|",
                "000005|" + id + "|0|",
                m);
        }
    }
}
