// Stand-in for System.Data.OleDb: the Jet engine that reads Butiga.mdb is not on this machine,
// and Mono's own OleDb classes throw NotImplementedException. These classes keep the members
// Butiga calls and hand the work to Mono.Data.Sqlite: the Data Source names an SQLite file, made
// from the .sql file of the same name beside it when it is missing. Parameters bind by position,
// as OleDb binds them, and the Jet functions that the SQL uses are registered.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType { Boolean, Char, Currency, Date, Double, Integer, VarChar }

    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(JetLen));
            SqliteFunction.RegisterFunction(typeof(JetDatePart));
            SqliteFunction.RegisterFunction(typeof(JetDateValue));
        }

        public OleDbConnection(string veza)
        {
            string datoteka = "";
            foreach (string dio in veza.Split(';'))
            {
                int i = dio.IndexOf('=');
                if (i > 0 && dio.Substring(0, i).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    datoteka = dio.Substring(i + 1).Trim().Replace('\\', '/');
            }
            // Unlike the framework's constructor, which only keeps the string, this one builds a
            // missing database from its .sql file here, so a missing .sql throws
            // FileNotFoundException at construction.
            if (!File.Exists(datoteka))
            {
                string shema = File.ReadAllText(Path.ChangeExtension(datoteka, ".sql"));
                using (var nova = new SqliteConnection("Data Source=" + datoteka))
                using (var cmd = nova.CreateCommand())
                {
                    nova.Open();
                    cmd.CommandText = shema;
                    cmd.ExecuteNonQuery();
                }
            }
            Sqlite = new SqliteConnection("Data Source=" + datoteka);
        }

        public ConnectionState State { get { return Sqlite.State; } }
        public void Open() { Sqlite.Open(); }
        public void Close() { Sqlite.Close(); }
        public void Dispose() { Sqlite.Dispose(); }
    }

    public class OleDbParameter
    {
        public string ParameterName { get; set; }
        public OleDbType OleDbType { get; set; }
        public object Value { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter this[string ime]
        {
            // A name that is not in the collection gives null here, unlike the framework's
            // collection, which throws IndexOutOfRangeException.
            get { return Find(p => string.Equals(p.ParameterName, ime, StringComparison.OrdinalIgnoreCase)); }
        }

        public OleDbParameter Add(string ime, OleDbType tip)
        {
            var p = new OleDbParameter { ParameterName = ime, OleDbType = tip };
            Add(p);
            return p;
        }

        public OleDbParameter AddWithValue(string ime, object vrijednost)
        {
            var p = new OleDbParameter { ParameterName = ime, Value = vrijednost };
            Add(p);
            return p;
        }
    }

    public class OleDbCommand : IDisposable
    {
        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public OleDbCommand() { }
        public OleDbCommand(string sql) { CommandText = sql; }
        public OleDbCommand(string sql, OleDbConnection veza) { CommandText = sql; Connection = veza; }

        /// <summary>
        /// Each ? or @name outside a string literal takes the next parameter in the order added.
        /// </summary>
        internal SqliteCommand Sqlite()
        {
            var sql = new StringBuilder();
            var cmd = new SqliteCommand(Connection.Sqlite);
            int n = 0;
            bool uNizu = false;
            string t = CommandText;
            for (int i = 0; i < t.Length; i++)
            {
                char c = t[i];
                if (c == '\'') uNizu = !uNizu;
                if (!uNizu && (c == '?' || c == '@'))
                {
                    if (c == '@')
                        while (i + 1 < t.Length && (char.IsLetterOrDigit(t[i + 1]) || t[i + 1] == '_')) i++;
                    // Here this throws InvalidOperationException, while the framework's Jet
                    // provider reports the same message as an OleDbException.
                    if (n >= Parameters.Count)
                        throw new InvalidOperationException("No value given for one or more required parameters.");
                    sql.Append("@p" + n);
                    cmd.Parameters.Add(new SqliteParameter("@p" + n, Vrijednost(Parameters[n].Value)));
                    n++;
                    continue;
                }
                sql.Append(c);
            }
            cmd.CommandText = sql.ToString();
            return cmd;
        }

        // Dates are stored as text, a date alone without its time, so that they compare as Jet's do.
        static object Vrijednost(object v)
        {
            if (v == null) return DBNull.Value;
            if (v is DateTime)
            {
                var d = (DateTime)v;
                return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            if (v is bool) return (bool)v ? 1 : 0;
            if (v is decimal) return Convert.ToDouble(v);
            return v;
        }

        public int ExecuteNonQuery()
        {
            using (var cmd = Sqlite()) return cmd.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (var cmd = Sqlite()) return cmd.ExecuteScalar();
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(Sqlite().ExecuteReader());
        }

        public void Dispose() { }
    }

    public class OleDbDataReader : IDisposable
    {
        readonly SqliteDataReader citac;

        internal OleDbDataReader(SqliteDataReader citac) { this.citac = citac; }

        public bool HasRows { get { return citac.HasRows; } }
        public bool Read() { return citac.Read(); }
        public object this[int i] { get { return citac.GetValue(i); } }

        public object this[string ime]
        {
            get
            {
                for (int i = 0; i < citac.FieldCount; i++)
                    if (string.Equals(citac.GetName(i), ime, StringComparison.OrdinalIgnoreCase))
                        return citac.GetValue(i);
                throw new IndexOutOfRangeException(ime);
            }
        }

        public void Close() { citac.Close(); }
        public void Dispose() { citac.Dispose(); }
    }

    public class OleDbDataAdapter
    {
        internal bool Graditelj;
        public OleDbCommand SelectCommand { get; set; }

        public OleDbDataAdapter(OleDbCommand cmd) { SelectCommand = cmd; }
        public OleDbDataAdapter(string sql, OleDbConnection veza) { SelectCommand = new OleDbCommand(sql, veza); }

        public int Fill(DataSet ds, string tablica)
        {
            using (var a = new SqliteDataAdapter(SelectCommand.Sqlite())) return a.Fill(ds, tablica);
        }

        public int Fill(DataTable tablica)
        {
            using (var a = new SqliteDataAdapter(SelectCommand.Sqlite())) return a.Fill(tablica);
        }

        /// <summary>
        /// Without an OleDbCommandBuilder there are no insert, update or delete commands, and the
        /// update throws as the framework's does. A row is found by its key alone: dates are
        /// stored as text, so comparing every column would miss a row whose date a parameter wrote.
        /// </summary>
        public int Update(DataTable tablica)
        {
            using (var a = new SqliteDataAdapter(SelectCommand.Sqlite()))
            using (var b = Graditelj ? new SqliteCommandBuilder(a) { ConflictOption = ConflictOption.OverwriteChanges } : null)
                return a.Update(tablica);
        }

        public int Update(DataSet ds, string tablica) { return Update(ds.Tables[tablica]); }
    }

    public class OleDbCommandBuilder
    {
        /// <summary>
        /// Only marks the adapter for Update; unlike the framework's builder, it makes no commands
        /// and offers none to read back.
        /// </summary>
        public OleDbCommandBuilder(OleDbDataAdapter adapter) { adapter.Graditelj = true; }
    }

    [SqliteFunction(Name = "len", Arguments = 1, FuncType = FunctionType.Scalar)]
    class JetLen : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            return a[0] == null || a[0] is DBNull ? (object)DBNull.Value : a[0].ToString().Length;
        }
    }

    [SqliteFunction(Name = "datepart", Arguments = 2, FuncType = FunctionType.Scalar)]
    class JetDatePart : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            // Only the "yyyy" interval is accepted; Jet's DatePart also takes others such as "m"
            // or "d", which throw NotSupportedException here.
            if (!string.Equals(a[0].ToString(), "yyyy", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("DatePart " + a[0]);
            if (a[1] == null || a[1] is DBNull) return DBNull.Value;
            return DateTime.Parse(a[1].ToString(), CultureInfo.InvariantCulture).Year;
        }
    }

    [SqliteFunction(Name = "datevalue", Arguments = 1, FuncType = FunctionType.Scalar)]
    class JetDateValue : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (a[0] == null || a[0] is DBNull) return DBNull.Value;
            return DateTime.Parse(a[0].ToString(), CultureInfo.InvariantCulture).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
