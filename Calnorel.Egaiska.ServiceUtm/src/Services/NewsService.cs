/*
 * Adds, updates, deletes and looks up news records, converting between NewsVm and the News entity
 * through two Map overloads. Each call opens its own Repository, so Delete and Update re-attach an
 * entity that GetNewsById loaded in a context that is already disposed.
 */
using System.Linq;
using DataService.Data;
using DataService.Model;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using System.Data.Entity.Migrations;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
	public class NewsService
    {
		/// <summary>
		/// Добавить новость.
		/// </summary>
		/// <param name="news">ViewModle новости.</param>
		/// <returns>Model новости.</returns>
		internal static News Create(NewsVm news)
		{
			using (var repo = new Repository())
			{
				var newsM = new News();
				// Map fills newsM itself, so after SaveChanges the returned object is the saved
				// entity.
				repo.News.Add(Map(news, newsM, repo));
				repo.SaveChanges();
				return newsM;
			}
		}

		internal static void Delete(int id)
		{
			using (var repo = new Repository())
			{
				var news = GetNewsById(id);
				// GetNewsById used a different context, so the entity is attached here before
				// Remove.
				repo.News.Attach(news);
				repo.News.Remove(news);
				repo.SaveChanges();
			}
		}

		internal static void Update(NewsVm news)
		{
			using (var repo = new Repository())
			{
				var newsM = GetNewsById(news.Id);
				// An id with no row makes Map create a new entity, which AddOrUpdate inserts by
				// key.
				newsM = Map(news, newsM, repo);
				repo.News.AddOrUpdate(newsM);
				repo.SaveChanges();
			}
		}

		internal static News GetNewsById(int id)
		{
			using (var repo = new Repository())
			{
				return repo.News.SingleOrDefault(x => x.Id == id);
			}
		}

		internal static News GetNewsByUniqueId(string uniqueIdNews)
		{
			using (var repo = new Repository())
			{
				// SingleOrDefault returns null for an unknown id and throws if two records share
				// it.
				return repo.News.SingleOrDefault(x => x.UniqueIdNews == uniqueIdNews);
			}
		}

		/// <summary>
		/// Переносит поля из srcNews в destNews.
		/// </summary>
		/// <param name="srcNewsVm">ViewModel News.</param>
		/// <param name="destNewsM">Model News.</param>
		/// <param name="repo">Контекст БД.</param>
		/// <returns>Model News.</returns>
		public static News Map(NewsVm srcNewsVm, News destNewsM, Repository repo)
		{
			if (destNewsM == null)
			{
				destNewsM = new News();
			}

			destNewsM.Id = srcNewsVm.Id;
			destNewsM.UniqueIdNews = srcNewsVm.UniqueIdNews;
			destNewsM.StartOfDelivery = srcNewsVm.StartOfDelivery;
			destNewsM.EndOfDelivery = srcNewsVm.EndOfDelivery;
            destNewsM.IsShown = srcNewsVm.IsShown;
            // A null creation time keeps whatever the entity already has.
            if (srcNewsVm.CreatedOnRecord != null)
				destNewsM.CreatedOnRecord = srcNewsVm.CreatedOnRecord;

			return destNewsM;
		}

		/// <summary>
		/// Переносит поля из srcNews в destNews.
		/// </summary>
		/// <param name="srcNewsM">Model News.</param>
		/// <param name="destNewsVm">ViewModel News.</param>
		/// <returns>ViewModel News.</returns>
		public static NewsVm Map(News srcNewsM, NewsVm destNewsVm)
		{
            if (destNewsVm == null)
			{
				destNewsVm = new NewsVm();
			}

            // A null source yields null rather than the passed or new view model, so a missing
            // record reaches callers as null.
            if (srcNewsM != null)
            {
                destNewsVm.Id = srcNewsM.Id;
                destNewsVm.UniqueIdNews = srcNewsM.UniqueIdNews;
                destNewsVm.StartOfDelivery = srcNewsM.StartOfDelivery;
                destNewsVm.EndOfDelivery = srcNewsM.EndOfDelivery;
                destNewsVm.IsShown = srcNewsM.IsShown;
                if (srcNewsM.CreatedOnRecord != null)
                    destNewsVm.CreatedOnRecord = srcNewsM.CreatedOnRecord;
            }
            else return null;

			return destNewsVm;
		}
	}
}
