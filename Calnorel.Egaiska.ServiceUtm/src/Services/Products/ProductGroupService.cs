/*
 * Static create, read, update and delete helpers for `ProductGroup` records, each opening its own
 * `Repository` and disposing it before returning. `Create` and `Update` copy a view model onto an
 * entity through `Map`. `Delete` first checks that no `Product` points at the group, then loads it
 * and removes it. `GetProductGroupById` returns an entity from a context that is already disposed,
 * so `Delete` and `Update` attach it to their own context before saving.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Linq;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services.Products
{
	public class ProductGroupService
	{
		/// <summary>
		/// Создать группу из выбранных товаров
		/// </summary>
		/// <param name="productGroup"></param>
		/// <returns></returns>
		internal static ProductGroup Create(ProductGroupVm productGroup)
		{
			using (var dbRepository = new Repository())
			{
				var productGroupModel = new ProductGroup();
				// Setting the time on the view model is what lets `Map` carry it over, since `Map`
				// copies `CreatedOnRecord` only when the source value is not null.
				productGroup.CreatedOnRecord = DateTime.Now;
				Map(productGroup, productGroupModel);
				dbRepository.ProductGroups.Add(productGroupModel);
				dbRepository.SaveChanges();
				return productGroupModel;
			}
		}

		/// <summary>
		/// Удалить группу
		/// </summary>
		/// <param name="id"></param>
		internal static void Delete(int id)
		{
			using (var dbRepository = new Repository())
			{
				// The usage check runs before anything is loaded, so a group still referenced by a
				// product is never attached or removed.
				if (CheckUseProductGroup(id)) throw new Exception("Продуктовая группа используется в других записях, удаление невозможно!");
				var productGroup = GetProductGroupById(id);
				// The group came from another, disposed context, so it has to be attached here
				// before `Remove` can mark it for deletion.
				dbRepository.ProductGroups.Attach(productGroup);
				dbRepository.ProductGroups.Remove(productGroup);
				dbRepository.SaveChanges();
			}
		}

		/// <summary>
		/// Обновить
		/// </summary>
		/// <param name="productGroup"></param>
		internal static void Update(ProductGroupVm productGroup)
		{
			using (var dbRepository = new Repository())
			{
				// `Map` overwrites every copied field on the loaded entity, `Id` included, with
				// the view model's values.
				var productGroupModel = GetProductGroupById(productGroup.Id);
				Map(productGroup, productGroupModel);
				// Marking the detached entity as `Modified` attaches it to this context so
				// `SaveChanges` writes its fields back to the row with the same key.
				dbRepository.Entry(productGroupModel).State = EntityState.Modified;
				dbRepository.ProductGroups.AddOrUpdate(productGroupModel);
				dbRepository.SaveChanges();
			}
		}


		/// <summary>
		/// Количество записей
		/// </summary>
		/// <returns></returns>
		public static int GetCount()
		{
			using (var dbRepository = new Repository())
			{
				return dbRepository.ProductGroups.Count();
			}
		}
		/// <summary>
		/// Получить группы
		/// </summary>
		/// <returns></returns>
		public static ICollection<ProductGroup> GetProductGroups()
		{
			using (var dbRepository = new Repository())
			{
				return dbRepository.ProductGroups.ToList();
			}
		}
		/// <summary>
		/// Получить список групп для UI
		/// </summary>
		/// <param name="skip">Пропусков записей</param>
		/// <param name="take">Кол-во записей для выборки</param>
		/// <returns></returns>
		internal static ICollection<ProductGroup> GetProductGroups(int skip, int take)
		{
			using (var dbRepository = new Repository())
			{
				// Entity Framework requires a sort before `Skip`; ordering by `Name` also keeps
				// pages stable, e.g. skip 20, take 10 returns the 21st to 30th groups
				// alphabetically.
				return dbRepository.ProductGroups.OrderBy(x => x.Name).Skip(skip).Take(take).ToList();
			}
		}
		/// <summary>
		/// Получить группу по ID
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static ProductGroup GetProductGroupById(int id)
		{
			using (var dbRepository = new Repository())
			{
				// Returns null when no group has this id, and throws if more than one row matches.
				var productGroup = dbRepository.ProductGroups
					.SingleOrDefault(x => x.Id == id);
				return productGroup;
			}
		}

		/// <summary>
		/// Используется ли в других записях
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		private static bool CheckUseProductGroup(int id)
		{
			using (var dbRepository = new Repository())
			{
				// True when at least one product refers to this group; products without a group
				// are excluded by the null test.
				var isUse = dbRepository.Products
					.Include(nameof(Product.ProductGroup))
					.Any(x => x.ProductGroup != null && x.ProductGroup.Id == id);
				return isUse;
			}
		}

		/// <summary>
		/// When `dest` is null a new entity is created and returned, so callers should use the
		/// return value.
		/// </summary>
		public static ProductGroup Map(ProductGroupVm srcProductGroupVm, ProductGroup destProductGroupM)
		{
			if (destProductGroupM == null)
			{
				destProductGroupM = new ProductGroup();
			}

			destProductGroupM.Id = srcProductGroupVm.Id;
			destProductGroupM.Name = srcProductGroupVm.Name;
			destProductGroupM.Tax = srcProductGroupVm.Tax;
			// Skipping a null source value leaves the destination's existing creation time in
			// place.
			if (srcProductGroupVm.CreatedOnRecord != null)
				destProductGroupM.CreatedOnRecord = srcProductGroupVm.CreatedOnRecord;
			return destProductGroupM;
		}
		/// <summary>
		/// Reverse direction; `CreatedOnRecord` is not copied back into the view model.
		/// </summary>
		public static ProductGroupVm Map(ProductGroup srcProductGroupVm, ProductGroupVm destProductGroupM)
		{
			if (destProductGroupM == null)
			{
				destProductGroupM = new ProductGroupVm();
			}

			destProductGroupM.Id = srcProductGroupVm.Id;
			destProductGroupM.Name = srcProductGroupVm.Name;
			destProductGroupM.Tax = srcProductGroupVm.Tax;
			return destProductGroupM;
		}
	}
}
