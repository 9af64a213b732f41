/*
 * Keeps one lazily loaded ClientSetttings object, stored with DataContractSerializer in a Settings
 * folder under the configured backup path. Instance calls TryGet on first use. TryGet creates the
 * folder if needed. If the settings file is missing, it writes a new default object; otherwise it
 * reads the existing file. Any load failure gives a fresh default object. Save writes the current
 * object back, shows errors through Notification and returns false on failure. Readers holds the
 * reader list.
 */
using Calnorel.Egaiska.Client.Logger;
using Calnorel.Egaiska.Client.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace Calnorel.Egaiska.Client
{
	/// <summary>
	/// Настройки клиента
	/// </summary>
	[Serializable()]
	public class ClientSetttings
	{
		/// <summary>
		/// As a static readonly field, this is computed once at type initialization, so a later
		/// change to PathToBackup in the same process does not move the file.
		/// </summary>
		private static readonly string Path = DirectoryPath + "\\" + "ClientSetttings.bin";


		/// <summary>
		/// экземпляр класса
		/// </summary>
		private static ClientSetttings instance;

		private ClientSetttings( )
		{
		}

		/// <summary>
		/// GET
		/// </summary>
		public static ClientSetttings Instance
		{
			get
			{
				try {
					// After the first call, every caller gets the same cached object, so edits
					// made through Instance are shared until Save writes them out.
					if( instance == null )
						instance = TryGet( );
					return instance;
				}
				catch( Exception ex ) {
					throw new Exception( "Ошибка загрузки настроек", ex );
				}
			}
		}

		/// <summary>
		/// Путь к настройкам
		/// </summary>
		private static string DirectoryPath
        {
			get
            {
				return Calnorel.Egaiska.Client.Properties.Settings.Default.PathToBackup + @"\Settings";
			}
		}

		/// <summary>
		/// Сохранить в файл настроек
		/// </summary>
		public bool Save( )
		{
			try {
				if( !Directory.Exists( DirectoryPath ) ) {
					Directory.CreateDirectory( DirectoryPath );
				}

				DataContractSerializer formatter = new DataContractSerializer( typeof( ClientSetttings ) );
				// FileMode.Create truncates an existing file, so the new serialization fully
				// replaces the old contents.
				Stream stream = new FileStream( Path, FileMode.Create, FileAccess.Write, FileShare.None );
				formatter.WriteObject( stream, this );
				stream.Close( );
			}
			catch( Exception ex ) {
				// Failures are shown to the user and reported as false rather than thrown to the
				// caller.
				Notification.Error( ex );
				return false;
			}

			return true;
		}

		private static ClientSetttings TryGet( )
		{
			try {
				if( !Directory.Exists( DirectoryPath ) ) {
					Directory.CreateDirectory( DirectoryPath );
				}

				if( !File.Exists( Path ) ) {
					// Creates an empty file, which Save then overwrites with a default object; the
					// default instance is returned even if Save returns false.
					File.Create( Path ).Close( );
					ClientSetttings result1 = new ClientSetttings( );
					result1.Save( );
					return result1;
				}
				else {
					DataContractSerializer formatter = new DataContractSerializer( typeof( ClientSetttings ) );
					Stream stream = new FileStream( Path, FileMode.Open, FileAccess.Read, FileShare.Read );

					ClientSetttings result = ( ClientSetttings )formatter.ReadObject( stream );
					stream.Close( );
					return result;
				}
			}
			catch {
				// A read or deserialization error, such as a corrupt file, falls back to defaults
				// and leaves the file untouched.
				return new ClientSetttings( );
			}
		}

        /// <summary>
        /// Список считывателей
        /// </summary>
        public List<ReaderSettings> Readers
        {
            get
            {
                // DataContractSerializer does not run constructors, so after deserialization the
                // field can be null; this still yields an empty list.
                if(_Readers == null)
                {
                    _Readers = new List<ReaderSettings>();
                }
                return _Readers;
            }
        }
        private List<ReaderSettings> _Readers;
    }
}
