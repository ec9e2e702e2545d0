// Stand-in for the hidden-string helper of the library, called as d.u (NFe_Util_PL005a),
// StringDecoder.Decode (NFe_Util_PL005b) and Str.QueSoh (NFe_Util_PL005a). The real helper turns
// the hidden literals back into text; this stand-in decodes nothing and hands each text back
// unchanged, so tags and messages come out in their hidden form.
namespace NFe_Util_PL005a
{
    internal static class d
    {
        internal static string u(string texto)
        {
            return texto;
        }
    }

    internal static class Str
    {
        internal static string QueSoh(string texto)
        {
            return d.u(texto);
        }
    }
}

namespace NFe_Util_PL005b
{
    internal static class StringDecoder
    {
        internal static string Decode(string texto)
        {
            return NFe_Util_PL005a.d.u(texto);
        }
    }
}
