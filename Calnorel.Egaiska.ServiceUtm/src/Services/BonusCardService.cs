/*
 * Stores and reads bonus cards through a Repository, opening a new repository for each public call
 * and disposing it before returning. Writes go through the private Map overload, which copies
 * every field from the view model onto the entity, including Id and CompanyId, so callers supply
 * both. Reads include Company, so the public Map overload can still convert results to view models
 * after the repository is gone, filling Company through CompanyInfoService. Barcodes are compared
 * case-insensitively both in the duplicate check on create and in lookup.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;
using DataService.Data;
using DataService.Model;
using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;
using Calnorel.Egaiska.ServiceUtm.ViewModel;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    /// <summary>
    /// Сервис работы с БД бонусных карт
    /// </summary>
    public static class BonusCardService
    {
        /// <summary>
        /// Rejects a barcode that already exists in any letter case, across all companies, then
        /// inserts the mapped card. The returned object is the same instance that was added, so it
        /// carries the values as saved.
        /// </summary>
        public static BonusCard Create(BonusCardVm card)
        {
            using (var repo = new Repository())
            {
                var bonusCard = new BonusCard();
                if (ExistBonusCardByBarcod(card.Barcode, repo))
                {
                    throw new Exception($"Бонусная карта с штрихкодом:{card.Barcode} уже существует");
                }
                repo.BonusCards.Add(Map(card, bonusCard, repo));
                repo.SaveChanges();
                return bonusCard;
            }
        }

        /// <summary>
        /// Finds the card by card.Id, not by barcode, overwrites all of its fields from the view
        /// model and saves. The card must already exist, because Map writes into the looked-up
        /// instance.
        /// </summary>
        public static void UpdateByBarcode(BonusCardVm card)
        {
            using (var repo = new Repository())
            {
                var destCardM = GetBonusCardById(card.Id, repo);
              
                Map(card, destCardM, repo);

                // AddOrUpdate matches on the key, so with the instance loaded above the save
                // becomes an update of that row.
                repo.BonusCards.AddOrUpdate(destCardM);
            
                repo.SaveChanges();
                repo.Dispose();
            }
        }

        public static void Delete(Guid id)
        {
            using (var repo = new Repository())
            {
                // The card with this Id must exist; it is loaded into this repository so Remove
                // acts on the same context.
                var bonusCard = GetBonusCardById(id, repo);
                repo.BonusCards.Remove(bonusCard);
                repo.SaveChanges();
            }
        }

        public static int GetCount(int companyId)
        {
            using (var repo = new Repository())
            {
                return repo.BonusCards.Count(x => x.Company.Id == companyId);
            }
        }

        public static ICollection<BonusCard> GetBonusCards(int companyId)
        {
            using (var repo = new Repository())
            {
                // Company is included so each card still reaches its company after the repository
                // is disposed, which the public Map relies on.
                return repo.BonusCards.Include("Company")
                    .Where(x => x.Company.Id == companyId).ToList();
            }
        }

        public static BonusCard FindCardByBarcode(string barcode)
        {
            using (var repo = new Repository())
            {
                // Matches case-insensitively. SingleOrDefault returns null when nothing matches
                // and throws if more than one card matches, which the duplicate check in Create
                // prevents for cards created through it.
                return repo.BonusCards.Include("Company")
                    .SingleOrDefault(x => x.Barcode.ToLower() == barcode.ToLower());
            }
        }

        private static BonusCard GetBonusCardById(Guid id, Repository repository)
        {
            return repository.BonusCards.SingleOrDefault(x => x.Id == id);
        }

        private static bool ExistBonusCardByBarcod(string barcode, Repository repo)
        {
            return repo.BonusCards.Any(x => String.Equals(x.Barcode.ToLower(), barcode.ToLower()));
        }

        /// <summary>
        /// Copies the view model onto an entity the caller has created or loaded; a null view model
        /// is replaced with a default one, so every field gets its default value. Type is stored as
        /// the enum member's name text, which the other Map parses back.
        /// </summary>
        private static BonusCard Map(BonusCardVm srcCardVm, BonusCard destCardM, Repository repo)
        {
            srcCardVm = srcCardVm ?? new BonusCardVm();
           
            destCardM.Id = srcCardVm.Id;
            destCardM.Barcode = srcCardVm.Barcode;
            destCardM.Amount = srcCardVm.Amount;
            destCardM.Discount = srcCardVm.Discount;
            destCardM.EmailOwner = srcCardVm.EmailOwner;
            destCardM.LastNameOwner = srcCardVm.LastNameOwner;
            destCardM.Type = srcCardVm.Type.ToString();
            destCardM.CreatedOn = srcCardVm.CreatedOn;
            destCardM.CompanyId = srcCardVm.CompanyId;

            return destCardM;

        }

        /// <summary>
        /// Parses the stored Type text back into TypeBonusCard with Enum.Parse, so that text must
        /// be a member name of the enum or the call throws. Company is mapped only when it was
        /// loaded, as GetBonusCards and FindCardByBarcode do.
        /// </summary>
        public static BonusCardVm Map(BonusCard srcCardM, BonusCardVm destCardVm)
        {
            srcCardM = srcCardM ?? new BonusCard();

            destCardVm.Id = srcCardM.Id;
            destCardVm.Barcode = srcCardM.Barcode;
            destCardVm.Amount = srcCardM.Amount;
            destCardVm.Discount = srcCardM.Discount;
            destCardVm.EmailOwner = srcCardM.EmailOwner;
            destCardVm.LastNameOwner = srcCardM.LastNameOwner;
            destCardVm.Type =
                (TypeBonusCard) Enum.Parse(typeof(TypeBonusCard), srcCardM.Type);
            destCardVm.CreatedOn = srcCardM.CreatedOn;
            destCardVm.CompanyId = srcCardM.CompanyId;

            if (srcCardM.Company != null)
            {
                destCardVm.Company = CompanyInfoService.Map(srcCardM.Company, new CompanyInfoVm());
            }

            return destCardVm;
        }
    }
}
