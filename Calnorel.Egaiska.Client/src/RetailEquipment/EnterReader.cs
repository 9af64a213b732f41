using System;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.RetailEquipment
{
    /// <summary>
    /// Base for readers that deliver a code typed on a terminal keyboard between the Prefix and
    /// Suffix keys.
    /// </summary>
    public abstract class EnterReader : iEnterReader, IDisposable
    {
        /// <summary>
        /// Префикс считываемого кода
        /// </summary>
        public Keys Prefix { get; set; }

        /// <summary>
        /// Суффикс считываемого кода
        /// </summary>
        public Keys Suffix { get; set; }

        protected EnterReaderEventHandler _OnRead;

        public event EnterReaderEventHandler OnRead
        {
            add
            {
                // Locks on the instance so adds and removes on both events never interleave.
                lock (this)
                {
                    // Removing before adding keeps one entry per handler, so subscribing twice
                    // still reports each read once.
                    _OnRead -= value;
                    _OnRead += value;
                }
            }
            remove
            {
                lock (this) _OnRead -= value;
            }
        }


        /// <summary>
        /// Произошло событие чтения терминальной клавиатурой
        /// </summary>
        protected EnterReaderEventHandlerCustom _OnReadCustom;

        /// <summary>
        /// Событие возникает в момент, когда терминальная клавиатура считает код
        /// </summary>
        public event EnterReaderEventHandlerCustom OnReadCustom
        {
            add
            {
                lock (this)
                {
                    _OnReadCustom -= value;
                    _OnReadCustom += value;
                }
            }
            remove
            {
                lock (this) _OnReadCustom -= value;
            }
        }

        /// <summary>
        /// Начать чтение
        /// </summary>
        public abstract void StartRead();

        /// <summary>
        /// Отключиться
        /// </summary>
        public abstract void StopRead();


        /// <summary>
        /// Отключиться
        /// </summary>
        public void Dispose()
        {
            //Отключаем все события (которые сами подключают обработчики)
            if (_OnRead != null) foreach (var onread in _OnRead.GetInvocationList()) _OnRead -= (EnterReaderEventHandler)onread;
            // Only OnRead subscribers are detached, and this happens before StopRead is called.
            StopRead();
        }
    }
}
