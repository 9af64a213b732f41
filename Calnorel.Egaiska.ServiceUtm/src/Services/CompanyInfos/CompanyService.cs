/*
 * Keeps the company id given at construction and passes it to Service.EnsureCurrentCompany on
 * every call.
 */
namespace Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos
{
    public class CompanyService : ICompanyInfoService
    {
        /// <summary>
        /// Set only in the constructor, so every call uses the same id.
        /// </summary>
        readonly int _companyId;

        public CompanyService(int companyId)
        {
            _companyId = companyId;
        }

        public void EnsureCurrentCompany()
        {
            Service.EnsureCurrentCompany(_companyId);
        }
    }
}
