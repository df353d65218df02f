/*
 * Checks DigitalSign.Check. It succeeds for the strong-named library, reporting its assembly
 * version and putting its public key token in Issuer as lowercase hex (8 bytes, 16 characters). It
 * fails with an empty version for an assembly without a strong name or for a missing file.
 */
using Solradex.LU;
using Xunit;

namespace Tests.SolraDex
{
    public class DigitalSignTests
    {
        [Fact]
        public void Check_IsTrueOnlyForAStrongNamedAssemblyThatIsThere()
        {
            DigitalSign sign = new DigitalSign();

            Assert.True(sign.Check("Solradex.LU.dll", out string version));
            Assert.Equal(typeof(DigitalSign).Assembly.GetName().Version.ToString(), version);
            Assert.Equal(System.Convert.ToHexStringLower(typeof(DigitalSign).Assembly.GetName().GetPublicKeyToken()), sign.Issuer);
            Assert.Equal(16, sign.Issuer.Length);

            Assert.False(sign.Check("Tests.dll", out version));
            Assert.Equal("", version);
            Assert.False(sign.Check("Missing.dll", out version));
            Assert.Equal("", version);
        }
    }
}
