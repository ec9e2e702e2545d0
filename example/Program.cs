using System;
using System.Globalization;
using NFe_Util_PL005a;

namespace Example
{
    // Builds the transport group (transp) of an NF-e as a caller does, from the pieces that the
    // library builds, and prints them. The tags come out in their hidden form: the hidden-string
    // helper is a stand-in that decodes nothing. vol formats its numbers with a culture whose name
    // is hidden too, so with the stand-in it stops on that name; the example says so and goes on
    // without the volume.
    internal static class Program
    {
        private static void Main()
        {
            NFe_Util_Interface util = new Util();

            string transporta = util.transporta("12345678000195", "", "Transportadora Exemplo Ltda", "110042490114", "Rua das Flores, 100", "Sao Paulo", "SP");
            string veicTransp = util.veicTransp("ABC1234", "SP", "");
            string lacres = util.lacres("L-000123");
            string vol;
            try
            {
                vol = util.vol(3, "Caixa", "Exemplo", "1", 12.5, 13.25, lacres);
            }
            catch (CultureNotFoundException e)
            {
                Console.WriteLine("vol stopped on the hidden culture name: " + e.Message.Split('\n')[0]);
                vol = "";
            }
            string transportador = util.transportador("0", transporta, "", veicTransp, "", vol);

            Console.WriteLine("transporta:    " + transporta);
            Console.WriteLine("veicTransp:    " + veicTransp);
            Console.WriteLine("lacres:        " + lacres);
            Console.WriteLine("vol:           " + vol);
            Console.WriteLine("transportador: " + transportador);
        }
    }
}
