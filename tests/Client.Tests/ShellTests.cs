/*
 * Two checks of the client's licensing code. The first is that AESThenHMAC round-trips a deadline
 * with a password from the resources, and returns null once one bit of the message changes. The
 * second is that CheckLicense refuses a licence whose signature the product key does not verify.
 */
using System;
using System.Text;
using Calnorel.Egaiska.Client.Licensing;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.Utils;
using Encryption;
using Xunit;

namespace Client.Tests
{
    public class ShellTests
    {
        [Fact]
        public void DeadlineEncryptionRoundTripsAndATamperedMessageDecryptsToNull()
        {
            // The deadline is a JSON string literal, quotes included, and must come back
            // unchanged.
            var deadline = "\"2030-01-01T10:00:00+03:00\"";
            var encrypted = AESThenHMAC.SimpleEncryptWithPassword(deadline, Resources.utmDocUrl);
            Assert.Equal(deadline, AESThenHMAC.SimpleDecryptWithPassword(encrypted, Resources.utmDocUrl));

            var tampered = Convert.FromBase64String(encrypted);
            // Flips the lowest bit of the middle byte. The authentication check makes decryption
            // return null instead of throwing or returning altered text.
            tampered[tampered.Length / 2] ^= 1;
            Assert.Null(AESThenHMAC.SimpleDecryptWithPassword(Convert.ToBase64String(tampered), Resources.utmDocUrl));
        }

        [Fact]
        public void CheckLicenseRefusesALicenceTheProductKeyDoesNotVerify()
        {
            var data = Encoding.UTF8.GetBytes("{\"CreatedOn\":\"2020-01-01T00:00:00+03:00\",\"Companies\":[{\"Inn\":\"7701234567\",\"FsrarId\":\"030000123456\",\"ExpiresOn\":\"2099-01-01T00:00:00+03:00\"}]}");
            // The licence is the base64 JSON body, a dot and a 128-byte base64 signature; the body
            // lists this INN and FSRAR ID with a far expiry.
            var licence = Convert.ToBase64String(data) + "." + Convert.ToBase64String(new byte[128]);

            var result = new LicenseService(Resources.egaisInfo, new TimeService(), new DeadlineService()).CheckLicense("7701234567", "030000123456", licence);

            // The refusal leaves no active licence and no expiry date.
            Assert.False(result.IsActiveLicense);
            Assert.Null(result.ExpiresOn);
        }
    }
}
