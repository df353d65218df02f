/*
 * Reads the four command-line arguments into a VerifySignatureParameters, verifies them with
 * ContractSigning and prints the result. The exit code is 2 for a wrong argument count, 0 when
 * IsOK is true and 1 otherwise.
 */
using System;
using SolraDex.Contract.Interop;

namespace SolraDex.Example
{
    /// <summary>
    /// Plays the COM host's part: verifies a contract through ContractSigning and prints the outcome
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: example <product name> <licence code> <activation key> <VAT code>");
                return 2;
            }

            // Only these four properties are set here; every other parameter is left unset.
            VerifySignatureParameters parameters = new VerifySignatureParameters
            {
                ProductName = args[0],
                LicenceCode = args[1],
                ActivationKey = args[2],
                VatCode = args[3]
            };
            VerifySignatureResult result = new ContractSigning().VerifySignature(parameters);

            Console.WriteLine("IsOK: " + result.IsOK);
            Console.WriteLine("NeedRegistration: " + result.NeedRegistration);
            Console.WriteLine("Description: " + result.Description());
            // Error is printed only when the result carries one.
            if (result.Error != null)
                Console.WriteLine("Error: {0} {1}", result.Error.Code, result.Error.Description);

            return result.IsOK ? 0 : 1;
        }
    }
}
