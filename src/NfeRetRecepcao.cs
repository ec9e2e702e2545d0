/*
 * SOAP client with one call, nfeRetRecepcao. It posts a header message and a data message as two
 * strings in a document/literal wrapped request to the inherited Url, and returns the text of
 * nfeRetRecepcaoResult.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace NFe_Util_PL005a.nfeRetRecepcao
{
    /// <summary>
    /// Cliente SOAP do web service NfeRetRecepcao (resultado do processamento do lote).
    /// </summary>
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "NfeRetRecepcaoSoap", Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetRecepcao")]
    public partial class NfeRetRecepcao : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetRecepcao/nfeRetRecepcao", RequestNamespace = "http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetRecepcao", ResponseNamespace = "http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetRecepcao", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("nfeRetRecepcaoResult")]
        public string nfeRetRecepcao(string nfeCabecMsg, string nfeDadosMsg)
        {
            // Invoke sends the arguments in this order, and the single return value comes back as
            // results[0], which is cast to string.
            object[] results = this.Invoke("nfeRetRecepcao", new object[] { nfeCabecMsg, nfeDadosMsg });
            return ((string)(results[0]));
        }
    }
}
