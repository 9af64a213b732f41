using System;
using System.Linq;
using Calnorel.Egaiska.Client;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Equipment
{
    /// <summary>
    /// The registers of the companies chosen in the settings: the first company's register, and with
    /// UseMoreKKM a second register of the second company (another one when both companies are the same).
    /// </summary>
    public static class RegisterManager
    {
        public static iRegister GetFirstRegister()
        {
            return Create(Program.Utm.GetCashRegistersList(Settings.Default.KKMFirstCompany).FirstOrDefault());
        }

        public static iRegister GetSecondRegister()
        {
            if (!Settings.Default.UseMoreKKM)
                return null;
            var first = Program.Utm.GetCashRegistersList(Settings.Default.KKMFirstCompany).FirstOrDefault();
            return Create(Program.Utm.GetCashRegistersList(Settings.Default.KKMSecondCompany).FirstOrDefault(x => x.Id != first?.Id));
        }

        private static iRegister Create(CashRegisterVm register)
        {
            if (register == null)
                return null;
            switch (register.Type)
            {
                case KKMType.Emul:
                    return new RegEmul(register);
                case KKMType.Shtrich:
                    return new Shtrich_FR(register);
                case KKMType.Atol:
                    return new Atol_FR(register);
                default:
                    throw new Exception($"ККМ типа «{register.Type}» не поддерживается");
            }
        }
    }
}
