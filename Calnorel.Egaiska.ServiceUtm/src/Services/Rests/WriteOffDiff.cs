/*
 * Per-alcohol-code record of four decimal amounts (Transfer, WriteOff, WriteOffShop, Shortage)
 * plus price and F2 id, compared by value.
 */
using System.Collections.Generic;

namespace Calnorel.Egaiska.ServiceUtm.Services.Rests
{
    public class WriteOffDiff
    {
        public string AlcCode { get; set; }
        public decimal Price { get; set; }
        public string F2RegId { get; set; }

        public decimal Transfer { get; set; }
        public decimal WriteOff { get; set; }
        public decimal WriteOffShop { get; set; }
        public decimal Shortage { get; set; }

        /// <summary>
        /// Equality compares AlcCode, Transfer, WriteOffShop and Shortage only; Price, F2RegId and
        /// WriteOff do not take part.
        /// </summary>
        public override bool Equals(object obj)
        {
            var diff = obj as WriteOffDiff;
            return diff != null &&
                   AlcCode == diff.AlcCode &&
                   Transfer == diff.Transfer &&
                   WriteOffShop == diff.WriteOffShop &&
                   Shortage == diff.Shortage;
        }

        public override int GetHashCode()
        {
            var hashCode = -1123819445;
            // The hash mixes the same four fields that Equals compares, so equal objects hash
            // alike; the multiply-add can overflow and wraps in the default unchecked context.
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(AlcCode);
            hashCode = hashCode * -1521134295 + Transfer.GetHashCode();
            hashCode = hashCode * -1521134295 + WriteOffShop.GetHashCode();
            hashCode = hashCode * -1521134295 + Shortage.GetHashCode();
            return hashCode;
        }
    }
}
