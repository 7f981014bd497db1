// Stand-in for System.Data.SqlServerCe (SQL Server Compact): the members the code calls, handing
// the work to SQLite through Mono.Data.Sqlite (Debian's libsqlite3). The SQL runs as given.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public enum CommitMode
    {
        Deferred,
        Immediate
    }

    public class SqlCeInvalidDatabaseFormatException : Exception
    {
    }

    public class SqlCeEngine
    {
        private readonly string file;

        public SqlCeEngine(string connectionString)
        {
            file = DataSource(connectionString);
        }

        public void CreateDatabase()
        {
            if (File.Exists(file))
                throw new IOException("The database file already exists: " + file);
            SqliteConnection.CreateFile(file);
        }

        /// <summary>
        /// SQLite files have one format, so there is nothing to upgrade.
        /// </summary>
        public void Upgrade()
        {
        }

        // The file named by "Data Source" in an SQL CE connection string.
        internal static string DataSource(string connectionString)
        {
            var builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            object file;
            if (!builder.TryGetValue("Data Source", out file))
                throw new ArgumentException("The connection string names no Data Source.");
            return (string)file;
        }
    }

    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection connection;

        public SqlCeConnection(string connectionString)
        {
            var builder = new SqliteConnectionStringBuilder();
            builder.DataSource = SqlCeEngine.DataSource(connectionString);
            connection = new SqliteConnection(builder.ConnectionString);
        }

        public void Open()
        {
            connection.Open();
        }

        public void Close()
        {
            connection.Close();
        }

        public void Dispose()
        {
            connection.Dispose();
        }

        public SqlCeTransaction BeginTransaction()
        {
            return new SqlCeTransaction(connection.BeginTransaction());
        }
    }

    public class SqlCeTransaction : IDisposable
    {
        internal readonly SqliteTransaction transaction;

        internal SqlCeTransaction(SqliteTransaction transaction)
        {
            this.transaction = transaction;
        }

        public void Commit()
        {
            transaction.Commit();
        }

        public void Commit(CommitMode mode)
        {
            transaction.Commit();
        }

        public void Rollback()
        {
            transaction.Rollback();
        }

        public void Dispose()
        {
            transaction.Dispose();
        }
    }

    public class SqlCeCommand : IDisposable
    {
        private readonly SqliteCommand command;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            command = new SqliteCommand(commandText, connection.connection);
            Parameters = new SqlCeParameterCollection(command.Parameters);
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection, SqlCeTransaction transaction) : this(commandText, connection)
        {
            command.Transaction = transaction.transaction;
        }

        public SqlCeParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// SQLite gives every integer as Int64; SQL CE gives count(*) and int columns as Int32, which
        /// the callers unbox.
        /// </summary>
        public object ExecuteScalar()
        {
            object value = command.ExecuteScalar();
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
                return (int)(long)value;
            return value;
        }

        public SqlCeDataReader ExecuteReader()
        {
            return new SqlCeDataReader(command.ExecuteReader());
        }

        public SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new SqlCeDataReader(command.ExecuteReader(behavior));
        }

        public void Dispose()
        {
            command.Dispose();
        }
    }

    public class SqlCeParameterCollection
    {
        private readonly SqliteParameterCollection parameters;

        internal SqlCeParameterCollection(SqliteParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        public void Add(string parameterName, object value)
        {
            parameters.AddWithValue(parameterName, value);
        }

        public void AddWithValue(string parameterName, object value)
        {
            parameters.AddWithValue(parameterName, value);
        }
    }

    public class SqlCeDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;

        internal SqlCeDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool Read()
        {
            return reader.Read();
        }

        public int GetInt32(int ordinal)
        {
            return reader.GetInt32(ordinal);
        }

        public string GetString(int ordinal)
        {
            return reader.GetString(ordinal);
        }

        public bool GetBoolean(int ordinal)
        {
            return reader.GetBoolean(ordinal);
        }

        public DateTime GetDateTime(int ordinal)
        {
            return reader.GetDateTime(ordinal);
        }

        public object GetValue(int ordinal)
        {
            return reader.GetValue(ordinal);
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
