using System.Collections.Generic;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.Controls
{
    /// <summary>
    /// Companies are the same when both their Id and their FSRAR id match.
    /// </summary>
    public class CompanyInfoComparer : IEqualityComparer<CompanyInfoVm>
    {
        public bool Equals(CompanyInfoVm x, CompanyInfoVm y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x == null || y == null) return false;
            return x.Id == y.Id && x.FsrarId == y.FsrarId;
        }

        public int GetHashCode(CompanyInfoVm obj)
        {
            return obj.Id.GetHashCode() ^ (obj.FsrarId?.GetHashCode() ?? 0);
        }
    }
}
