/*
 * Connects to a cash register device through its port settings, checks its state and opens a
 * shift. Enabled applies the port number and mapped baud rate, then switches the device on;
 * GetStatus and OpenShift call Enabled before sending device commands.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Equipment
{
    public partial class Atol_FR : iRegister, IDisposable
    {
        private int Enabled()
        {
            if (RegVM != null && RegVM.COMPort > 0)
                ECR.PortNumber = RegVM.COMPort; //настройки порта для кассы
            int baud = GetBaudRate(RegVM.COMPortSpeed);
            // A result of 0 leaves the device's current baud rate unchanged.
            if (baud != 0)
                ECR.BaudRate = baud;
            // Returns 0 at once if the device is already enabled.
            if (ECR.DeviceEnabled)
                return 0;
            ECR.DeviceEnabled = true; //подключение
            // Returns 3 when enabling did not take effect; otherwise a nonzero result code gives
            // 1.
            if (!ECR.DeviceEnabled)
                return 3;
            //если подключилось, то можно продолжать
            return ECR.ResultCode != 0 ? 1 : 0;
        }

        /// <summary>
        /// Установленная скорость
        /// </summary>
        /// <param name="speed">что нужно установить</param>
        /// <returns></returns>
        private int GetBaudRate(int speed)
        {
            switch (speed)
            {
                case 1200: return 3;
                case 2400: return 4;
                case 4800: return 5;
                case 9600: return 7;
                case 14400: return 9;
                case 19200: return 10;
                case 38400: return 12;
                case 57600: return 14;
                case 115200: return 18;
                // Unlisted speeds pass through unchanged, so 0 stays 0 and no rate is set.
                default: return speed;
            }           
        }

        /// <summary>
        /// Получить состояние регистратора
        /// </summary>
        /// <returns>0 - доступен;
        /// 1 - не удалось подключить;
        /// 2 - ошибка состояния;</returns>
        private int GetStatus()
        {
            // Connects only when not already enabled; any nonzero result from Enabled becomes 1.
            if (!ECR.DeviceEnabled && Enabled() != 0)
                return 1;

            if (ECR.GetStatus() != 0)
                return 2;

            return 0;
        }

        /// <summary>
        /// Открыть смену
        /// </summary>
        /// <returns>0 - при выполнении операция не возникло проблем</returns>
        public int OpenShift()
        {
            // _LastCode keeps the raw code from Enabled or SetMode, while the method returns 1 or
            // 2 to show which step failed.
            _LastCode = Enabled();
            if (_LastCode != 0)
                return 1;

            ECR.Password = OperatorPassword;
            ECR.Mode = 1;
            // Password and Mode must be set first, because SetMode uses them.
            _LastCode = ECR.SetMode();
            if (_LastCode != 0)
                return 2;

            return 0;
        }
    }
}
