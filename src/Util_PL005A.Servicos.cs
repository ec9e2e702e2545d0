using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Schema;

namespace NFe_Util_PL005a
{
  public partial class Util : NFe_Util_Interface
  {
    /// <summary>
    /// Valida o XML contra o schema do seu tipo (1 - NF-e, 5 - retorno da consulta do recibo),
    /// lido da pasta schemas ao lado da dll.
    /// </summary>
    /// <returns>
    /// 0 - XML válido; 1 - tipo sem schema; 2 - schema não carregado; 3 - XML mal formado;
    /// 4 - XML fora do schema (txValidaXML traz as mensagens do validador).
    /// version: a versão do leiaute declarada no XML (atributo versao) sem o ponto: 1.10 = 110.
    /// </returns>
    public int ValidaXML(string xml, int tipo, out string msgResultado, out int version, out string txValidaXML)
    {
      string schema;
      string erros = "";
      msgResultado = "";
      version = 0;
      txValidaXML = "";

      if (tipo == 1)      { schema = "nfe_v1.10.xsd"; }
      else if (tipo == 5) { schema = "retConsReciNFe_v1.10.xsd"; }
      else
      {
        msgResultado = "Erro: tipo de XML sem schema (" + tipo + ")";
        return 1;
      }

      XmlReaderSettings settings = new XmlReaderSettings();
      settings.ValidationType = ValidationType.Schema;
      settings.ValidationEventHandler += delegate(object sender, ValidationEventArgs e) { erros += e.Message + Environment.NewLine; };
      try
      {
        settings.Schemas.Add(null, Path.Combine(PastaDll(), "schemas", schema));
      }
      catch (Exception e)
      {
        msgResultado = "Erro: schema " + schema + " não carregado: " + e.Message;
        return 2;
      }

      try
      {
        using (XmlReader leitor = XmlReader.Create(new StringReader(xml), settings))
        {
          while (leitor.Read())
          {
            if (version == 0 && leitor.NodeType == XmlNodeType.Element && leitor.GetAttribute("versao") != null)
            {
              int.TryParse(leitor.GetAttribute("versao").Replace(".", ""), out version);
            }
          }
        }
      }
      catch (XmlException e)
      {
        msgResultado = "Erro: XML mal formado: " + e.Message;
        return 3;
      }

      txValidaXML = erros;
      if (erros != "")
      {
        msgResultado = "Erro: XML não confere com o schema " + schema;
        return 4;
      }
      return 0;
    }

    /// <summary>
    /// Pasta de onde a dll foi carregada (a original, também quando o host a copia para outra pasta).
    /// </summary>
    internal static string PastaDll()
    {
      return Path.GetDirectoryName(new Uri(typeof(Util).Assembly.CodeBase).LocalPath);
    }

    /// <summary>
    /// Sigla da UF para o código IBGE da UF (35 = SP); "" para um código que não é de UF.
    /// </summary>
    internal static string siglaBrasil(string cUF)
    {
      switch (cUF)
      {
        case "11": return "RO";
        case "12": return "AC";
        case "13": return "AM";
        case "14": return "RR";
        case "15": return "PA";
        case "16": return "AP";
        case "17": return "TO";
        case "21": return "MA";
        case "22": return "PI";
        case "23": return "CE";
        case "24": return "RN";
        case "25": return "PB";
        case "26": return "PE";
        case "27": return "AL";
        case "28": return "SE";
        case "29": return "BA";
        case "31": return "MG";
        case "32": return "ES";
        case "33": return "RJ";
        case "35": return "SP";
        case "41": return "PR";
        case "42": return "SC";
        case "43": return "RS";
        case "50": return "MS";
        case "51": return "MT";
        case "52": return "GO";
        case "53": return "DF";
      }
      return "";
    }

    /// <summary>
    /// Endereço do web service para a sigla, o ambiente (1 - produção, 2 - homologação) e o
    /// serviço, lido de WebServices.xml ao lado da dll.
    /// </summary>
    /// <returns>
    /// 0 - OK; 1 - WebServices.xml não encontrado; 2 - WebServices.xml mal formado;
    /// 3 - sigla sem web service; 4 - sigla sem o serviço nesse ambiente.
    /// </returns>
    internal static int ConsultaWebServices(string siglaWS, int tipoAmbiente, string servico, out string url, out string msgResultado)
    {
      string arquivo = Path.Combine(PastaDll(), "WebServices.xml");
      XmlDocument xmlWS = new XmlDocument();
      url = "";
      if (!File.Exists(arquivo))
      {
        msgResultado = "Erro: arquivo de endereços dos web services não encontrado: " + arquivo;
        return 1;
      }
      try
      {
        xmlWS.Load(arquivo);
      }
      catch (XmlException e)
      {
        msgResultado = "Erro: arquivo de endereços dos web services mal formado: " + e.Message;
        return 2;
      }

      bool siglaExiste = false;
      foreach (XmlElement ws in xmlWS.DocumentElement.GetElementsByTagName("webService"))
      {
        if (ws.GetAttribute("sigla") != siglaWS) { continue; }
        siglaExiste = true;
        if (ws.GetAttribute("ambiente") == tipoAmbiente.ToString() && ws.GetAttribute("servico") == servico)
        {
          url = ws.GetAttribute("url");
          msgResultado = "";
          return 0;
        }
      }
      if (!siglaExiste)
      {
        msgResultado = "Erro: sigla sem web service (" + siglaWS + ")";
        return 3;
      }
      msgResultado = "Erro: web service " + servico + " não encontrado para " + siglaWS + " no ambiente " + tipoAmbiente;
      return 4;
    }

    /// <summary>
    /// Busca o certificado pelo nome do assunto no repositório pessoal do usuário; devolve em
    /// nomeCertificado o assunto completo do certificado achado.
    /// </summary>
    /// <returns>
    /// 0 - OK; 1 - aviso: certificado vencido; 2 - repositório não aberto; 3 - certificado não encontrado.
    /// </returns>
    internal static int BuscaCertificado(ref string nomeCertificado, out string msgResultado, ref X509Certificate2 cert)
    {
      X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
      try
      {
        store.Open(OpenFlags.ReadOnly);
      }
      catch (Exception e)
      {
        msgResultado = "Erro: repositório de certificados não aberto: " + e.Message;
        return 2;
      }
      try
      {
        X509Certificate2Collection achados = store.Certificates.Find(X509FindType.FindBySubjectName, nomeCertificado, false);
        if (achados.Count == 0)
        {
          msgResultado = "Erro: certificado não encontrado (" + nomeCertificado + ")";
          return 3;
        }
        cert = achados[0];
        nomeCertificado = cert.Subject;
        if (cert.NotAfter < DateTime.Now)
        {
          msgResultado = "Aviso: certificado vencido em " + cert.NotAfter.ToString("dd/MM/yyyy") + " (" + nomeCertificado + ")";
          return 1;
        }
        msgResultado = "";
        return 0;
      }
      finally
      {
        store.Close();
      }
    }

    /// <summary>
    /// Mensagem de uma falha do web service sem a marcação (página de erro HTML ou SOAP Fault)
    /// e sem os espaços e quebras de linha repetidos.
    /// </summary>
    internal static string TrataRetornoWS(string texto)
    {
      return Regex.Replace(Regex.Replace(texto, "<[^>]*>", " "), "\\s+", " ").Trim();
    }
  }
}
