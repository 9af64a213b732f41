/*
 * Creates and reads importer records, opening a new Repository for each call and mapping between
 * ImporterVm and the Importer data model. Create stamps the view model, maps it onto a new entity,
 * then adds and saves it. The two Map overloads copy Id, Name, Inn and Kpp in each direction, but
 * only the view-model-to-entity direction carries CreatedOnRecord.
 */
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using System.Collections.Generic;
using System.Linq;
using DataService.Data;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    /// <summary>
    /// Сервис импорта продукции.
    /// </summary>
    public class ImporterService
    {
        #region Создание
        /// <summary>
        /// Создание импортера.
        /// </summary>
        /// <param name="importerVm">Данные импортера.</param>
        /// <returns>Созданный импортер.</returns>
        internal static Importer Create(ImporterVm importerVm)
        {
            using (var repo = new Repository())
            {
                var importerM = new Importer();
                // The timestamp is written into the caller's view model, so the caller's object
                // changes too and Map always copies it.
                importerVm.CreatedOnRecord = System.DateTime.Now;

                repo.Importers.Add(Map(importerVm, importerM));
                repo.SaveChanges();
                // Map returns the non-null instance it was given, so this is the same object that
                // was added and saved.
                return importerM;
            }
        }
        #endregion

        #region Информация
        /// <summary>
        /// Получение списка импортеров.
        /// </summary>
        /// <returns>Список импортеров.</returns>
        public static ICollection<Importer> GetImporters()
        {
            using (var repo = new Repository())
            {
                // ToList runs the query while the repository is still open, so the caller gets an
                // in-memory list.
                return repo.Importers.ToList();
            }
        }

        /// <summary>
        /// Получение импортера по его Ид.
        /// </summary>
        /// <param name="id">Ид импортера.</param>
        /// <returns>Импортер.</returns>
        public static Importer GetImporterById(int id)
        {
            using (var repo = new Repository())
            {
                // Returns null when no importer has this Id; SingleOrDefault throws if several
                // match.
                return repo.Importers.SingleOrDefault(x => x.Id == id);
            }
        }
        #endregion

        #region Маппинг
        /// <summary>
        /// Мапинг данных импортера.
        /// </summary>
        /// <param name="srcImporterVm">Данные создаваемого импортера.</param>
        /// <param name="destImporterM">Данные импортера для маппинга.</param>
        private static Importer Map(ImporterVm srcImporterVm, Importer destImporterM)
        {
            // A null destination gets a new Importer, so callers should use the return value.
            if (destImporterM == null)
            {
                destImporterM = new Importer();
            }

            destImporterM.Id = srcImporterVm.Id;
            destImporterM.Name = srcImporterVm.Name;
            destImporterM.Inn = srcImporterVm.Inn;
            destImporterM.Kpp = srcImporterVm.Kpp;
            // A null CreatedOnRecord leaves the destination's existing value in place.
            if (srcImporterVm.CreatedOnRecord != null)
                destImporterM.CreatedOnRecord = srcImporterVm.CreatedOnRecord;
            return destImporterM;
        }

        /// <summary>
        /// Мапинг data-модели импортера в view-модель.
        /// </summary>
        /// <param name="srcImporterM">data-модель импортера.</param>
        /// <param name="destImporterVm">view-модель импортера.</param>
        /// <returns>view-модель импортера.</returns>
        public static ImporterVm Map(Importer srcImporterM, ImporterVm destImporterVm)
        {
            if (destImporterVm == null)
            {
                destImporterVm = new ImporterVm();
            }
            // CreatedOnRecord is not copied back to the view model.
            destImporterVm.Id = srcImporterM.Id;
            destImporterVm.Name = srcImporterM.Name;
            destImporterVm.Inn = srcImporterM.Inn;
            destImporterVm.Kpp = srcImporterM.Kpp;
            return destImporterVm;
        }
        #endregion
    }
}
