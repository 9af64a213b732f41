using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace Calnorel.Egaiska.Dto.Fsrar
{
    /// <summary>
    /// Excise (FSRAR) mark read from a bottle: the scanned text and the alcohol code it carries.
    /// A 68-character PDF417 mark holds the alcohol code in base 36 (characters 4 to 19); a
    /// 150-character DataMatrix mark does not, so its code stays "-" until the caller sets it from
    /// a lookup. Setting MarkSource decodes AlcCode again, so one object can be reused line by line.
    /// Passed over WCF (CreateNewFsrarMark): MarkSource is sent before AlcCode so a looked-up code
    /// survives.
    /// </summary>
    [DataContract]
    public class FsrarMark
    {
        private string _markSource;

        public FsrarMark()
        {
        }

        public FsrarMark(string markSource)
        {
            MarkSource = markSource;
        }

        [DataMember(Order = 0)]
        public string MarkSource
        {
            get => _markSource;
            set
            {
                _markSource = value;
                AlcCode = "-";
                if (IsValid && value.Length == 68)
                {
                    decimal code = 0;
                    foreach (char c in value.Substring(3, 16))
                    {
                        code = code * 36 + (c <= '9' ? c - '0' : c - 'A' + 10);
                    }
                    AlcCode = code.ToString("0", CultureInfo.InvariantCulture).PadLeft(19, '0');
                }
            }
        }

        [DataMember(Order = 1)]
        public string AlcCode { get; set; }

        /// <summary>
        /// 68 (PDF417) or 150 (DataMatrix) characters, digits and capital Latin letters only.
        /// </summary>
        public bool IsValid =>
            _markSource != null
            && (_markSource.Length == 68 || _markSource.Length == 150)
            && _markSource.All(c => (c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z'));
    }
}
