// Stand-in for the maker's licensing library as the client's LicenseService and LicenseForm call it.
// A licence text is "<base64 of the licence data>.<base64 of its signature>": the data is the UTF-8 JSON of
// LicenseInfo, the signature RSA PKCS#1 v1.5 over SHA-256 of the data. A licence passes only when the
// public key it is given verifies that signature; a blank key verifies nothing.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace Calnorel.Licensing
{
    public class RSAKey
    {
        internal RSAParameters? PublicKey { get; private set; }

        /// <summary>Imports a public key in the XML form of RSA.ToXmlString(false); a blank text leaves no key.</summary>
        public void ImportPublicKey(string key)
        {
            PublicKey = null;
            if (string.IsNullOrWhiteSpace(key)) return;
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(key);
                PublicKey = rsa.ExportParameters(false);
            }
        }
    }

    public class LicenseManager
    {
        private readonly RSAKey _key;
        private byte[] _data;
        private byte[] _signature;
        private LicenseInfo _info;

        public LicenseManager(RSAKey key) => _key = key;

        /// <summary>Reads a licence text; text that is not a licence throws and leaves the previous licence loaded.</summary>
        public void ImportLicense(string licenseText)
        {
            var parts = licenseText.Trim().Split('.');
            if (parts.Length != 2) throw new FormatException("Not a licence");
            var data = Convert.FromBase64String(parts[0]);
            var signature = Convert.FromBase64String(parts[1]);
            var info = JsonConvert.DeserializeObject<LicenseInfo>(Encoding.UTF8.GetString(data)) ?? throw new FormatException("Not a licence");
            _data = data;
            _signature = signature;
            _info = info;
        }

        public bool VerifyLicense()
        {
            if (_data == null || _key.PublicKey == null) return false;
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.ImportParameters(_key.PublicKey.Value);
                return rsa.VerifyData(_data, "SHA256", _signature);
            }
        }

        public LicenseInfo GetLicenseInfo() => _info;
    }

    public class LicenseInfo
    {
        public DateTimeOffset CreatedOn { get; set; }
        public List<CompanyLicenseInfo> Companies { get; set; } = new List<CompanyLicenseInfo>();
        public RouterLicenseInfo Router { get; set; }
    }

    public class CompanyLicenseInfo
    {
        public string Inn { get; set; }
        public string FsrarId { get; set; }
        public DateTimeOffset ExpiresOn { get; set; }
    }

    public class RouterLicenseInfo
    {
        public string Email { get; set; }
        public int AllowedConnections { get; set; }
        public DateTimeOffset ExpiresOn { get; set; }
    }
}
