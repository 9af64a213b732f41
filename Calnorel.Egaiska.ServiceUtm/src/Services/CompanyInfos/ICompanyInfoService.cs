/*
 * A contract with one operation, EnsureCurrentCompany, which takes no arguments and returns
 * nothing.
 */
namespace Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos
{
    public interface ICompanyInfoService
    {
        void EnsureCurrentCompany();
    }
}
