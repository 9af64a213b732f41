/*
 * Wraps a SOAP registration client that is created on first use and shared by all calls through a
 * static field. Most members pass their arguments straight through. The key-registration part
 * sends a company's signing-key holder data to the service, converting the key's validity text to
 * a DateTime with ParseKeyDate. RegisterKeys sends every stored company under one email, and
 * SendUpdatedKeys resends one company only when key data read from the UTM differs from the stored
 * record, then saves the new values locally.
 */
using System;
using System.Globalization;
using Calnorel.Egaiska.ServiceUtm.CalnorelUserRegistration;
using Calnorel.Egaiska.ServiceUtm.Properties;
using DataService.Model;
using Newtonsoft.Json;
using CompanyInfo = DataService.Model.CompanyInfo;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    public static class RegistrationService
    {
        private static EGAISkaPortTypeClient service;
        /// <summary>
        /// The client is built from the endpoint configuration named "EGAISkaSoap" the first time
        /// it is used and reused afterwards.
        /// </summary>
        private static EGAISkaPortTypeClient Service => service
            ?? (service = new EGAISkaPortTypeClient("EGAISkaSoap"));

        internal static short VerificationEmail(string email) 
            => Service.VerificationEmail(email);

        internal static bool ConfirmationEmail(string email, string code)
            => Service.ConfirmationEmail(email, code);

        internal static string UserRegistration(string email, string userName, string phone)
            => Service.UserRegistration(email, userName, phone);

        internal static string NewsList(int start, int count)
            => Service.NewsList(start, count);

        internal static short DeleteEmail(string email)
            => Service.DeleteEmail(email);

        #region Методы работы с регистрацией ключей

        /// <summary>
        /// Зарегистрировать ключи КЭП у сервера обмена все компании
        /// </summary>
        /// <param name="email"></param>
        internal static void RegisterKeys(string email)
        {
            // The email is saved before any company is sent, so it stays saved even if a
            // registration below fails; an exception from one company stops the loop and leaves
            // later companies unsent.
            Settings.Default.UserEmail = email;
            Settings.Default.Save();

            var companies = CompanyInfos
                .CompanyInfoService
                .GetCompanies();

            foreach (var model in companies)
            {
                RegisterKey(
                    email,
                    model.CompanyName,
                    model.Inn,
                    model.FsrarId,
                    model.AddressPlaceBusiness,
                     model.Surname,
                     model.GivenName,
                     model.Position,
                    model.GostValidTo);
            }
        }

        /// <summary>
        /// Зарегистрировать ключи КЭП у сервера обмена
        /// </summary>
        /// <param name="email"></param>
        /// <param name="companyName"></param>
        /// <param name="inn"></param>
        /// <param name="fsrarId"></param>
        /// <param name="address"></param>
        public static void RegisterKey(string email, string companyName, string inn,string fsrarId, string address,string  surname  ,string givenName,string position, string gostValidTo)
        {
            // Text the three formats reject becomes DateTime.MinValue.
            var date = ParseKeyDate(gostValidTo);

            // Missing text fields are sent as a single space and the holder's name as surname and
            // given name joined by a space; inn is passed as given.
            Service.KeyRegistration(email, companyName ?? " ", inn, fsrarId ?? " ",
                address ?? " ", (surname ?? " ") + " " + (givenName ?? " "), position ?? " ", date);
        }

        public static DateTime ParseKeyDate(string gostValidTo)
        {
            // Tries three formats in turn, falling through on any exception: first text shaped
            // like "ddd MMM d HH:mm:ss <zone> yyyy" with the zone cut out, then the same with a
            // literal GMT and an offset, then a general ru-RU parse. Null or blank input returns
            // MinValue through the first branch.
            try
            {
                string dateStr;

                if (!string.IsNullOrWhiteSpace(gostValidTo))
                {
                    // Cuts from just after the two seconds digits that follow the last colon up to
                    // the last space, keeping " yyyy". With the last colon at index 15 and the
                    // last space at 22, start is 18 and count is 22 - 1 - 17 = 4, removing indices
                    // 18 to 21. An out-of-range position makes Remove throw, and the next format
                    // is tried.
                    dateStr = gostValidTo.Remove(
                        gostValidTo.LastIndexOf(":", StringComparison.Ordinal) + 3,
                        gostValidTo.LastIndexOf(" ", StringComparison.Ordinal) -1  -
                        (gostValidTo.LastIndexOf(":", StringComparison.Ordinal) + 2));
                }
                else
                {
                    // MinValue is formatted and parsed back with the same pattern, so blank input
                    // returns DateTime.MinValue.
                    dateStr = DateTime.MinValue.ToString("ddd MMM d HH:mm:ss yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                }

                return DateTime.ParseExact(dateStr, "ddd MMM d HH:mm:ss yyyy", CultureInfo.CreateSpecificCulture("en-US"));
            }
            catch { }

            try
            {
                // 'GMT' is matched as literal text and K reads the offset that follows it.
                return DateTime.ParseExact(gostValidTo, "ddd MMM dd HH:mm:ss 'GMT'K yyyy", CultureInfo.InvariantCulture);
            }
            catch { }

            try
            {
                return DateTime.Parse(gostValidTo, CultureInfo.CreateSpecificCulture("ru-RU"), System.Globalization.DateTimeStyles.RoundtripKind);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        internal static void SendUpdatedKeys(Utm.UtmRegInfo regInfo, string email)
        {
            // Nothing is sent when the UTM data has no FsrarId or no email is given.
            if (string.IsNullOrWhiteSpace(regInfo?.FsrarId))
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(email))
            {
                return;
            }
            var model = CompanyInfos
                .CompanyInfoService
                .GetCompanyByFsrarId(regInfo.FsrarId, null);

            // Only the validity text, given name, surname and position are compared; a change in
            // company name or address alone does not trigger a resend.
            if (model.GostValidTo == regInfo.GostValidTo)
            {
                if (model.GivenName == regInfo.Givenname &&
                    model.Surname == regInfo.Surname)
                {
                    if (model.Position == regInfo.Position)
                    {
                        // Нет изменений
                        return;
                    }
                }
            }

            // The stored record is changed in memory first but saved only after RegisterKey
            // succeeds. If RegisterKey throws, the error is logged, the local record is not
            // updated, and the next call sees the same difference and tries again.
            model.CompanyName = regInfo.CompanyName;
            model.AddressPlaceBusiness = regInfo.CompanyAddress;
            model.Surname = regInfo.Surname;
            model.GivenName = regInfo.Givenname;
            model.Position = regInfo.Position;
            model.GostValidTo = regInfo.GostValidTo;

            try
            {
                RegisterKey(email, regInfo.CompanyName,
                    regInfo.Inn, regInfo.FsrarId, regInfo.CompanyAddress, regInfo.Surname,
                    regInfo.Givenname, regInfo.Position, regInfo.GostValidTo);
                CompanyInfos.CompanyInfoService.UpdateCompanyInfo(model);

            }
            catch (Exception e)
            {
                DataService.Misc.Logger.LogError(e);
            }
        }

        #endregion
    }
}
