// Stand-in for the licence check that BuscaNFeSCAN asks before it works in production
// (tipoAmbiente 1). The licence server cannot be had here, so this stand-in always refuses.
namespace NFe_Util_PL005a
{
    public partial class Util
    {
        private bool VerificaLicenca(string cnpj, string licenca)
        {
            return false;
        }
    }
}
