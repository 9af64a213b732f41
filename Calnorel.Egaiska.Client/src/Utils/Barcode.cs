/*
 * Decides whether a scanned string is a marking code, a plain number or unknown. It also builds
 * the FsrarMark for a barcode. When the string is exactly 150 characters long, the mark's alcohol
 * code is filled in from a Program.Utm lookup.
 */
using Calnorel.Egaiska.Dto.Fsrar;

namespace Calnorel.Egaiska.Client.Utils
{
    public class Barcode
    {
        public enum BarcodeType
        {
            /// <summary>
            /// Undefined and NonType are aliases of Unknown, so all three compare equal.
            /// </summary>
            Unknown = 0x0,
            SimpleNumeric = 0x1,
            FsrarMark = 0x2,
            Undefined = Unknown,
            NonType = Unknown
        }

        public static BarcodeType DetectBarcodeType(string barcode)
        {
            // Passing companyId 0 means every 150-character string here triggers the
            // settings-company lookup.
            if (CreateNewFsrarMark(barcode, 0).IsValid)
                return BarcodeType.FsrarMark;
            long result;
            // Any value that parses as a signed 64-bit integer counts as numeric, including a
            // leading minus sign.
            return long.TryParse(barcode, out result) ? BarcodeType.SimpleNumeric : BarcodeType.Unknown;
        }

        public static FsrarMark CreateNewFsrarMark(string barcode, int companyId = 0)
        {
            var mark = new FsrarMark(barcode);
            if (barcode.Length == 150)
            {
                try
                {
                    // A companyId of zero or less falls back to the company named in settings. Any
                    // exception from either call is swallowed, so the mark comes back without
                    // AlcCode.
                    var id = companyId > 0 ? companyId : Program.Utm.GetCompanyInfo(Properties.Settings.Default.KKMFirstCompany).Id;
                    mark.AlcCode = Program.Utm.GetAlcCodeByMark(id, barcode).ToString();
                }
                catch
                {
                }
            }
            return mark;
        }
    }
}
