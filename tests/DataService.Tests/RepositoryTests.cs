/*
 * Round-trips entities through Repository on a database file in a temp folder. The static folder
 * and the DataDirectory set in the constructor point every Repository in this class at that one
 * folder. The Database collection keeps these tests from running beside DbServiceTests, which also
 * changes DataDirectory. A first context saves a company with a cash register, a confirm ticket
 * and a bonus card, and a second, separate context reads them back, so the checks do not depend on
 * the first context's tracked objects.
 */
using System;
using System.Data.Entity;
using System.IO;
using System.Linq;
using DataService.Data;
using DataService.Model;
using Xunit;

namespace DataService.Tests
{
    [Collection("Database")]
    public class RepositoryTests
    {
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "repo-" + Guid.NewGuid().ToString("N"));

        public RepositoryTests()
        {
            Directory.CreateDirectory(Folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", Folder);
        }

        [Fact]
        public void FreshDatabaseStoresAndFindsEntities()
        {
            var cardId = Guid.NewGuid();
            using (var repo = new Repository())
            {
                var company = new CompanyInfo { FsrarId = "030000123456", CompanyName = "Магазин \"Ромашка\"", Inn = "7700000000" };
                repo.CashRegisters.Add(new CashRegister { Number = "1", Name = "Касса", Company = company });
                repo.Documents.Add(new ConfirmTicket { Company = company, DocumentType = DocumentType.ConfirmTicketType, Body = "<Documents>" + new string('x', 5000) + "</Documents>" });
                repo.BonusCards.Add(new BonusCard { Id = cardId, Barcode = "2000000000015", Type = "Bonus", CreatedOn = new DateTime(2020, 1, 2) });
                repo.SaveChanges();
            }

            using (var repo = new Repository())
            {
                var register = repo.CashRegisters.Include(x => x.Company).Single(x => x.Company.FsrarId == "030000123456");
                Assert.Equal("Касса", register.Name);
                var ticket = repo.Documents.OfType<ConfirmTicket>().Single(x => x.Company_Id == register.Company.Id);
                // The body is 5000 filler characters plus 11 for the opening tag and 12 for the
                // closing one, so a length of 5023 shows the long text was stored whole.
                Assert.Equal(5000 + 23, ticket.Body.Length);
                Assert.Equal("2000000000015", repo.BonusCards.Single(x => x.Id == cardId).Barcode);
                Assert.Equal(register.Company.Id, repo.CompanyInfos.Single(x => x.CompanyName.Contains("Ромашка")).Id);
                // No stored name ends in Лютик, so this query must come back empty rather than
                // throw.
                Assert.Empty(repo.CompanyInfos.Where(x => x.CompanyName.EndsWith("Лютик")));

                // A second start on the same file finds the migrations applied and the model up to date.
                repo.Database.Initialize(true);
                Assert.True(repo.Database.CompatibleWithModel(true));
            }
        }
    }
}
