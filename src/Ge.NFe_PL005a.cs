/*
 * Builds fragments of element markup as strings, with one public method per group of values. Each
 * method starts a StringBuilder, appends fixed text and composite format strings returned by d.u,
 * fills them from its parameters through AppendFormat or the two private helpers, and returns the
 * joined text. MontaTagNumerica zero-pads a trimmed value, MontaTagTexto trims it and cuts it to a
 * maximum length, and both return nothing for a blank optional value. Several methods take already
 * built fragments as string parameters and append them verbatim, so callers build the inner parts
 * first and pass them in, for example lacres into vol, or veicTransp and vol into transportador.
 * Decimal values are formatted with a NumberFormatInfo whose decimal separator is overridden, so
 * the output does not follow the thread's current culture.
 */
namespace NFe_Util_PL005a
{
    using System;
    using System.Globalization;
    using System.Text;

    public partial class Util : NFe_Util_Interface
    {
        /// <summary>
        /// Assembles one block of identifying values in a fixed order. Each int is formatted
        /// through its own composite format string, and _NFref is appended verbatim, so callers
        /// pass "" when there is no reference, or the text returned by NFeRef or NFRef.
        /// </summary>
        public string identificador(int _cUF, int _cNF, string _natOp, int _indPag, int _mod, int _serie, int _nNF, DateTime _dEmi, DateTime _dSaiEnt, int _tpNF, string _cMunFG, string _NFref, int _tpImp, int _tpEmis, int _cDV, int _tpAmb, int _finNFe, int _procEmi, string _verProc)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(d.u("PABpAGQAZQA+AA=="));
            builder.AppendFormat(d.u(""), _cUF);
            builder.AppendFormat(d.u("PABjAE4ARgA+AHsAMAA6ADAAMAAwADAAMAAwADAAMAAwAH0APAAvAGMATgBGAD4A"), _cNF);
            // This text is mandatory: it is trimmed and cut to 60 characters, and its element is
            // emitted even when blank.
            builder.Append(MontaTagTexto(true, d.u(""), _natOp, 60));
            builder.AppendFormat(d.u(""), _indPag);
            builder.AppendFormat(d.u("PABtAG8AZAA+AHsAMAA6ADAAMAB9ADwALwBtAG8AZAA+AA=="), _mod);
            builder.AppendFormat(d.u("PABzAGUAcgBpAGUAPgB7ADAAOgAwAH0APAAvAHMAZQByAGkAZQA+AA=="), _serie);
            builder.AppendFormat(d.u("PABuAE4ARgA+AHsAMAA6ADAAfQA8AC8AbgBOAEYAPgA="), _nNF);
            builder.AppendFormat(d.u(""), _dEmi);
            // The exit date is written only when it is not DateTime.MinValue and its formatted
            // text differs from a fixed comparison string. Otherwise its element is left out
            // entirely.
            if ((_dSaiEnt != DateTime.MinValue) && (_dSaiEnt.ToString(d.u("eQB5AHkAeQAtAE0ATQAtAGQAZAA=")) != d.u("MQA4ADkAOQAtADEAMgAtADMAMAA=")))
            {
                builder.AppendFormat(d.u("PABkAFMAYQBpAEUAbgB0AD4AewAwADoAeQB5AHkAeQAtAE0ATQAtAGQAZAB9ADwALwBkAFMAYQBpAEUAbgB0AD4A"), _dSaiEnt);
            }
            builder.AppendFormat(d.u("PAB0AHAATgBGAD4AewAwADoAMAB9ADwALwB0AHAATgBGAD4A"), _tpNF);
            // This value is mandatory and zero-padded to 7 digits, so "355030" becomes "0355030".
            // Longer input is kept whole, not cut.
            builder.Append(MontaTagNumerica(true, d.u("YwBNAHUAbgBGAEcA"), _cMunFG, 7));
            builder.Append(_NFref);
            builder.AppendFormat(d.u("PAB0AHAASQBtAHAAPgB7ADAAOgAwAH0APAAvAHQAcABJAG0AcAA+AA=="), _tpImp);
            builder.AppendFormat(d.u(""), _tpEmis);
            builder.AppendFormat(d.u("PABjAEQAVgA+AHsAMAA6ADAAfQA8AC8AYwBEAFYAPgA="), _cDV);
            builder.AppendFormat(d.u("PAB0AHAAQQBtAGIAPgB7ADAAOgAwAH0APAAvAHQAcABBAG0AYgA+AA=="), _tpAmb);
            builder.AppendFormat(d.u(""), _finNFe);
            builder.AppendFormat(d.u(""), _procEmi);
            // Applies the same pad, cut and trim as MontaTagTexto, inline. A 25-character version
            // string keeps its first 20 characters, and trailing spaces left by the cut are
            // removed. A null _verProc throws NullReferenceException.
            builder.Append(d.u("PAB2AGUAcgBQAHIAbwBjAD4A") + _verProc.PadRight(20, ' ').Substring(0, 20).Trim() + d.u("PAAvAHYAZQByAFAAcgBvAGMAPgA="));
            builder.Append(d.u(""));
            return builder.ToString();
        }

