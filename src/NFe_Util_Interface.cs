/*
 * Declares what a caller sees of Util: builders that each return one NF-e group as an XML string,
 * the schema check ValidaXML and BuscaNFeSCAN. Groups nest by passing strings. The lacres string
 * goes into vol, and the strings of transporta, retTransp, veicTransp, reboque and vol go into
 * transportador.
 */
using System;

namespace NFe_Util_PL005a
{
    /// <summary>
    /// The public methods of Util that a caller uses.
    /// </summary>
    public interface NFe_Util_Interface
    {
        string identificador(int _cUF, int _cNF, string _natOp, int _indPag, int _mod, int _serie, int _nNF, DateTime _dEmi, DateTime _dSaiEnt, int _tpNF, string _cMunFG, string _NFref, int _tpImp, int _tpEmis, int _cDV, int _tpAmb, int _finNFe, int _procEmi, string _verProc);
        string NFeRef(string _NFe);
        string NFRef(int _cUF, string _AAMM, string _CNPJ, int _mod, int _serie, int _nNF);
        string avulsa(string _CNPJ, string _xOrgao, string _matr, string _xAgente, string _fone, string _UF, string _nDAR, DateTime _dEmi, double _vDAR, string _repEmi, DateTime _dPag);
        /// <summary>
        /// Writes modFrete and then the five group strings verbatim in this order, so an empty
        /// group adds nothing.
        /// </summary>
        string transportador(string _modFrete, string _transporta, string _retTransp, string _veicTransp, string _reboque, string _vol);
        string transporta(string _CNPJ, string _CPF, string _xNome, string _IE, string _xEnder, string _xMun, string _UF);
        string retTransp(double _vServ, double _vBCRet, double _pICMSRet, double _vICMSRet, int _CFOP, string _cMunFG);
        string veicTransp(string _placa, string _UF, string _RNTC);
        string reboque(string _placa, string _UF, string _RNTC);
        string vol(double _qVol, string _esp, string _marca, string _nVol, double _pesoL, double _pesoB, string _lacres);
        string lacres(string _lacre);
        int ValidaXML(string xml, int tipo, out string msgResultado, out int version, out string txValidaXML);
        /// <summary>
        /// A NF-e that fails ValidaXML comes back with that check's code and message, and procNFe
        /// stays empty.
        /// </summary>
        int BuscaNFeSCAN(string siglaWS, int tipoAmbiente, string siglaUF, ref string NFeAssinada, ref string nroRecibo, out string procNFe, string nomeCertificado, out string msgCabec, out string msgDados, out string msgRetWS, out string msgResultado, string proxy, string usuario, string senha, string licenca);
    }
}
