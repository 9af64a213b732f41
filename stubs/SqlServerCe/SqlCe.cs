// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which is not served: the members the
// project calls, handing on to System.Data.SQLite on the same connection string.
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        private readonly SQLiteConnection _connection;

        public SqlCeConnection(string connectionString)
        {
            _connection = new SQLiteConnection(connectionString);
        }

        public ConnectionState State => _connection.State;

        public void Open()
        {
            try
            {
                _connection.Open();
            }
            catch (DbException e)
            {
                // The message is SQLite's, not SQL Server Compact's, and only DbException failures
                // are wrapped; unlike the real SqlCeException, this one carries no Errors or
                // NativeError.
                throw new SqlCeException(e.Message, e);
            }
        }

        public SqlCeCommand CreateCommand() => new SqlCeCommand(_connection.CreateCommand());

        public void Close() => _connection.Close();

        public void Dispose() => _connection.Dispose();
    }

    public sealed class SqlCeCommand : IDisposable
    {
        private readonly SQLiteCommand _command;

        internal SqlCeCommand(SQLiteCommand command)
        {
            _command = command;
        }

        public string CommandText
        {
            get => _command.CommandText;
            set => _command.CommandText = value;
        }

        public object ExecuteScalar()
        {
            try
            {
                return _command.ExecuteScalar();
            }
            catch (DbException e)
            {
                throw new SqlCeException(e.Message, e);
            }
        }

        public void Dispose() => _command.Dispose();
    }

    public class SqlCeException : DbException
    {
        public SqlCeException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
