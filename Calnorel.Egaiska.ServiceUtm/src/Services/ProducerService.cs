/*
 * Stores and reads producer records, and converts producer data between four reply types and the
 * flat producer fields of a Product. Create stamps a ProducerVm, maps it onto a new Producer and
 * saves it through a Repository opened for that call; the two Map overloads copy Id, Name, Inn and
 * Kpp each way. The GetProducer* helpers take an untyped object and read one field from whichever
 * of FLReplyType, ULReplyType, FOType or TSReplyType it is. Map(Product) goes the other way,
 * choosing the reply class from ProducerType. GetProducerType and MapProducer pair the same four
 * CompanyType values with the same classes, so a stored type comes back as the class it was read
 * from.
 */
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Calnorel.Egaiska.ServiceUtm.Utm;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    /// <summary>
    /// Сервис производителей продукции.
    /// </summary>
    public class ProducerService
    {
        #region Создание
        /// <summary>
        /// Создание производителей.
        /// </summary>
        /// <param name="producerVm">Данные поизводителя.</param>
        /// <returns>Созданный производитель.</returns>
        internal static Producer Create(ProducerVm producerVm)
        {
            using (var repo = new Repository())
            {
                var producerM = new Producer();
                // The timestamp is written into the caller's view model before mapping, so the
                // caller's object changes too and Map always copies it.
                producerVm.CreatedOnRecord = DateTime.Now;

                repo.Producers.Add(Map(producerVm, producerM));
                repo.SaveChanges();
                // Map hands back the non-null instance it was given, so the returned Producer is
                // the same object that was added and saved.
                return producerM;
            }
        }
        #endregion

        #region Информация
        /// <summary>
        /// Получение производителей.
        /// </summary>
        /// <returns>Список производителей.</returns>
        public static ICollection<Producer> GetProducers()
        {
            using (var repo = new Repository())
            {
                // ToList materialises the producers before the using block disposes the
                // repository.
                return repo.Producers.ToList();
            }
        }

        /// <summary>
        /// Получение производителя по его Ид.
        /// </summary>
        /// <param name="id">Ид производителя.</param>
        /// <returns>Производитеь.</returns>
        public static Producer GetProducerById(int id)
        {
            using (var repo = new Repository())
            {
                // Returns null when no producer has this Id; SingleOrDefault throws if more than
                // one row matches.
                return repo.Producers.SingleOrDefault(x => x.Id == id);
            }
        }
        #endregion

        #region Маппинг
        /// <summary>
        /// Мапинг данных производителя.
        /// </summary>
        /// <param name="srcProducerVm">Данные создаваемого производителя.</param>
        /// <param name="destProducerM">Данные производителя для маппинга.</param>
        private static Producer Map(ProducerVm srcProducerVm, Producer destProducerM)
        {
            // A null destination is allowed: a new Producer is created, filled and returned.
            if (destProducerM == null)
            {
                destProducerM = new Producer();
            }

            destProducerM.Id = srcProducerVm.Id;
            destProducerM.Name = srcProducerVm.Name;
            destProducerM.Inn = srcProducerVm.Inn;
            destProducerM.Kpp = srcProducerVm.Kpp;
            // A null CreatedOnRecord leaves the destination's value untouched instead of
            // overwriting it.
            if (srcProducerVm.CreatedOnRecord != null)
                destProducerM.CreatedOnRecord = srcProducerVm.CreatedOnRecord;
            return destProducerM;
        }

        /// <summary>
        /// Мапинг data-модели производителя в view-модель.
        /// </summary>
        /// <param name="srcProducerM">data-модель производителя.</param>
        /// <param name="destProducerVm">view-модель производителя.</param>
        /// <returns>view-модель производителя.</returns>
        public static ProducerVm Map(Producer srcProducerM, ProducerVm destProducerVm)
        {
            if (destProducerVm == null)
            {
                destProducerVm = new ProducerVm();
            }
            // CreatedOnRecord is not carried back into the view model, so the destination keeps
            // whatever it had.
            destProducerVm.Id = srcProducerM.Id;
            destProducerVm.Name = srcProducerM.Name;
            destProducerVm.Inn = srcProducerM.Inn;
            destProducerVm.Kpp = srcProducerM.Kpp;
            return destProducerVm;
        }

        /// <summary>
        /// Получение КПП производителя.
        /// </summary>
        /// <param name="item">Элемент продукции.</param>
        /// <returns>КПП производителя.</returns>
        public static string GetProducerKpp(object item)
        {
            // Only ULReplyType carries a KPP here.
            if (item is ULReplyType)
            {
                return ((ULReplyType)item).KPP;
            }

            // For example, an FOType item gives null rather than an exception, so callers must
            // accept a missing KPP.
            if (item is FLReplyType || item is FOType || item is TSReplyType)
            {
                return null;
            }

            // The `is` tests are all false for null, so a null item ends here along with any type
            // other than the four reply classes.
            throw new ArgumentOutOfRangeException(nameof(item));
        }

        /// <summary>
        /// Получение ИНН производителя.
        /// </summary>
        /// <param name="item">Элемент продукции.</param>
        /// <returns>ИНН производителя.</returns>
        public static string GetProducerInn(object item)
        {
            // FLReplyType and ULReplyType both expose an INN; FOType and TSReplyType have none
            // read here and yield null.
            if (item is FLReplyType)
            {
                return ((FLReplyType)item).INN;
            }
            if (item is ULReplyType)
            {
                return ((ULReplyType)item).INN;
            }
            if (item is FOType || item is TSReplyType)
            {
                return null;
            }

            throw new ArgumentOutOfRangeException(nameof(item));
        }

        /// <summary>
        /// Получение имени производителя.
        /// </summary>
        /// <param name="item">Элемент продукции.</param>
        /// <returns>Имя производителя.</returns>
        public static string GetProducerName(object item)
        {
            // All four reply types supply FullName, so only null or an unknown type throws.
            if (item is FLReplyType)
            {
                return ((FLReplyType)item).FullName;
            }
            if (item is ULReplyType)
            {
                return ((ULReplyType)item).FullName;
            }
            if (item is FOType)
            {
                return ((FOType)item).FullName;
            }
            if (item is TSReplyType)
            {
                return ((TSReplyType)item).FullName;
            }

            throw new ArgumentOutOfRangeException(nameof(item));
        }

        /// <summary>
        /// Получение Описания Адреса производителя.
        /// </summary>
        /// <param name="item">Элемент продукции.</param>
        /// <returns>Описание адреса.</returns>
        public static string GetProducerAddrDescr(object item)
        {
            // Each branch dereferences address without a check, so the reply's address must be
            // set.
            if (item is FLReplyType)
            {
                return ((FLReplyType)item).address.description;
            }
            if (item is ULReplyType)
            {
                return ((ULReplyType)item).address.description;
            }
            if (item is FOType)
            {
                return ((FOType)item).address.description;
            }
            if (item is TSReplyType)
            {
                return ((TSReplyType)item).address.description;
            }

            throw new ArgumentOutOfRangeException(nameof(item));
        }

        /// <summary>
        /// Получение Идентификатора производителя.
        /// </summary>
        /// <param name="item">Элемент продукции.</param>
        /// <returns>Идентификатор производителя.</returns>
        public static string GetProducerClientRegId(object item)
        {
            // ClientRegId is read for all four types; MapProducer writes it back from
            // ProducerClientRegId.
            if (item is FLReplyType)
            {
                return ((FLReplyType)item).ClientRegId;
            }
            if (item is ULReplyType)
            {
                return ((ULReplyType)item).ClientRegId;
            }
            if (item is FOType)
            {
                return ((FOType)item).ClientRegId;
            }
            if (item is TSReplyType)
            {
                return ((TSReplyType)item).ClientRegId;
            }

            throw new ArgumentOutOfRangeException(nameof(item));
        }

        /// <summary>
        /// Получение Регионального кода производителя.
        /// </summary>
        /// <param name="item">Элемент продукции.</param>
        /// <returns>Региональный код производителя.</returns>
        public static string GetProducerRegionCode(object item)
        {
            // RegionCode is read only from the FLReplyType and ULReplyType addresses. In the same
            // way, MapProducer builds the FOType and TSReplyType addresses without a region code.
            if (item is FLReplyType)
            {
                return ((FLReplyType)item).address.RegionCode;
            }
            if (item is ULReplyType)
            {
                return ((ULReplyType)item).address.RegionCode;
            }
            if (item is FOType || item is TSReplyType)
            {
                return null;
            }

            throw new ArgumentOutOfRangeException(nameof(item));
        }

        /// <summary>
        /// Получение Страны производителя.
        /// </summary>
        /// <param name="item">Элемент продукции.</param>
        /// <returns>Страна производителя.</returns>
        public static string GetProducerCountry(object item)
        {
            // Unlike RegionCode, Country is read for all four types. This matches MapProducer,
            // which sets Country in both address classes it builds.
            if (item is FLReplyType)
            {
                return ((FLReplyType)item).address.Country;
            }
            if (item is ULReplyType)
            {
                return ((ULReplyType)item).address.Country;
            }
            if (item is FOType)
            {
                return ((FOType)item).address.Country;
            }
            if (item is TSReplyType)
            {
                return ((TSReplyType)item).address.Country;
            }

            throw new ArgumentOutOfRangeException(nameof(item));
        }

        /// <summary>
        /// Получение Краткого имени производителя.
        /// </summary>
        /// <param name="item">Элемент продукции.</param>
        /// <returns>Краткое имя производителя.</returns>
        public static string GetProducerShortName(object item)
        {
            if (item is FLReplyType)
            {
                return ((FLReplyType)item).ShortName;
            }
            if (item is ULReplyType)
            {
                return ((ULReplyType)item).ShortName;
            }
            if (item is FOType)
            {
                return ((FOType)item).ShortName;
            }
            if (item is TSReplyType)
            {
                return ((TSReplyType)item).ShortName;
            }

            throw new ArgumentOutOfRangeException(nameof(item));
        }

        /// <summary>
        /// Получение типа производителя.
        /// </summary>
        /// <param name="item">Элемент продукции.</param>
        /// <returns>Тип производителя.</returns>
        public static CompanyType GetProducerType(object item)
        {
            // MapProducer branches on the CompanyType returned here, so a new reply type needs a
            // case in both methods to round-trip.
            if (item is FLReplyType)
            {
                return CompanyType.FL;
            }
            if (item is ULReplyType)
            {
                return CompanyType.UL;
            }
            if (item is FOType)
            {
                return CompanyType.FO;
            }
            if (item is TSReplyType)
            {
                return CompanyType.TS;
            }

            throw new ArgumentOutOfRangeException(nameof(item));
        }


        /// <summary>
        /// Получение ТС номера производителя.
        /// </summary>
        /// <param name="item">Элемент продукции.</param>
        /// <returns>Номер ТС производителя.</returns>
        public static string GetProducerTsNum(object item)
        {
            // Only TSReplyType has a TSNUM; the other three known types return null.
            if (item is TSReplyType)
            {
                return ((TSReplyType)item).TSNUM;
            }
            if (item is FOType || item is FLReplyType || item is ULReplyType)
            {
                return null;
            }

            throw new ArgumentOutOfRangeException(nameof(item));
        }

        /// <summary>
        /// Мапинг data-модели в данные производителя.
        /// </summary>
        /// <param name="p">Data-модель производителя.</param>
        /// <returns>Данные производителя.</returns>
        public static OrgInfoReply_v2 Map(Product p)
        {
            // Item receives the reply as a plain object, so readers must test its runtime type, as
            // the GetProducer* helpers do.
            return new OrgInfoReply_v2
            {
                Item = MapProducer(p)
            };
        }

        /// <summary>
        /// Мапинг data-модели в данные производителя.
        /// </summary>
        /// <param name="p">Data-модель производителя.</param>
        /// <returns>Данные производителя.</returns>
        private static object MapProducer(Product p)
        {
            // Rebuilds the nested reply from the flat Product fields. For example, a Product with
            // ProducerType UL comes out as a ULReplyType whose INN and KPP are p.Inn and p.Kpp,
            // and whose address holds country, region code and description.
            if (p.ProducerType == CompanyType.UL)
            {
                return new ULReplyType
                {
                    ClientRegId = p.ProducerClientRegId,
                    FullName = p.ProducerName,
                    ShortName = p.ProducerShortName,
                    INN = p.Inn,
                    KPP = p.Kpp,
                    address = new OrgAddressTypeULFLReply
                    {
                        Country = p.ProducerCountry,
                        RegionCode = p.ProducerRegionCode,
                        description = p.ProducerAddrDescription
                    }
                };
            }

            // Built like the UL branch but without KPP, even if p.Kpp holds a value.
            if (p.ProducerType == CompanyType.FL)
            {
                return new FLReplyType
                {
                    ClientRegId = p.ProducerClientRegId,
                    FullName = p.ProducerName,
                    ShortName = p.ProducerShortName,
                    INN = p.Inn,
                    address = new OrgAddressTypeULFLReply
                    {
                        Country = p.ProducerCountry,
                        RegionCode = p.ProducerRegionCode,
                        description = p.ProducerAddrDescription
                    }
                };
            }

            // FOType gets no INN, KPP or region code; its address holds only country and
            // description.
            if (p.ProducerType == CompanyType.FO)
            {
                return new FOType
                {
                    ClientRegId = p.ProducerClientRegId,
                    FullName = p.ProducerName,
                    ShortName = p.ProducerShortName,
                    address = new OrgAddressTypeFOTS
                    {
                        Country = p.ProducerCountry,
                        description = p.ProducerAddrDescription
                    }
                };
            }

            // TSReplyType is filled like FOType, plus TSNUM taken from ProducerTsNum.
            if (p.ProducerType == CompanyType.TS)
            {
                return new TSReplyType
                {
                    ClientRegId = p.ProducerClientRegId,
                    FullName = p.ProducerName,
                    ShortName = p.ProducerShortName,
                    TSNUM = p.ProducerTsNum,
                    address = new OrgAddressTypeFOTS
                    {
                        Country = p.ProducerCountry,
                        description = p.ProducerAddrDescription
                    }
                };
            }

            // Any other ProducerType value ends here with a general Exception, unlike the getters,
            // which throw ArgumentOutOfRangeException.
            throw new Exception("Недопустимый тип организации");
        }
        #endregion
    }
}
