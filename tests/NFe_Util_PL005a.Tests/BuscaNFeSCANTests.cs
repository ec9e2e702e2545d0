/*
 * Tests the validation step of BuscaNFeSCAN and the helpers behind it: the schema check for each
 * tipo, the UF table, the address lookup in WebServices.xml and the certificate search. NFe and
 * Retorno give a minimal NF-e and a minimal receipt reply at version 1.10 that share one access
 * key.
 */
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Xunit;

namespace NFe_Util_PL005a.Tests
{
    // BuscaNFeSCAN and the members that it calls before it reaches the web service.
    public class BuscaNFeSCANTests
    {
        /// <summary>
        /// 44-character access key. It is used in the infNFe Id after "NFe", in the signature
        /// Reference URI and in chNFe of the reply.
        /// </summary>
        private const string Chave = "35080599999090910270550010000000015180051273";

        /// <summary>
        /// The emit content decides the schema result. A CNPJ passes. An empty emit fails with a
        /// message that names xNome. A CPF fails with a message that names CPF.
        /// </summary>
        private static string NFe(string emit)
        {
            return "<NFe xmlns=\"http://www.portalfiscal.inf.br/nfe\"><infNFe Id=\"NFe" + Chave + "\" versao=\"1.10\">"
                + "<ide><cUF>35</cUF><cNF>518005127</cNF><natOp>Venda</natOp><indPag>0</indPag><mod>55</mod><serie>1</serie><nNF>1</nNF>"
                + "<dEmi>2008-05-06</dEmi><tpNF>1</tpNF><cMunFG>3550308</cMunFG><tpImp>1</tpImp><tpEmis>1</tpEmis><cDV>3</cDV>"
                + "<tpAmb>2</tpAmb><finNFe>1</finNFe><procEmi>0</procEmi><verProc>1.0</verProc></ide>"
                + "<emit>" + emit + "<xNome>Emitente</xNome></emit><det nItem=\"1\"/></infNFe>"
                + "<Signature xmlns=\"http://www.w3.org/2000/09/xmldsig#\"><SignedInfo><CanonicalizationMethod Algorithm=\"c14n\"/>"
                + "<SignatureMethod Algorithm=\"rsa-sha1\"/><Reference URI=\"#NFe" + Chave + "\"><DigestMethod Algorithm=\"sha1\"/>"
                + "<DigestValue>vFL68WETQ+mvj1aJAMDx+oVi928=</DigestValue></Reference></SignedInfo><SignatureValue>AAAA</SignatureValue></Signature></NFe>";
        }

        /// <summary>
        /// Receipt reply that passes the tipo 5 schema; a four-digit cStat inside protNFe breaks
        /// it.
        /// </summary>
        private const string Retorno = "<retConsReciNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"1.10\"><tpAmb>2</tpAmb><verAplic>SCAN</verAplic>"
            + "<nRec>350000000000001</nRec><cStat>104</cStat><xMotivo>Lote processado</xMotivo><protNFe versao=\"1.10\"><infProt>"
            + "<tpAmb>2</tpAmb><verAplic>SCAN</verAplic><chNFe>" + Chave + "</chNFe><dhRecbto>2008-05-06T10:11:12</dhRecbto>"
            + "<nProt>135080000000001</nProt><digVal>vFL68WETQ+mvj1aJAMDx+oVi928=</digVal><cStat>100</cStat><xMotivo>Autorizado</xMotivo>"
            + "</infProt></protNFe></retConsReciNFe>";

        [Fact]
        public void BuscaNFeSCAN_HandsBackTheValidationOfAnNFeThatBreaksTheSchema()
        {
            string nfe = NFe("<CPF>12345678901</CPF>");
            string recibo = "1";
            string procNFe, cabec, dados, retWS, resultado, esperado, validador;
            int versao;
            int codigo = new Util().ValidaXML(nfe, 1, out esperado, out versao, out validador);

            // Same NF-e text with environment 2. The call's code, message and validator text must
            // match the ValidaXML run just above, and procNFe must stay empty.
            int resp = new Util().BuscaNFeSCAN("SCAN", 2, "SP", ref nfe, ref recibo, out procNFe, "ninguem", out cabec, out dados, out retWS, out resultado, "", "", "", "");

            Assert.NotEqual(0, codigo);
            Assert.Equal(codigo, resp);
            Assert.Equal(esperado, resultado);
            // retWS begins with the validator's messages and may carry more text after them.
            Assert.StartsWith(validador, retWS);
            Assert.Contains("CPF", retWS);
            Assert.Equal("", procNFe);
        }

