/*
 * BuscaNFeSCAN takes a signed note and a receipt number, checks the note, asks the receipt web
 * service for the processing result and, on success, returns the note joined with its protocol.
 * The note is first checked by ValidaXML, then parsed so that its environment, state and CNPJ can
 * be read and compared with the caller's arguments. In environment 1 the CNPJ and licence are also
 * checked. The endpoint is found through ConsultaWebServices and the certificate through
 * BuscaCertificado, and the request is then sent. The reply is validated, and its status and this
 * note's protocol decide the returned code and the out values.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Net;

namespace NFe_Util_PL005a
{
  public partial class Util : NFe_Util_Interface
  {
    /// <summary>
    /// Busca o status do envio da NFe na SEFAZ - Serviço NfeRetRecepcao
    /// </summary>
    /// 
    /// <remarks>
    /// O serviço NfeRetRecepcao é usado para obter o resultado do processamento
    /// da NFe pela SEFAZ.
    /// </remarks>
    /// 
    /// <returns>
    /// Código do status retornado pela função.
    /// 
    /// Código = 0 - OK
    /// 
    /// Outros códigos em caso de erro, consultar documento 
    /// de descrição da integração para maiores informações.
    /// </returns>
    public int BuscaNFeSCAN ( string siglaWS,     
                              int    tipoAmbiente, 
                              string siglaUF,
                              ref string NFeAssinada,
                              ref string nroRecibo,
                              out string procNFe,
                              string nomeCertificado,
                              out string msgCabec,
                              out string msgDados,
                              out string msgRetWS,
                              out string msgResultado,
                              string proxy,
                              string usuario,
                              string senha, 
                              string licenca)
    {
      // resp is reused by every step; the method returns either its own error codes or status
      // codes parsed from the service reply.
      int    resp = 0;
      string txWS;

      // Kind selectors passed to ValidaXML: 1 when validating the outgoing note, 5 when validating
      // the service reply.
      const int ConsultarNota = 1;
      const int ConsultarRecibo = 5;

      // Every out parameter must be set before any return, so all five are set here; the early
      // returns below leave the other four empty.
      msgResultado = Str.QueSoh("VwBTACAAZABlACAAQgB1AHMAYwBhACAAZABlACAATABvAHQAZQAgAGEAYwBlAHMAcwBhAGQAbwAgAGMAbwBtACAAcwB1AGMAZQBzAHMAbwA=");
      msgCabec     = "";
      msgDados     = "";
      msgRetWS     = "";
      procNFe      = "";

      //--------------------------------------------------------------------
      // Valida a nota fiscal
      //--------------------------------------------------------------------
      int version    = 0;
      string txNFeValidaXML;
      // One validator instance serves both the note check here and the reply check after the web
      // service call.
      Util NFeValida = new Util();
      // ValidaXML overwrites msgResultado; any positive code is returned unchanged, with the
      // validator's text and a fixed suffix placed in msgRetWS.
      resp = NFeValida.ValidaXML(NFeAssinada, ConsultarNota, out msgResultado, out version, out txNFeValidaXML);
      if ( resp > 0 )  { msgRetWS = txNFeValidaXML + Str.QueSoh("IAAoAFYAYQBsAGkAZABhAOcA4wBvACAAWABNAEwAIABkAGEAIABOAEYAIABkAGUAIABlAG4AdAByAGEAZABhACkA"); return resp; }
      //--------------------------------------------------------------------

      //--------------------------------------------------------------------
      // Abre a nota fiscal
      //--------------------------------------------------------------------
      System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
      try
      {
        // The note is parsed here for the content checks; malformed XML returns 3 with the
        // parser's message.
        xmlDoc.LoadXml(NFeAssinada);
      }
      catch (Exception e)
      {
        msgResultado = Str.QueSoh("RQByAHIAbwA6ACAAWABNAEwAIABkAGEAIABOAEYALQBlACAAZABlACAAZQBuAHQAcgBhAGQAYQAgAG0AYQBsACAAZgBvAHIAbQBhAGQAbwAuAC4ALgAgAA==") + e.Message;
        return 3;
      }
      //--------------------------------------------------------------------

      //--------------------------------------------------------------------
      // Validações de conteúdo da nota fiscal
      //--------------------------------------------------------------------
      int tpAmb;
      try
      {
        // Each chained indexer returns null when a child is missing, so InnerText throws and the
        // catch returns 8; non-numeric text fails int.Parse and also returns 8. A value that
        // parses but differs from tipoAmbiente returns 7, e.g. 2 in the note against 1 from the
        // caller.
        tpAmb = int.Parse(xmlDoc[Str.QueSoh("TgBGAGUA")][Str.QueSoh("aQBuAGYATgBGAGUA")][Str.QueSoh("aQBkAGUA")][Str.QueSoh("dFBhbQ==")].InnerText);
        if ( tpAmb != tipoAmbiente)
        {
          msgResultado = Str.QueSoh("RQByAHIAbwA6ACAAVABpAHAAbwAgAEEAbQBiAGkAZQBuAHQAZQAgAGkAbgBmAG8AcgBtAGEAZABvACAAKAA=") + tipoAmbiente.ToString() + Str.QueSoh("KQAgAGQAaQB2AGUAcgBnAGUAIABkAG8AIAB0AHAAQQBtAGIAIABkAGEAIABOAEYALQBlACAAZQBuAHQAcgBhAGQAYQA6ACAAKAA=") + xmlDoc[Str.QueSoh("TgBGAGUA")][Str.QueSoh("aQBuAGYATgBGAGUA")][Str.QueSoh("aQBkAGUA")][Str.QueSoh("dFBhbQ==")].InnerText + Str.QueSoh("KQA=");
          return 7;
        }
      }
      catch (Exception e)
      {
        msgResultado = Str.QueSoh("RQByAHIAbwA6ACAAdABhAGcAIAB0AHAAQQBtAGIAIABpAG4AZQB4AGkAcwB0AGUAbgB0AGUAIABuAG8AIABOAEYALQBlACAAZABlACAAZQBuAHQAcgBhAGQAYQAgAA==") + e.Message;
        return 8;
      }

      string ufEmitente;
      try
      {
        // The trimmed value is converted by siglaBrasil before it is compared with siglaUF; a
        // mismatch returns 9 and lists both forms, and a missing path returns 10.
        ufEmitente = xmlDoc[Str.QueSoh("TgBGAGUA")][Str.QueSoh("aQBuAGYATgBGAGUA")][Str.QueSoh("aQBkAGUA")][Str.QueSoh("YwBVAEYA")].InnerText.Trim();
        if (siglaBrasil(ufEmitente) != siglaUF)
        {
          msgResultado = Str.QueSoh("RQByAHIAbwA6ACAAVQBGACAAaQBuAGYAbwByAG0AYQBkAGEAIAAoAA==") + siglaUF + Str.QueSoh("KQAgAGQAaQB2AGUAcgBnAGUAIABkAG8AIABjAFUARgAgAGQAbwAgAGUAbQBpAHQAZQBuAHQAZQAgAGQAYQAgAE4ARgAtAGUAIABlAG4AdAByAGEAZABhACAAKAA=")+ 
                     ufEmitente + Str.QueSoh("LQA=") + siglaBrasil(ufEmitente) + Str.QueSoh("KQA=");
          return 9;
        }
      }
      catch (Exception e)
      {
        msgResultado = Str.QueSoh("RQByAHIAbwA6ACAAdABhAGcAIABjAFUARgAgAGQAbwAgAGUAbQBpAHQAZQBuAHQAZQAgAGkAbgBlAHgAaQBzAHQAZQBuAHQAZQAgAG4AbwAgAE4ARgAtAGUAIABkAGUAIABlAG4AdAByAGEAZABhACAA") + e.Message;
        return 10;
      }

      string cnpj;
      try
      {
        // The CNPJ is read in every environment, so a note without it fails with 11 even when the
        // licence checks below are skipped.
        cnpj = xmlDoc[Str.QueSoh("TgBGAGUA")][Str.QueSoh("aQBuAGYATgBGAGUA")][Str.QueSoh("ZQBtAGkAdAA=")][Str.QueSoh("QwBOAFAASgA=")].InnerText.Trim();
      }
      catch (Exception e)
      {
        msgResultado = Str.QueSoh("RQByAHIAbwA6ACAAdABhAGcAIABDAE4AUABKACAAZABvACAAZQBtAGkAdABlAG4AdABlACAAbgDjAG8AIABsAG8AYwBhAGwAaQB6AGEAZABhACAAbgBvACAAYQByAHEAdQBpAHYAbwAgAGQAZQAgAGUAbgB0AHIAYQBkAGEAIAA=") + e.Message;
        return 11;
      }

      //--------------------------------------------------------------
      // Se a nota não for de Homologação, valida a licença de uso
      //--------------------------------------------------------------
      if ( tipoAmbiente == 1 )
      {
        //--------------------------------------------------------------
        // Valida CNPJ da nota fiscal
        //--------------------------------------------------------------
        if ( cnpj.Equals("") )
        {
          msgResultado = Str.QueSoh("RQByAHIAbwA6ACAATwAgAEMATgBQAEoAIABkAG8AIABlAG0AaQB0AGUAbgB0AGUAIAB0AGUAbQAgAHQAYQBtAGEAbgBoAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADEANAAgAC0AIAAoAA==") + cnpj + Str.QueSoh("KQAgAC0AIAB0AGEAbQAgACgAMAApAA==");
          return 38;
        }

        // Exactly 14 characters are required after trimming; the content of those characters is
        // not checked here.
        if ( cnpj.Length != 14 )
        {
          msgResultado = Str.QueSoh("RQByAHIAbwA6ACAATwAgAEMATgBQAEoAIABkAG8AIABlAG0AaQB0AGUAbgB0AGUAIAB0AGUAbQAgAHQAYQBtAGEAbgBoAG8AIABkAGkAZgBlAHIAZQBuAHQAZQAgAGQAZQAgADEANAAgAC0AIAAoAA==") + cnpj + Str.QueSoh("KQAgAC0AIAB0AGEAbQAgACgA") + cnpj.Length.ToString() + Str.QueSoh("KQA=");
          return 38;
        }
        //--------------------------------------------------------------

        //--------------------------------------------------------------
        // Verifica a licença de uso
        //--------------------------------------------------------------
        if ( string.IsNullOrEmpty(licenca))
        {
          // A null or empty licence returns 39 with a length of 0 in the message.
          msgResultado = Str.QueSoh("RQByAHIAbwA6ACAAQQAgAGwAaQBjAGUAbgDnAGEAIABpAG4AZgBvAHIAbQBhAGQAYQAgAHQAZQBtACAAdABhAG0AYQBuAGgAbwAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAAMQAyADgAIAAtACAAKAA=") + licenca + Str.QueSoh("KQAgAC0AIAB0AGEAbQAgACgAMAApAA==");
          return 39;
        }

        // The licence must be exactly 128 characters, else 39 with its real length;
        // VerificaLicenca is called only after both length checks pass.
        if (licenca.Length != 128 )
        {
          msgResultado = Str.QueSoh("RQByAHIAbwA6ACAAQQAgAGwAaQBjAGUAbgDnAGEAIABpAG4AZgBvAHIAbQBhAGQAYQAgAHQAZQBtACAAdABhAG0AYQBuAGgAbwAgAGQAaQBmAGUAcgBlAG4AdABlACAAZABlACAAMQAyADgAIAAtACAAKAA=") + licenca + Str.QueSoh("KQAgAC0AIAB0AGEAbQAgACgA") + licenca.Length.ToString() + Str.QueSoh("KQA=");
          return 39;
        }

        // A licence that VerificaLicenca rejects for this CNPJ returns 37.
        if ( !VerificaLicenca(cnpj, licenca))
        {
          msgResultado = Str.QueSoh("RQByAHIAbwA6ACAARgB1AG4AYwBpAG8AbgBhAGwAaQBkAGEAZABlACAAKABCAHUAcwBjAGEATgBGAGUAUwBDAEEATgApACAAbgDjAG8AIABsAGkAYwBlAG4AYwBpAGEAZABhACAAcABhAHIAYQAgAG8AIABDAE4AUABKACAAKAA=") + cnpj + Str.QueSoh("") + licenca + Str.QueSoh("KQA=");
          return 37;
        }
      }
      //--------------------------------------------------------------

      //--------------------------------------------------------------
      // Pesquisa endereço da SEFAZ autorizadora
      //--------------------------------------------------------------
      resp = ConsultaWebServices(siglaWS, tipoAmbiente, Str.QueSoh("UgBlAHQAUgBlAGMAZQBwAGMAYQBvAA=="), out txWS, out msgResultado);
      // The endpoint is looked up by siglaWS and the environment, not by the note's state; txWS
      // becomes the client URL below. Failure codes are shifted by 11 so they do not clash with
      // this method's own codes, e.g. 2 becomes 13.
      if (resp > 0) { return resp + 11; }
      //--------------------------------------------------------------

      //--------------------------------------------------------------
      // Carrega o certificado digital
      //--------------------------------------------------------------
      System.Security.Cryptography.X509Certificates.X509Certificate2 cert = new System.Security.Cryptography.X509Certificates.X509Certificate2();
      // cert and nomeCertificado are passed by ref and may be filled or changed. Codes above 1 are
      // shifted by 17, e.g. 2 becomes 19, while code 1 lets processing go on.
      resp = BuscaCertificado(ref nomeCertificado, out msgResultado, ref cert);
      if (resp > 1) { return resp + 17; } // passa direto o aviso (resp = 1)
      resp = 0; // independentemente do resultado, segue processando
      //--------------------------------------------------------------

      msgResultado = Str.QueSoh("VwBTACAAZABlACAAQgB1AHMAYwBhACAAZABlACAATABvAHQAZQAgAGEAYwBlAHMAcwBhAGQAbwAgAGMAbwBtACAAcwB1AGMAZQBzAHMAbwA=");

      //--------------------------------------------------------------
      // Cria o objeto da classe de conexão com o WS (Web Service)
      //--------------------------------------------------------------
      nfeRetRecepcao.NfeRetRecepcao wsRetRecepcao = new nfeRetRecepcao.NfeRetRecepcao();
      //--------------------------------------------------------------
      wsRetRecepcao.Timeout = 300000; // Timeout de 5 minutos
      //--------------------------------------------------------------
      wsRetRecepcao.Url = txWS;
      //--------------------------------------------------------------
      wsRetRecepcao.ClientCertificates.Add(cert);
      //--------------------------------------------------------------

      //--------------------------------------------------------------
      // Passa parâmetros para comunicação via PROXY
      //--------------------------------------------------------------
      if (proxy != "") //--> Se o endereco do PROXY foi informado
      {
        // The proxy is set only when its address is non-empty; the second argument makes local
        // addresses bypass it, and usuario and senha become its credentials. The client also
        // carries a five-minute timeout, the looked-up URL and the certificate.
        System.Net.WebProxy myProxy  = new System.Net.WebProxy(proxy, true);
        myProxy.Credentials          = new System.Net.NetworkCredential(usuario, senha);
        wsRetRecepcao.Proxy          = myProxy;
      }
      //--------------------------------------------------------------

      //--------------------------------------------------------------
      // Envia o Cabeçalho e os Dados (NFe - Nota fiscal eletrônica) 
      // para a SEFAZ - Monta os dados a serem enviados.
      //--------------------------------------------------------------
      try
      {
        // msgCabec and msgDados are left holding the messages built here, even when the call
        // fails, so the caller can see what was sent.
        msgCabec = Str.QueSoh("PAA/AHgAbQBsACAAdgBlAHIAcwBpAG8AbgA9ACIAMQAuADAAIgAgAGUAbgBjAG8AZABpAG4AZwA9ACIAVQBUAEYALQA4ACIAIAA/AD4APABjAGEAYgBlAGMATQBzAGcAIAB4AG0AbABuAHMAPQAiAGgAdAB0AHAAOgAvAC8AdwB3AHcALgBwAG8AcgB0AGEAbABmAGkAcwBjAGEAbAAuAGkAbgBmAC4AYgByAC8AbgBmAGUAIgAgAHYAZQByAHMAYQBvAD0AIgAxAC4AMAAyACIAPgA8AHYAZQByAHMAYQBvAEQAYQBkAG8AcwA+ADEALgAxADAAPAAvAHYAZQByAHMAYQBvAEQAYQBkAG8AcwA+ADwALwBjAGEAYgBlAGMATQBzAGcAPgA=");

        // The request carries the caller's tipoAmbiente and the receipt number, trimmed and
        // left-padded with zeros to 15 characters, e.g. "12345" becomes "000000000012345"; a value
        // already 15 or more characters long is not changed.
        msgDados = Str.QueSoh("PAA/AHgAbQBsACAAdgBlAHIAcwBpAG8AbgA9ACIAMQAuADAAIgAgAGUAbgBjAG8AZABpAG4AZwA9ACIAVQBUAEYALQA4ACIAIAA/AD4APABjAG8AbgBzAFIAZQBjAGkATgBGAGUAIAB4AG0AbABuAHMAPQAiAGgAdAB0AHAAOgAvAC8AdwB3AHcALgBwAG8AcgB0AGEAbABmAGkAcwBjAGEAbAAuAGkAbgBmAC4AYgByAC8AbgBmAGUAIgAgAHYAZQByAHMAYQBvAD0AIgAxAC4AMQAwACIAPgA8AHQAcABBAG0AYgA+AA==") +
          tipoAmbiente.ToString() +
          Str.QueSoh("PAAvAHQAcABBAG0AYgA+ADwAbgBSAGUAYwA+AA==") +
          nroRecibo.Trim().PadLeft(15, '0') +
          Str.QueSoh("PC9uQ1VGPjwvY29uc1JlQ2lOZmU+");
        // The raw reply is kept in msgRetWS and is validated before it is parsed.
        msgRetWS = wsRetRecepcao.nfeRetRecepcao(msgCabec, msgDados);
      }
      catch (System.TimeoutException e)
      {
        // A timeout returns 21; the specific catches must come before the general one.
        msgResultado = Str.QueSoh("RQByAHIAbwA6ACAAVABpAG0AZQAgAE8AdQB0AA==") + e.Message;
        return 21;
      }
      catch (System.Security.Cryptography.CryptographicException e)
      {
        msgResultado = Str.QueSoh("RQByAHIAbwA6ACAARQB4AGMAZQDnAOMAbwAgAGQAYQAgAEIAaQBiAGwAaQBvAHQAZQBjAGEAIABDAHIAaQBwAHQAbwBnAHIAYQBmAGkAYwBhAA==") + e.Message;
        // A cryptographic failure, such as a certificate problem during the call, returns 22.
        return 22;
      }
      catch (Exception e)
      {
        // Any other failure returns 23, with its message passed through TrataRetornoWS.
        msgResultado = TrataRetornoWS(Str.QueSoh("RQByAHIAbwA6ACAA") + e.Message);
        return 23;
      }
      //--------------------------------------------------------------

      //-------------------------------------------------------------------
      // Valida o resultado retornado pela SEFAZ
      //-------------------------------------------------------------------
      resp = NFeValida.ValidaXML(msgRetWS, ConsultarRecibo , out msgResultado, out version, out txNFeValidaXML);
      // The reply is validated with kind 5; on failure, one of two messages replaces msgRetWS.
      if ( resp > 0 )
      {
        // When a fixed marker appears in the raw reply after its first character, msgRetWS is
        // replaced by a fixed text and 105 is returned, whatever code the validator gave.
        if (msgRetWS.IndexOf(Str.QueSoh("PABjAFMAdABhAHQAPgAxADAANQA8AC8AYwBTAHQAYQB0AD4A")) > 0)
        {
          msgRetWS = Str.QueSoh("TABvAHQAZQAgAGUAbQAgAHAAcgBvAGMAZQBzAHMAYQBtAGUAbgB0AG8AIAAtACAAKABlAHIAcgBvACAAbgBvACAAWABNAEwAIABkAGUAIAByAGUAdABvAHIAbgBvACkA");
          return 105;
        }
        else
        {
          // Other validation failures put the validator's text in msgRetWS and shift its code by
          // 23.
          msgRetWS = txNFeValidaXML + Str.QueSoh("");
          return resp + 23;
        }
      }
      //-------------------------------------------------------------------

      //-------------------------------------------------------------------
      // Carrega o retorno de envio para a SEFAZ
      //-------------------------------------------------------------------
      try
      {
        System.Xml.XmlDocument xmlDocWS = new System.Xml.XmlDocument();
        // Any exception in this block that no inner catch handles, including a parse failure here,
        // returns 34.
        xmlDocWS.LoadXml(msgRetWS);
        //-------------------------------------------------------------------

        //-------------------------------------------------------------------
        //Atribui o codigo da mensagem retornada pelo WS
        //-------------------------------------------------------------------
        try
        {
            // The reply's status is parsed into resp; a missing or non-numeric element returns 30.
            resp = int.Parse(xmlDocWS[Str.QueSoh("")][Str.QueSoh("YwBTAHQAYQB0AA==")].InnerText);
        }
        catch (Exception e)
        {
          msgResultado = Str.QueSoh("RQByAHIAbwA6ACAAdABhAGcAIABjAFMAdABhAHQAIABuAOMAbwAgAGwAbwBjAGEAbABpAHoAYQBkAG8AIABuAGEAIABtAGUAbgBzAGEAZwBlAG0AIABkAGUAIAByAGUAdABvAHIAbgBvAA==") + e.Message;
          return 30;
        }
        //-------------------------------------------------------------------

        //-------------------------------------------------------------------
        //Atribui a mensagem de retorno do Sefaz para a string msgResultado
        //-------------------------------------------------------------------
        try
        {
          // The service's message text becomes msgResultado; if it is missing, 31 is returned.
          msgResultado  = xmlDocWS[Str.QueSoh("")][Str.QueSoh("eABNAG8AdABpAHYAbwA=")].InnerText;
        }
        catch (Exception e)
        {
          msgResultado = Str.QueSoh("RQByAHIAbwA6ACAAdABhAGcAIAB4AE0AbwB0AGkAdgBvACAAbgDjAG8AIABsAG8AYwBhAGwAaQB6AGEAZABvACAAbgBhACAAbQBlAG4AcwBhAGcAZQBtACAAZABlACAAcgBlAHQAbwByAG4AbwA=") + e.Message;
          return 31;
        }
        //-------------------------------------------------------------------
        if (resp != 104)
        {
          // Any reply status other than 104 is returned as it stands with its message; only 104
          // goes on to look for this note's protocol.
          return resp;
        }

        //-------------------------------------------------------------------
        //Busca o protocolo protNFe de retorno do Sefaz para a NF-e enviada
        //-------------------------------------------------------------------
        string chaveNFe = NFeAssinada.Substring(NFeAssinada.IndexOf(Str.QueSoh("SQBkAD0AIgBOAEYAZQA=")) + 7, 44);
        
        // chaveNFe is the 44 characters that start 7 characters after a fixed marker in the raw
        // note text. Only the first protocol element is checked, and its outer XML must contain
        // that key beyond position 0, else 33.
        XmlNodeList nfeProt = xmlDocWS.GetElementsByTagName(Str.QueSoh("cAByAG8AdABOAEYAZQA="));
        if ( nfeProt[0].OuterXml.IndexOf(chaveNFe) > 0 )
        {
          try
          {
            // The protocol's own status replaces the reply's status; a missing or non-numeric
            // value returns 35.
            resp = int.Parse(  nfeProt[0][Str.QueSoh("aQBuAGYAUAByAG8AdAA=")][Str.QueSoh("YwBTAHQAYQB0AA==")].InnerText  );
            try
            {
              // This inner try also covers the protocol building below, so any exception from here
              // on, not only a missing message, returns 36.
              msgResultado = nfeProt[0][Str.QueSoh("aQBuAGYAUAByAG8AdAA=")][Str.QueSoh("eABNAG8AdABpAHYAbwA=")].InnerText;
              // Only statuses 100, 301 and 302 lead to procNFe being built; any other protocol
              // status is returned with its message and procNFe stays empty.
              if (resp == 100 || resp == 301 || resp == 302)
              {
                System.Xml.XmlDocument    xmlNFE  = new System.Xml.XmlDocument();
                // The signed note is parsed again, and its first element with the searched tag
                // name is both the source of the compared value and the part placed in procNFe.
                xmlNFE.LoadXml(NFeAssinada);
                XmlNodeList listaSigDigital = xmlNFE.GetElementsByTagName(Str.QueSoh("TgBGAGUA"));
                string nfeDigVal = listaSigDigital[0][Str.QueSoh("")][Str.QueSoh("UwBpAGcAbgBlAGQASQBuAGYAbwA=")][Str.QueSoh("UgBlAGYAZQByAGUAbgBjAGUA")][Str.QueSoh("")].InnerText.Trim();
                string protDigVal = nfeProt[0][Str.QueSoh("aQBuAGYAUAByAG8AdAA=")][Str.QueSoh("")].InnerText.Trim();

                // The trimmed value read from the note must equal the one read from the protocol;
                // on a mismatch 32 is returned with both values and procNFe stays empty.
                if (nfeDigVal ==  protDigVal )
                {
                  // procNFe is a fixed opening wrapper, then the note element's outer XML, then
                  // the protocol's outer XML, then a fixed closing tag.
                  procNFe = Str.QueSoh("PAA/AHgAbQBsACAAdgBlAHIAcwBpAG8AbgA9ACIAMQAuADAAIgAgAGUAbgBjAG8AZABpAG4AZwA9ACIAVQBUAEYALQA4ACIAPwA+ADwAbgBmAGUAUAByAG8AYwAgAHgAbQBsAG4AcwA9ACIAaAB0AHQAcAA6AC8ALwB3AHcAdwAuAHAAbwByAHQAYQBsAGYAaQBzAGMAYQBsAC4AaQBuAGYALgBiAHIALwBuAGYAZQAiACAAdgBlAHIAcwBhAG8APQAiADEALgAxADAAIgA+AA==") +
                              listaSigDigital[0].OuterXml + nfeProt[0].OuterXml +
                            Str.QueSoh("PC9uZmVQcm9jPg==");
                  // nroRecibo is passed by ref, so the caller's receipt number is replaced by the
                  // protocol number.
                  nroRecibo = nfeProt[0][Str.QueSoh("aQBuAGYAUAByAG8AdAA=")][Str.QueSoh("bgBQAHIAbwB0AA==")].InnerText;
                  //-------Devolve ao chamador o nro recibo com data e hora--
                  string tmpDat = nfeProt[0][Str.QueSoh("aQBuAGYAUAByAG8AdAA=")][Str.QueSoh("ZABoAFIAZQBjAGIAdABvAA==")].InnerText.Trim();
                  // The fixed offsets assume a "yyyy-MM-ddTHH:mm:ss" layout: characters 8-9, 5-6,
                  // 0-3 and 11-18 are rearranged into "dd/MM/yyyy HH:mm:ss" and appended after a
                  // space.
                  nroRecibo = nroRecibo + ' ' + tmpDat.Substring(8,2) + '/' + tmpDat.Substring(5,2) + '/' + tmpDat.Substring(0,4) + ' ' + tmpDat.Substring(11,8); 
                  // On success the protocol status is returned, not 0.
                  return resp;
                }
                else
                {
                  msgResultado = Str.QueSoh("RQByAHIAbwA6ACAAPABEAGkAZwBlAHMAdABWAGEAbAB1AGUAPgAgAGQAYQAgAE4ARgAtAGUAIAAoAA==") + nfeDigVal + Str.QueSoh("KQAgAGQAaQB2AGUAcgBnAGUAIABkAG8AIAA8AGQAaQBnAFYAYQBsAD4AIABkAG8AIABwAHIAbwB0AG8AYwBvAGwAbwAgACgA") + protDigVal + Str.QueSoh("KQA=");
                  return 32;
                }
              }
              return resp;
            }
            catch (Exception e)
            {
              msgResultado = Str.QueSoh("RQByAHIAbwA6ACAAdABhAGcAIAB4AE0AbwB0AGkAdgBvACAAbgDjAG8AIABsAG8AYwBhAGwAaQB6AGEAZABvACAAbgBvACAAUAByAG8AdABvAGMAbwBsAG8AIABkAGUAIAByAGUAdABvAHIAbgBvACAAKABwAHIAbwB0AE4ARgBlACkA") + e.Message;
              return 36;
            }
          }
          catch (Exception e)
          {
            msgResultado = Str.QueSoh("RQByAHIAbwA6ACAAdABhAGcAIABjAFMAdABhAHQAIABuAOMAbwAgAGwAbwBjAGEAbABpAHoAYQBkAG8AIABuAG8AIABQAHIAbwB0AG8AYwBvAGwAbwAgAGQAZQAgAHIAZQB0AG8AcgBuAG8AIAAoAHAAcgBvAHQATgBGAGUAKQA=") + e.Message;
            return 35;
          }
        }
        else
        {
          // resp is still 104 here, so the message shows that status together with the key that
          // was not found.
          msgResultado = Str.QueSoh("RQByAHIAbwA6ACAAQgB1AHMAYwBhACAAZABvACAAbABvAHQAZQAgAD0AIABbAA==") + resp + Str.QueSoh("XQAsACAAbQBhAHMAIABuAOMAbwAgAGUAeABpAHMAdABlACAAcAByAG8AdABvAGMAbwBsAG8AIABwAGEAcgBhACAAbwAgAGEAIABOAEYALQBlACAAYwBvAG0AIABjAGgAYQB2AGUAIABkAGUAIABhAGMAZQBzAHMAbwAgAD0AWwA=") + chaveNFe + Str.QueSoh("XQA=");
          return 33;
        }
      }
      catch (Exception e)
      {
        // Unexpected failures while reading the reply or the protocol return 34 with the
        // exception's message.
        msgResultado = Str.QueSoh("RQByAHIAbwA6ACAAaQBuAGUAcwBwAGUAcgBhAGQAbwAgAGEAbwAgAHQAcgBhAHQAYQByACAAbwAgAFgATQBMACAAZABvACAAcgBlAHQAbwByAG4AbwAgAGQAbwAgAFcAUwA=") + e.Message;
        return 34;
      }
    } //--> BuscaNFeSCAN
  }
}
