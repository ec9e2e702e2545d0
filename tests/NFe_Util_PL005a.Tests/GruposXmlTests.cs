/*
 * Tests that each XML group builder pads, cuts, trims or leaves out its values, calling Util
 * through the interface as a caller does. Expected elements are built with Elemento, so the
 * assertions compare values and element order without spelling out any tag.
 */
using System;
using Xunit;

namespace NFe_Util_PL005a.Tests
{
    // The XML group builders, through Util as a caller creates it. The tags come out in their
    // hidden form (the hidden-string helper is a stand-in), so the tests look for the values that
    // each builder carries. avulsa, retTransp and vol are not here: they format their numbers with
    // a culture whose name is a hidden literal, which the stand-in cannot hand over.
    public class GruposXmlTests
    {
        private readonly NFe_Util_Interface util = new Util();

        private static string Elemento(string tag, string valor)
        {
            return "<" + d.u(tag) + ">" + valor + "</" + d.u(tag) + ">";
        }

        [Fact]
        public void Identificador_PadsTheMunicipalityAndCutsTheTexts()
        {
            // 62 characters; natOp keeps only the first 60, which are 59 N and one X.
            string natOp = new string('N', 59) + "XYZ";
            string verProc = "versao-do-programa-emissor";
            string nfref = "<grupo-de-referencia/>";

            // The cMunFG value " 4567 " is trimmed and left-padded with zeros to seven digits, and
            // NFref goes right after that element.
            string ide = util.identificador(35, 518005127, natOp, 0, 55, 1, 1, new DateTime(2008, 5, 6), DateTime.MinValue, 1, " 4567 ", nfref, 1, 1, 3, 2, 1, 0, verProc);

            Assert.Contains(Elemento("YwBNAHUAbgBGAEcA", "0004567") + nfref, ide);
            Assert.Contains(">" + natOp.Substring(0, 60) + "<", ide);
            // verProc keeps its first 20 characters, "versao-do-programa-e", followed by the
            // closing tag.
            Assert.Contains(verProc.Substring(0, 20) + d.u("PAAvAHYAZQByAFAAcgBvAGMAPgA="), ide);
        }

        [Fact]
        public void NFeRef_IsEmptyOnlyForABlankKey()
        {
            Assert.Equal("", util.NFeRef(""));
            Assert.NotEqual("", util.NFeRef(new string('3', 44)));
        }

        [Fact]
        public void NFRef_PadsTheMonthAndTheCnpj()
        {
            // AAMM "801" becomes "0801", and CNPJ "12345678" is left-padded to 14 digits.
            string nfref = util.NFRef(35, "801", "12345678", 1, 1, 10);

            Assert.Contains(Elemento("QQBBAE0ATQA=", "0801") + Elemento("QwBOAFAASgA=", "00000012345678"), nfref);
        }

        [Fact]
        public void Transportador_CarriesItsGroupsInOrder()
        {
            string transp = util.transportador("1", "[transporta]", "[retTransp]", "[veicTransp]", "[reboque]", "[vol]");

            // modFrete comes first, then the group strings exactly as given.
            Assert.Equal(d.u("PAB0AHIAYQBuAHMAcAA+AA==") + Elemento("", "1") + "[transporta][retTransp][veicTransp][reboque][vol]" + d.u("PAAvAHQAcgBhAG4AcwBwAD4A"), transp);
        }

        [Fact]
        public void Transporta_LeavesOutWhatIsBlankAndPrefersTheCpf()
        {
            string nome = new string('x', 61);

            Assert.Equal("", util.transporta("", "", "", "", "", "", ""));

            // With both ids given, only the CPF is written, padded to 11 digits. The 61-character
            // name is cut to 60, "SPX" is cut to "SP", and the blank IE is left out.
            string comCpf = util.transporta("12345678000195", "123", nome, "", "", "", "SPX");
            Assert.Contains(Elemento("QwBQAEYA", "00000000123") + Elemento("eABOAG8AbQBlAA==", nome.Substring(0, 60)), comCpf);
            Assert.Contains(Elemento("VQBGAA==", "SP"), comCpf);
            Assert.DoesNotContain(d.u("QwBOAFAASgA="), comCpf);
            Assert.DoesNotContain(d.u("SQBFAA=="), comCpf);

            // A CNPJ given alone is written, padded to 14 digits.
            Assert.Contains(Elemento("QwBOAFAASgA=", "00012345000195"), util.transporta("12345000195", "", "", "", "", "", ""));
        }

        [Fact]
        public void VeicTransp_KeepsTheRequiredPlateAndLeavesOutABlankRntc()
        {
            // The plate is trimmed and cut to eight characters. The UF is kept as given, lower
            // case included, and the blank RNTC leaves no element.
            string veiculo = util.veicTransp(" ABC1234X9 ", "sp", "");

            Assert.Equal(d.u("PAB2AGUAaQBjAFQAcgBhAG4AcwBwAD4A") + Elemento("", "ABC1234X") + Elemento("VQBGAA==", "sp") + d.u("PAAvAHYAZQBpAGMAVAByAGEAbgBzAHAAPgA="), veiculo);
        }

        [Fact]
        public void Reboque_KeepsABlankPlateAndCutsTheRntc()
        {
            string rntc = new string('7', 25);

            // A blank plate still gives an empty element, and the 25-digit RNTC is cut to 20.
            string reboque = util.reboque("", "RJ", rntc);

            Assert.Equal(d.u("PAByAGUAYgBvAHEAdQBlAD4A") + Elemento("", "") + Elemento("VQBGAA==", "RJ") + Elemento("UgBOAFQAQwA=", rntc.Substring(0, 20)) + d.u("PAAvAHIAZQBiAG8AcQB1AGUAPgA="), reboque);
        }

        [Fact]
        public void Lacres_IsEmptyForABlankSeal()
        {
            // A seal that is only blanks gives an empty string; any other seal is trimmed.
            Assert.Equal("", util.lacres("  "));
            Assert.Equal(d.u("PABsAGEAYwByAGUAcwA+AA==") + Elemento("bgBMAGEAYwByAGUA", "L-01") + d.u(""), util.lacres(" L-01 "));
        }
    }
}
