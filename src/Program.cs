/*
 * Creates a ConvencaoBLL, runs its menuInicial, then waits for a keypress before exiting.
 */
using System;
using Framework.BLL;

namespace Framework
{
    class Program
    {
        static void Main(string[] args)
        {
            ConvencaoBLL convencaoBll = new ConvencaoBLL();
            convencaoBll.menuInicial();
            Console.ReadKey();
        }
    }
}