        public string NFeRef(string _NFe)
        {
            StringBuilder builder = new StringBuilder();
            // Only the exact empty string yields "". A whitespace-only or null value still goes
            // through the format string.
            if (_NFe != "")
            {
                return builder.AppendFormat(d.u("PABOAEYAcgBlAGYAPgA8AHIAZQBmAE4ARgBlAD4AewAwADoARAA0ADQAfQA8AC8AcgBlAGYATgBGAGUAPgA8AC8ATgBGAHIAZQBmAD4A"), _NFe).ToString();
            }
            return "";
        }

        /// <summary>
        /// All six values are emitted unconditionally. _AAMM is zero-padded to 4 digits and _CNPJ
        /// to 14.
        /// </summary>
        public string NFRef(int _cUF, string _AAMM, string _CNPJ, int _mod, int _serie, int _nNF)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(d.u("PABOAEYAcgBlAGYAPgA8AHIAZQBmAE4ARgA+AA=="));
            builder.AppendFormat(d.u("PABjAFUARgA+AHsAMAA6ADAAfQA8AC8AYwBVAEYAPgA="), _cUF);
            builder.Append(MontaTagNumerica(true, d.u("QQBBAE0ATQA="), _AAMM, 4));
            builder.Append(MontaTagNumerica(true, d.u("QwBOAFAASgA="), _CNPJ, 14));
            builder.AppendFormat(d.u("PABtAG8AZAA+AHsAMAA6ADAAMAB9ADwALwBtAG8AZAA+AA=="), _mod);
            builder.AppendFormat(d.u("PABzAGUAcgBpAGUAPgB7ADAAOgAwAH0APAAvAHMAZQByAGkAZQA+AA=="), _serie);
            builder.AppendFormat(d.u("PABuAE4ARgA+AHsAMAA6ADAAfQA8AC8AbgBOAEYAPgA="), _nNF);
            builder.Append(d.u(""));
            return builder.ToString();
        }

        public string avulsa(string _CNPJ, string _xOrgao, string _matr, string _xAgente, string _fone, string _UF, string _nDAR, DateTime _dEmi, double _vDAR, string _repEmi, DateTime _dPag)
        {
            // The NumberFormatInfo is built on each call with its decimal separator overridden, so
            // the formatting of _vDAR and the dates does not depend on the thread's current
            // culture.
            NumberFormatInfo nfi = new CultureInfo(d.u("ZQBuAC0AVQBTAA=="), false).NumberFormat;
            nfi.NumberDecimalSeparator = d.u("LgA=");
            StringBuilder builder = new StringBuilder();
            builder.Append(d.u("PABhAHYAdQBsAHMAYQA+AA=="));
            // PadLeft is applied without a cut: "12345" becomes "00000000012345", while a value
            // over 14 characters passes through unchanged.
            builder.Append(d.u("PABDAE4AUABKAD4A") + _CNPJ.Trim().PadLeft(14, '0') + d.u(""));
            // Each free-text field is padded, cut to its maximum and re-trimmed. The maximum is 60
            // here, 10 for the phone and 2 for UF. A null argument throws NullReferenceException.
            builder.Append(d.u("PAB4AE8AcgBnAGEAbwA+AA==") + _xOrgao.PadRight(60, ' ').Substring(0, 60).Trim() + d.u(""));
            builder.Append(d.u("PABtAGEAdAByAD4A") + _matr.PadRight(60, ' ').Substring(0, 60).Trim() + d.u("PAAvAG0AYQB0AHIAPgA="));
            builder.Append(d.u("") + _xAgente.PadRight(60, ' ').Substring(0, 60).Trim() + d.u(""));
            builder.Append(d.u("") + _fone.PadRight(10, ' ').Substring(0, 10).Trim() + d.u("PAAvAGYAbwBuAGUAPgA="));
            builder.Append(d.u("PABVAEYAPgA=") + _UF.PadRight(2, ' ').Substring(0, 2).Trim() + d.u("PAAvAFUARgA+AA=="));
            builder.Append(d.u("PABuAEQAQQBSAD4A") + _nDAR.PadRight(60, ' ').Substring(0, 60).Trim() + d.u("PAAvAG4ARABBAFIAPgA="));
            builder.AppendFormat(nfi, d.u(""), _dEmi);
            builder.AppendFormat(nfi, d.u("PAB2AEQAQQBSAD4AewAwADoAMAAuADAAMAB9ADwALwB2AEQAQQBSAD4A"), _vDAR);
            builder.Append(d.u("PAByAGUAcABFAG0AaQA+AA==") + _repEmi.PadRight(60, ' ').Substring(0, 60).Trim() + d.u("PAAvAHIAZQBwAEUAbQBpAD4A"));
            // The payment date follows the same omission rule as the exit date in identificador:
            // it is skipped when it is MinValue or when it formats to the fixed comparison string.
            if ((_dPag != DateTime.MinValue) && (_dPag.ToString(d.u("eQB5AHkAeQAtAE0ATQAtAGQAZAA=")) != d.u("MQA4ADkAOQAtADEAMgAtADMAMAA=")))
            {
                builder.AppendFormat(nfi, d.u("PABkAFAAYQBnAD4AewAwADoAeQB5AHkAeQAtAE0ATQAtAGQAZAB9ADwALwBkAFAAYQBnAD4A"), _dPag);
            }
            builder.Append(d.u("PAAvAGEAdgB1AGwAcwBhAD4A"));
            return builder.ToString();
        }

        /// <summary>
        /// Wraps already built fragments in a fixed order. Each fragment parameter is appended as
        /// is, so an empty string simply leaves that part out.
        /// </summary>
        public string transportador(string _modFrete, string _transporta, string _retTransp, string _veicTransp, string _reboque, string _vol)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(d.u("PAB0AHIAYQBuAHMAcAA+AA=="));
            // This value is mandatory and padded to 1 digit, so a blank _modFrete becomes "0".
            builder.Append(MontaTagNumerica(true, d.u(""), _modFrete, 1));
            builder.Append(_transporta);
            builder.Append(_retTransp);
            builder.Append(_veicTransp);
            builder.Append(_reboque);
            builder.Append(_vol);
            builder.Append(d.u("PAAvAHQAcgBhAG4AcwBwAD4A"));
            return builder.ToString();
        }

        public string transporta(string _CNPJ, string _CPF, string _xNome, string _IE, string _xEnder, string _xMun, string _UF)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(d.u("PAB0AHIAYQBuAHMAcABvAHIAdABhAD4A"));
            // CPF takes precedence when both are given. If both are null or empty, no document
            // element is written.
            if (!string.IsNullOrEmpty(_CPF))
            {
                builder.Append(MontaTagNumerica(true, d.u("QwBQAEYA"), _CPF, 11));
            }
            else if (!string.IsNullOrEmpty(_CNPJ))
            {
                builder.Append(MontaTagNumerica(true, d.u("QwBOAFAASgA="), _CNPJ, 14));
            }
            // All remaining fields are optional, and a blank value produces no element at all.
            builder.Append(MontaTagTexto(false, d.u("eABOAG8AbQBlAA=="), _xNome, 60));
            builder.Append(MontaTagTexto(false, d.u("SQBFAA=="), _IE, 14));
            builder.Append(MontaTagTexto(false, d.u("eABFAG4AZABlAHIA"), _xEnder, 60));
            builder.Append(MontaTagTexto(false, d.u("eABNAHUAbgA="), _xMun, 60));
            builder.Append(MontaTagTexto(false, d.u("VQBGAA=="), _UF, 2));
            builder.Append(d.u("PAAvAHQAcgBhAG4AcwBwAG8AcgB0AGEAPgA="));
            // When the built text equals a fixed string from d.u, the method returns "" instead,
            // so callers can pass the result straight to transportador.
            if (builder.ToString() == d.u("PAB0AHIAYQBuAHMAcABvAHIAdABhAD4APAAvAHQAcgBhAG4AcwBwAG8AcgB0AGEAPgA="))
            {
                return "";
            }
            return builder.ToString();
        }

        public string retTransp(double _vServ, double _vBCRet, double _pICMSRet, double _vICMSRet, int _CFOP, string _cMunFG)
        {
            NumberFormatInfo nfi = new CultureInfo(d.u("ZQBuAC0AVQBTAA=="), false).NumberFormat;
            nfi.NumberDecimalSeparator = d.u("LgA=");
            StringBuilder builder = new StringBuilder();
            builder.Append(d.u("PAByAGUAdABUAHIAYQBuAHMAcAA+AA=="));
            // Each number goes through its own format string with the overridden separator.
            // _cMunFG is required and zero-padded to 7 digits.
            builder.AppendFormat(nfi, d.u("PAB2AFMAZQByAHYAPgB7ADAAOgAwAH0APAAvAHYAUwBlAHIAdgA+AA=="), _vServ);
            builder.AppendFormat(nfi, d.u("PAB2AEIAQwBSAGUAdAA+AHsAMAA6ADAALgAwADAAfQA8AC8AdgBCAEMAUgBlAHQAPgA="), _vBCRet);
            builder.AppendFormat(nfi, d.u("PABwAEkAQwBNAFMAUgBlAHQAPgB7ADAAOgAwAC4AMAAwAH0APAAvAHAASQBDAE0AUwBSAGUAdAA+AA=="), _pICMSRet);
            builder.AppendFormat(nfi, d.u("PAB2AEkAQwBNAFMAUgBlAHQAPgB7ADAAOgAwAC4AMAAwAH0APAAvAHYASQBDAE0AUwBSAGUAdAA+AA=="), _vICMSRet);
            builder.AppendFormat(nfi, d.u("PABDAEYATwBQAD4AewAwADoAMAAwADAAMAB9ADwALwBDAEYATwBQAD4A"), _CFOP);
            builder.Append(MontaTagNumerica(true, d.u("YwBNAHUAbgBGAEcA"), _cMunFG, 7));
            builder.Append(d.u("PAAvAHIAZQB0AFQAcgBhAG4AcwBwAD4A"));
            return builder.ToString();
        }

        public string veicTransp(string _placa, string _UF, string _RNTC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(d.u("PAB2AGUAaQBjAFQAcgBhAG4AcwBwAD4A"));
            // Plate and UF are mandatory and always emitted, cut to 8 and 2 characters. RNTC is
            // optional and dropped when blank.
            builder.Append(MontaTagTexto(true, d.u(""), _placa, 8));
            builder.Append(MontaTagTexto(true, d.u("VQBGAA=="), _UF, 2));
            builder.Append(MontaTagTexto(false, d.u("UgBOAFQAQwA="), _RNTC, 20));
            builder.Append(d.u("PAAvAHYAZQBpAGMAVAByAGEAbgBzAHAAPgA="));
            return builder.ToString();
        }

        public string reboque(string _placa, string _UF, string _RNTC)
        {
            StringBuilder builder = new StringBuilder();
            // Follows the same rules as veicTransp and differs only in the wrapping strings.
            builder.Append(d.u("PAByAGUAYgBvAHEAdQBlAD4A"));
            builder.Append(MontaTagTexto(true, d.u(""), _placa, 8));
            builder.Append(MontaTagTexto(true, d.u("VQBGAA=="), _UF, 2));
            builder.Append(MontaTagTexto(false, d.u("UgBOAFQAQwA="), _RNTC, 20));
            builder.Append(d.u("PAAvAHIAZQBiAG8AcQB1AGUAPgA="));
            return builder.ToString();
        }

        public string vol(double _qVol, string _esp, string _marca, string _nVol, double _pesoL, double _pesoB, string _lacres)
        {
            NumberFormatInfo nfi = new CultureInfo(d.u("ZQBuAC0AVQBTAA=="), false).NumberFormat;
            nfi.NumberDecimalSeparator = d.u("LgA=");
            StringBuilder builder = new StringBuilder();
            builder.Append(d.u("PAB2AG8AbAA+AA=="));
            // Quantity and weights are written only when strictly positive. Zero, negative values
            // and NaN (NaN > 0.0 is false) all omit the element.
            if (_qVol > 0.0)
            {
                builder.AppendFormat(nfi, d.u(""), _qVol);
            }
            builder.Append(MontaTagTexto(false, d.u("ZQBzAHAA"), _esp, 60));
            builder.Append(MontaTagTexto(false, d.u(""), _marca, 60));
            builder.Append(MontaTagTexto(false, d.u("bgBWAG8AbAA="), _nVol, 60));
            if (_pesoL > 0.0)
            {
                builder.AppendFormat(nfi, d.u("PABwAGUAcwBvAEwAPgB7ADAAOgAwAC4AMAAwADAAfQA8AC8AcABlAHMAbwBMAD4A"), _pesoL);
            }
            if (_pesoB > 0.0)
            {
                builder.AppendFormat(nfi, d.u("PABwAGUAcwBvAEIAPgB7ADAAOgAwAC4AMAAwADAAfQA8AC8AcABlAHMAbwBCAD4A"), _pesoB);
            }
            // Appended verbatim, so pass the result of lacres, or "" when there is none.
            builder.Append(_lacres);
            builder.Append(d.u("PAAvAHYAbwBsAD4A"));
            return builder.ToString();
        }

        public string lacres(string _lacre)
        {
            StringBuilder builder = new StringBuilder();
            // A blank _lacre makes MontaTagTexto return "", which leaves builder empty, so the
            // method returns "" with no wrapper. Otherwise the single trimmed element is wrapped,
            // so " A1 " ends up holding "A1".
            builder.Append(MontaTagTexto(false, d.u("bgBMAGEAYwByAGUA"), _lacre, 60));
            if (builder.Length > 0)
            {
                return d.u("PABsAGEAYwByAGUAcwA+AA==") + builder.ToString() + d.u("");
            }
            return builder.ToString();
        }

        /// <summary>
        /// Builds "&lt;tag&gt;value&lt;/tag&gt;" with the trimmed value left-padded with '0' to
        /// tamanho. For example, tag "x", value "123" and tamanho 11 give
        /// "&lt;x&gt;00000000123&lt;/x&gt;". PadLeft never shortens, so longer values stay whole. A
        /// non-mandatory blank or whitespace-only value returns "". valor must not be null, since
        /// Trim is called on both paths.
        /// </summary>
        private string MontaTagNumerica(bool obrigatorio, string tag, string valor, int tamanho)
        {
            if (!obrigatorio && (valor.Trim() == ""))
            {
                return "";
            }
            return "<" + tag + ">" + valor.Trim().PadLeft(tamanho, '0') + "</" + tag + ">";
        }

        /// <summary>
        /// Trims, pads right, takes the first tamanho characters and trims again, so the content
        /// has at most tamanho characters and no edge spaces. For example, "AB CD EF" with tamanho
        /// 3 becomes "AB " and then "AB". A mandatory blank value yields an element with empty
        /// content, while an optional one yields "".
        /// </summary>
        private string MontaTagTexto(bool obrigatorio, string tag, string valor, int tamanho)
        {
            if (!obrigatorio && (valor.Trim() == ""))
            {
                return "";
            }
            return "<" + tag + ">" + valor.Trim().PadRight(tamanho, ' ').Substring(0, tamanho).Trim() + "</" + tag + ">";
        }
    }
}
