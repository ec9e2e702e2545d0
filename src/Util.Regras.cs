/*
 * Each alias passes its arguments through unchanged to the rule named in the comment above it, and
 * hands back that rule's result and message. ValidaFaixaValor, ValidaSiglaUF and ValidaDecimal
 * each have two aliases, so a change to one of those rules reaches both names. As the tests call
 * them, a rule returns true and fills mensagem when the value fails, and returns false when it
 * passes.
 */
namespace NFe_Util_PL005a
{
    /// <summary>
    /// The names under which the record validators call their field rules, each joined to the
    /// rule that it stands for.
    /// </summary>
    public partial class Util : NFe_Util_Interface
    {
        // ValidaCnpj
        internal static bool ValidateCompanyIdField(string valor, string linha, int codigoErro, string campo, out string mensagem) { return ValidaCnpj(valor, linha, codigoErro, campo, out mensagem); }

        // ValidaTamanhoTexto
        internal static bool ValidateText(string valor, string linha, int codigoErro, int minimo, int maximo, string campo, out string mensagem) { return ValidaTamanhoTexto(valor, linha, codigoErro, minimo, maximo, campo, out mensagem); }

        // ValidaTamanhoTextoOpcional
        internal static bool ValidateTextField(string valor, string linha, int codigoErro, int minimo, int maximo, string campo, out string mensagem) { return ValidaTamanhoTextoOpcional(valor, linha, codigoErro, minimo, maximo, campo, out mensagem); }

        // ValidaFaixaValor
        internal static bool ValidarNumero(string valor, string linha, int codigoErro, long minimo, long maximo, string campo, out string mensagem) { return ValidaFaixaValor(valor, linha, codigoErro, minimo, maximo, campo, out mensagem); }
        /// <summary>
        /// Same target as ValidarNumero. The range rule reports codigoErro for a non-number,
        /// codigoErro + 1 for a leading zero and codigoErro + 2 for a value outside minimo to
        /// maximo. With 1311 and a range of 0 to 2, "x" gives 1311, "00" gives 1312 and "3" gives
        /// 1313.
        /// </summary>
        internal static bool ValidateIntegerRange(string valor, string linha, int codigoErro, long minimo, long maximo, string campo, out string mensagem) { return ValidaFaixaValor(valor, linha, codigoErro, minimo, maximo, campo, out mensagem); }

        // ValidaSiglaUF
        internal static bool ValidateStateField(string valor, string linha, int codigoErro, string campo, out string mensagem) { return ValidaSiglaUF(valor, linha, codigoErro, campo, out mensagem); }
        /// <summary>
        /// Same target as ValidateStateField. A sigla the rule does not accept fails with
        /// codigoErro unchanged, as "XX" does with 1105.
        /// </summary>
        internal static bool ValidarUF(string valor, string linha, int codigoErro, string campo, out string mensagem) { return ValidaSiglaUF(valor, linha, codigoErro, campo, out mensagem); }

        // ValidaData
        internal static bool ValidateDateField(string valor, string linha, int codigoErro, string campo, out string mensagem) { return ValidaData(valor, linha, codigoErro, campo, out mensagem); }

        // ValidaValorEsperado
        internal static bool ValidarCodigo(string valor, string linha, int codigoErro, string campo, string esperado, out string mensagem) { return ValidaValorEsperado(valor, linha, codigoErro, campo, esperado, out mensagem); }

        // ValidaValorLista
        internal static bool ValidarCodigoLista(string valor, string linha, int codigoErro, string campo, string lista, out string mensagem) { return ValidaValorLista(valor, linha, codigoErro, campo, lista, out mensagem); }

        // ValidaDecimal
        internal static bool ValidarDecimal(string valor, string linha, int codigoErro, string formato, string campo, out string mensagem) { return ValidaDecimal(valor, linha, codigoErro, formato, campo, out mensagem); }
        /// <summary>
        /// Same target as ValidarDecimal. With formato TDec_1302, a value with 13 integer digits
        /// and one decimal passes, while 14 integer digits or three decimals fail. With TDec_0302,
        /// "1000" fails. Every failure keeps codigoErro unchanged.
        /// </summary>
        internal static bool ValidateDecimalField(string valor, string linha, int codigoErro, string formato, string campo, out string mensagem) { return ValidaDecimal(valor, linha, codigoErro, formato, campo, out mensagem); }

        // ValidaDecimalOpcional
        internal static bool ValidarDecimalOpcional(string valor, string linha, int codigoErro, string formato, string campo, out string mensagem) { return ValidaDecimalOpcional(valor, linha, codigoErro, formato, campo, out mensagem); }

        // ValidaCpf
        internal static bool ValidatePersonIdField(string valor, string linha, int codigoErro, string campo, out string mensagem) { return ValidaCpf(valor, linha, codigoErro, campo, out mensagem); }

        // ValidaCodigoMunicipio
        internal static bool ValidateCityCodeField(string valor, string linha, int codigoErro, string campo, out string mensagem) { return ValidaCodigoMunicipio(valor, linha, codigoErro, campo, out mensagem); }
    }
}
