/*
 * Creates, updates, deletes, counts and lists departments, converting between DepartmentVm and the
 * Department entity through the two Map overloads. Queries and writes open and dispose their own
 * Repository, so entities from GetDepartmentById are detached when Delete and Update get them.
 * Those two re-attach them with Attach or AddOrUpdate in their own context. GetDepartmentByNumber
 * alone works in a repository the caller owns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataService.Data;
using DataService.Model;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using Nancy;
using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;
using System.Web;
using System.Data.Entity.Migrations;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
	internal class DepartmentService
	{
		/// <summary>
		/// Добавить новый подразделение.
		/// </summary>
		/// <param name="department">ViewModel подразделения.</param>
		/// <returns>Model подразделения.</returns>
		internal static Department Create(DepartmentVm department)
		{
		  using (var repo = new Repository())
		  {
			var departmentM = new Department();
			// The timestamp is set on the view model so Map copies it. Map fills the departmentM
			// instance it is given, so after SaveChanges the returned object is the saved entity.
			department.CreatedOnRecord = DateTime.Now;
			repo.Departments.Add(Map(department, departmentM, repo));
			repo.SaveChanges();
			return departmentM;
		  }
		}

		internal static void Delete(int id)
		{
			using (var repo = new Repository())
			{
				// Deletion is refused with an exception while any product still points at this
				// department.
				if (CheckUseDepartment(id))
				{
					throw new Exception("Продукт используется в других записях, удаление запрещено!");
				}

				var department = GetDepartmentById(id);
				// The department was loaded in another, already disposed context, so it is
				// attached here before Remove can mark it deleted.
				repo.Departments.Attach(department);
				repo.Departments.Remove(department);
				repo.SaveChanges();
			}
		}

		internal static void Update(DepartmentVm department)
		{
			using (var repo = new Repository())
			{
				var departmentM = GetDepartmentById(department.Id);
				// When no row has this id, Map builds a fresh entity, and AddOrUpdate matches by
				// key to insert or update.
				departmentM = Map(department, departmentM, repo);
				repo.Departments.AddOrUpdate(departmentM);
				repo.SaveChanges();
			}
		}

		public static int GetCount()
		{
			using (var repo = new Repository())
			{
				return repo.Departments.Count();
			}
		}

		private static bool CheckUseDepartment(int id)
		{
			using (var repo = new Repository())
			{
				return repo.Products.Include("Department").Any(x => x.Department != null && x.Department.Id == id);
			}
		}
		internal static Department GetDepartmentById(int id)
		{
			using (var repo = new Repository())
			{
				return repo.Departments.Include("Company").SingleOrDefault(x => x.Id == id);
			}
		}
		internal static Department GetDepartmentByNumber(int number, Repository repo)
		{
			// The result stays tracked by the caller's repository. SingleOrDefault returns null
			// when no department has the number and throws when two share it.
			return repo.Departments.Include("Company").SingleOrDefault(x => x.DepartmentNumber == number);
		}
		/// <summary>
		/// Получить список всех подразделений.
		/// </summary>
		/// <returns>Список с подразделениям.</returns>
		internal static ICollection<Department> GetDepartmentList()
		{
			using (var repo = new Repository())
			{
				// Company is loaded eagerly because the context is disposed before callers read
				// the list.
				return repo.Departments.Include("Company").ToList();
			}
		}
		/// <summary>
		/// Получить список всех подразделений с учетом филиала.
		/// </summary>
		/// <returns>Список с подразделениям.</returns>
		internal static ICollection<Department> GetDepartmentListByCompanyId(int companyId)
		{
			using (var repo = new Repository())
			{
				return repo.Departments.Include("Company").Where(x => x.Company.Id == companyId).ToList();
			}
		}
		/// <summary>
		/// Получить отсортированный список подразделений.
		/// </summary>
		/// <param name="skip">Аргумент для Skip.</param>
		/// <param name="take">Аргумент для Take.</param>
		/// <param name="sortProperty">Свойство для сортировки.</param>
		/// <returns>Список с подразделениями.</returns>
		internal static ICollection<Department> GetDepartmentList(int skip, int take, string sortProperty)
		{
			using (var repo = new Repository())
			{
				IQueryable<Department> list = repo.Departments.Include("Company");

				// Добавление сортировки
				list = ApplySort(sortProperty, list);

				// Skip needs an ordered query in LINQ to Entities, and ApplySort always supplies
				// one. With skip 20 and take 10 the result is rows 21 to 30 of that order.
				return list.Skip(skip).Take(take).ToList();
			}
		}
		private static IQueryable<Department> ApplySort(string sortProperty, IQueryable<Department> list)
		{
			// Number and company id sort ascending and name sorts descending. Any other value,
			// null included, sorts by Id.
			switch (sortProperty)
			{
				case "DepartmentNumber":
					return list.OrderBy(x => x.DepartmentNumber);
				case "DepartmentName":
					return list.OrderByDescending(x => x.DepartmentName);
				case "Company":
					return list.OrderBy(x => x.CompanyId);
				default:
					return list.OrderBy(x => x.Id);
			}
		}
		/// <summary>
		/// Переносит поля из srcDepartment в destDepartment.
		/// </summary>
		/// <param name="srcDepartmentVm">ViewModel department.</param>
		/// <param name="destDepartmentM">Model department.</param>
		/// <param name="repo">Контекст БД.</param>
		/// <returns>Model department.</returns>
		public static Department Map(DepartmentVm srcDepartmentVm, Department destDepartmentM, Repository repo)
		{
			if (destDepartmentM == null)
			{
				destDepartmentM = new Department();
			}

			destDepartmentM.Id = srcDepartmentVm.Id;
			destDepartmentM.DepartmentNumber = srcDepartmentVm.DepartmentNumber;
			destDepartmentM.DepartmentName = srcDepartmentVm.DepartmentName;
			destDepartmentM.CompanyId = srcDepartmentVm.CompanyId;
			// A null creation time leaves the entity's value unchanged, so an update without one
			// keeps the original.
			if (srcDepartmentVm.CreatedOnRecord != null)
				destDepartmentM.CreatedOnRecord = srcDepartmentVm.CreatedOnRecord;

			return destDepartmentM;
		}

		/// <summary>
		/// Переносит поля из srcDepartmentM в destDepartmentVm.
		/// </summary>
		/// <param name="srcDepartmentM">Model department.</param>
		/// <param name="destDepartmentVm">ViewModel department.</param>
		/// <returns>ViewModel department.</returns>
		public static DepartmentVm Map(Department srcDepartmentM, DepartmentVm destDepartmentVm)
		{
			if (destDepartmentVm == null)
			{
				destDepartmentVm = new DepartmentVm();
			}

			destDepartmentVm.Id = srcDepartmentM.Id;
			destDepartmentVm.DepartmentNumber = srcDepartmentM.DepartmentNumber;
			destDepartmentVm.DepartmentName = srcDepartmentM.DepartmentName;
			destDepartmentVm.CompanyId = srcDepartmentM.CompanyId;

			// The company view model is filled only when a company id is set; otherwise Company on
			// the view model is left as it was.
			if (srcDepartmentM.CompanyId != null)
				destDepartmentVm.Company = CompanyInfoService.Map(CompanyInfoService.GetCompanyInfo(srcDepartmentM.CompanyId.Value), new CompanyInfoVm());

			return destDepartmentVm;
		}
	}
}