        [Fact]
        public void ValidaXML_ChecksEachTipoAgainstItsOwnSchema()
        {
            Util util = new Util();
            string msg, validador;
            int versao;

            Assert.Equal(0, util.ValidaXML(NFe("<CNPJ>99999090910270</CNPJ>"), 1, out msg, out versao, out validador));
            // The versao "1.10" comes from infNFe, the first element that carries it, read without
            // the dot.
            Assert.Equal(110, versao);
            Assert.Equal("", validador);

            Assert.Equal(4, util.ValidaXML(NFe(""), 1, out msg, out versao, out validador));
            Assert.Contains("xNome", validador);
            Assert.NotEqual("", msg);

            Assert.Equal(0, util.ValidaXML(Retorno, 5, out msg, out versao, out validador));
            Assert.Equal(4, util.ValidaXML(Retorno.Replace("<cStat>100</cStat>", "<cStat>1000</cStat>"), 5, out msg, out versao, out validador));
            // A valid reply checked as tipo 1 meets the NF-e schema and fails it with 4.
            Assert.Equal(4, util.ValidaXML(Retorno, 1, out msg, out versao, out validador));
        }

        [Fact]
        public void ValidaXML_GivesACodeForAnUnknownTipoAndForXmlThatIsNotWellFormed()
        {
            string msg, validador;
            int versao;
            // Tipo 2 has no schema, so the call returns 1 before any parsing, with the tipo in the
            // message.
            Assert.Equal(1, new Util().ValidaXML(Retorno, 2, out msg, out versao, out validador));
            Assert.Contains("2", msg);
            // An unclosed root makes the reader throw, which gives 3 rather than a schema error.
            Assert.Equal(3, new Util().ValidaXML("<NFe>", 1, out msg, out versao, out validador));
        }

        [Fact]
        public void SiglaBrasil_NamesTheUfOfAnIbgeCode()
        {
            Assert.Equal("SP", Util.siglaBrasil("35"));
            Assert.Equal("DF", Util.siglaBrasil("53"));
            Assert.Equal("", Util.siglaBrasil("99"));
        }

        [Fact]
        public void ConsultaWebServices_ReadsTheAddressFromTheSettings()
        {
            string arquivo = Path.Combine(Util.PastaDll(), "WebServices.xml");
            // The file next to the dll is edited in place. Its bytes are kept so the finally block
            // writes them back even when an assertion fails.
            byte[] original = File.ReadAllBytes(arquivo);
            string url, msg;
            try
            {
                XmlDocument settings = new XmlDocument();
                settings.Load(arquivo);
                // The TESTE entry is appended to the root for ambiente 2 and service
                // NfeRetRecepcao. ConsultaWebServices looks through every webService element, so
                // the entry's position does not matter.
                XmlElement teste = settings.CreateElement("webService");
                teste.SetAttribute("sigla", "TESTE");
                teste.SetAttribute("ambiente", "2");
                teste.SetAttribute("servico", "NfeRetRecepcao");
                teste.SetAttribute("url", "http://127.0.0.1:8080/NfeRetRecepcao.asmx");
                settings.DocumentElement.AppendChild(teste);
                settings.Save(arquivo);

                Assert.Equal(0, Util.ConsultaWebServices("TESTE", 2, "NfeRetRecepcao", out url, out msg));
                Assert.Equal("http://127.0.0.1:8080/NfeRetRecepcao.asmx", url);
                // The sigla is found but not for ambiente 1, which gives 4. An unknown sigla gives
                // 3 and leaves url empty.
                Assert.Equal(4, Util.ConsultaWebServices("TESTE", 1, "NfeRetRecepcao", out url, out msg));
                Assert.Equal(3, Util.ConsultaWebServices("XX", 2, "NfeRetRecepcao", out url, out msg));
                Assert.Equal("", url);
            }
            finally
            {
                File.WriteAllBytes(arquivo, original);
            }
        }

        [Fact]
        public void BuscaCertificado_FailsForANameThatNoCertificateHas()
        {
            string nome = "CN=nenhum certificado tem este nome 7f3a";
            string msg;
            // BuscaCertificado replaces cert only when it finds a match, so the failing search
            // leaves this object as it is.
            X509Certificate2 cert = new X509Certificate2();

            Assert.Equal(3, Util.BuscaCertificado(ref nome, out msg, ref cert));
            Assert.Contains(nome, msg);
        }
    }
}
