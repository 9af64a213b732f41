/*
 * Reads and writes cash register records, converting between the CashRegister entity and the
 * CashRegisterVm view model. Each internal method opens its own Repository and disposes it before
 * returning, so results are materialised with ToList or Map inside the using block. Receipt
 * counter updates attach a key-only stub or the caller's entity instead of loading the row, so
 * only CurrentCheque is written. UpdateCashRegister and the two counter methods return without
 * saving on a null argument, an unknown company or register, a zero id, or a receipt number below
 * 1.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    static class CashRegisterService
    {
        /// <summary>
        /// Inserts when Id is 0 and otherwise overwrites the existing row. Both paths go through
        /// the same Map, so the stored company is always the CompanyInfo looked up by CompanyId.
        /// </summary>
        internal static void UpdateCashRegister(CashRegisterVm registerVm)
        {
            if (registerVm == null)
                return;

            using (var repo = new Repository())
            {
                CashRegister cashRegister;

                // Find checks entities already tracked by the context before querying. A company
                // id with no row ends the update, so this method never saves a register without a
                // company.
                CompanyInfo ci = repo.CompanyInfos.Find(registerVm.CompanyId);
                if (ci == null)
                    return;

                if (registerVm.Id == 0)
                {
                    cashRegister = new CashRegister();
                    Map(cashRegister, registerVm, ci);
                    repo.CashRegisters.Add(cashRegister);
                }
                else
                {
                    // A non-zero Id that matches no row is dropped without error rather than
                    // turned into an insert.
                    cashRegister = repo.CashRegisters.Find(registerVm.Id);
                    if (cashRegister == null)
                        return;

                    Map(cashRegister, registerVm, ci);
                }
                
                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Copies the editable fields and links the already-loaded company. The view model's
        /// CompanyName, CompanyAddress, Inn and Kpp are not read, so they cannot change company
        /// data.
        /// </summary>
        private static void Map(CashRegister register, CashRegisterVm registerVm, CompanyInfo company)
        {
            register.Id = registerVm.Id;
            register.Number = registerVm.Number;
            register.CurrentCheque = registerVm.CurrentCheque;
            register.CurrentShift = registerVm.CurrentShift;
            register.Company = company;
            register.Name = registerVm.Name;
            register.Type = registerVm.Type;
            register.COMPort = registerVm.COMPort;
            register.COMPortSpeed = registerVm.COMPortSpeed;
            register.Active54 = registerVm.Active54;
            register.AdminPassword = registerVm.AdminPassword;
            register.KashierPassword = registerVm.KashierPassword;
        }

        /// <summary>
        /// Returns null if register is null, which happens when GetCashRegisterByNumber finds no match.
        /// </summary>
        private static CashRegisterVm Map(CashRegister register, CashRegisterVm registerVm)
        {
            if (register == null)
                return null;

            registerVm.Id = register.Id;
            // register.Company must already be loaded, which the Include in
            // GetCashRegisterByNumber ensures. The company's fields are flattened onto the view
            // model.
            registerVm.CompanyId = register.Company.Id;
            registerVm.CompanyName = register.Company.CompanyName;
            registerVm.CompanyAddress = register.Company.AddressPlaceBusiness;
            registerVm.Inn = register.Company.Inn;
            registerVm.Kpp = register.Company.Kpp;
            registerVm.Number = register.Number;
            registerVm.CurrentCheque = register.CurrentCheque;
            registerVm.CurrentShift = register.CurrentShift;
            registerVm.Name = register.Name;
            registerVm.Type = register.Type;
            registerVm.COMPort = register.COMPort;
            registerVm.COMPortSpeed = register.COMPortSpeed;
            registerVm.Active54 = register.Active54;
            registerVm.AdminPassword = register.AdminPassword;
            registerVm.KashierPassword = register.KashierPassword;
            return registerVm;
        }

        internal static ICollection<CashRegisterVm> GetCashRegistersList(int companyId)
        {
            using (var repo = new Repository())
            {
                // ToList inside GetCashRegistersListVm runs the query before the repository is
                // disposed.
                return repo.CashRegisters
                    .Where(x => x.Company.Id == companyId)
                    .GetCashRegistersListVm();
            }
        }

        internal static ICollection<CashRegisterVm> GetCashRegistersListByFsrarId(string fsrarId)
        {
            // Uses the same projection as GetCashRegistersList but selects registers by the
            // company's FsrarId. A value that matches no company yields an empty list.
            using (var repo = new Repository())
                return repo.CashRegisters
                           .Where(x => x.Company.FsrarId == fsrarId)
                    .GetCashRegistersListVm();
        }

        internal static void SetCurrentReceiptNumber(int cashRegisterId, int receiptNumber)
        {
            if (cashRegisterId == 0 || receiptNumber < 1)
                return;
            
            using (var repo = new Repository())
            {
                // A stub carrying only the key is attached as unchanged. Changing CurrentCheque
                // afterwards lets change tracking mark that single property as modified, so
                // SaveChanges issues an UPDATE of CurrentCheque without reading the row first.
                var register = new CashRegister { Id = cashRegisterId };
                repo.CashRegisters.Attach(register);
                register.CurrentCheque = receiptNumber;
                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Increments the caller's object in place, so a counter of 41 becomes 42 both in memory
        /// and in the row. The value written is the object's counter plus one.
        /// </summary>
        internal static void IncrementReceiptNumber(CashRegister cashRegister)
        {
            if (cashRegister == null || cashRegister.Id == 0)
                return;

            using (var repo = new Repository())
            {
                repo.CashRegisters.Attach(cashRegister);
                // Forcing Unchanged before the increment leaves CurrentCheque as the only modified
                // property, so other fields of the passed object are not written.
                repo.Entry(cashRegister).State = System.Data.Entity.EntityState.Unchanged;
                cashRegister.CurrentCheque++;
                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Shared projection for both list queries. Select is translated to SQL, so Company columns
        /// are joined without an Include. Number is text ordered by the database collation, so "10"
        /// sorts before "9".
        /// </summary>
        static ICollection<CashRegisterVm> GetCashRegistersListVm(this IQueryable<CashRegister> q)
        {

            return q.OrderBy(x => x.Number)
                    .Select(x => new CashRegisterVm
                    {
                        Id = x.Id,
                        Number = x.Number,
                        CompanyId = x.Company.Id,
                        CompanyName = x.Company.CompanyName,
                        CompanyAddress = x.Company.AddressPlaceBusiness,
                        Inn = x.Company.Inn,
                        Kpp = x.Company.Kpp,
                        CurrentCheque = x.CurrentCheque,
                        CurrentShift = x.CurrentShift,
                        Name = x.Name,
                        Type = x.Type,
                        COMPort = x.COMPort,
                        COMPortSpeed = x.COMPortSpeed,
                        Active54 = x.Active54,
                        AdminPassword = x.AdminPassword,
                        KashierPassword = x.KashierPassword
                    })
                    .ToList();
        }

        internal static CashRegisterVm GetCashRegisterByNumber(string number)
        {
            using (var repo = new Repository())
            {
                // SingleOrDefault returns null when no register has the number, and Map passes
                // that null through. It throws if two registers share the number. Include loads
                // Company, which Map dereferences.
                return Map(repo.CashRegisters.Include(x => x.Company).SingleOrDefault(x => x.Number == number), new CashRegisterVm());
            }
        }

        internal static void DeleteCashRegister(int id)
        {
            using (var repo = new Repository())
            {
                // Deletes by key without reading the row: the stub is attached and then removed,
                // so SaveChanges issues one DELETE. If no row has the id, EF6 sees zero affected
                // rows and throws DbUpdateConcurrencyException.
                var register = new CashRegister { Id = id };
                repo.CashRegisters.Attach(register);
                repo.CashRegisters.Remove(register);
                repo.SaveChanges();
            }
        }
    }
}
