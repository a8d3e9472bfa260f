/*
 * Builds SQLite table adapters whose SQL is derived from the stored columns of a typed DataTable,
 * so a concrete adapter needs only a type argument and, for child tables, a filter. The base class
 * owns a lazily created connection, an optional transaction and one SQLiteDataAdapter. Every read
 * of Adapter rebinds its commands to the current connection and transaction, which lets a caller
 * switch all commands at once by setting those two properties. The generic constructor builds
 * INSERT, UPDATE and DELETE once, while SELECT is rebuilt on each fill so that a WHERE condition
 * with an :ID parameter can be added.
 */
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using Devart.Data.SQLite;

namespace AsDim.AsDimDataSetTableAdapters
{
    /// <summary>
    /// What the TableAdapterManager needs of the adapters written on AsDimTableAdapter&lt;TTable&gt;.
    /// </summary>
    [DesignerCategory("code")]
    public abstract class AsDimTableAdapter : Component
    {
        /// <summary>
        /// Stays null until Connection is first read or set.
        /// </summary>
        private SQLiteConnection connection;

        /// <summary>Built on first use from the AsDimConnectionString setting.</summary>
        internal SQLiteConnection Connection
        {
            // The connection is created unopened; DbDataAdapter opens and closes a closed
            // connection itself during Fill and Update, and a caller may open it to span several
            // calls.
            get { return connection ?? (connection = new SQLiteConnection { ConnectionString = Properties.Settings.Default.AsDimConnectionString }); }
            set { connection = value; }
        }

        /// <summary>
        /// Null unless a caller sets it, in which case every command read through Adapter joins
        /// that transaction.
        /// </summary>
        internal DbTransaction Transaction { get; set; }

        private readonly SQLiteDataAdapter adapter = new SQLiteDataAdapter();

        /// <summary>The data adapter, its commands put on the adapter's connection and transaction.</summary>
        protected internal SQLiteDataAdapter Adapter
        {
            get
            {
                // Commands are rebound on every read because Connection or Transaction may be
                // replaced after the commands exist; null commands are skipped. From the
                // constructor's UPDATE assignment on, InsertCommand is set, so that read already
                // creates the default connection.
                foreach (DbCommand command in new DbCommand[] { adapter.SelectCommand, adapter.InsertCommand, adapter.UpdateCommand, adapter.DeleteCommand })
                {
                    if (command == null) continue;
                    command.Connection = Connection;
                    command.Transaction = Transaction;
                }
                return adapter;
            }
        }
    }

    /// <summary>
    /// An adapter whose commands are built from the columns of its table, named as in the database.
    /// The table's first column is the key; UPDATE and DELETE find the row by its original key.
    /// With keyFromDatabase the INSERT leaves the key to SQLite, for tables the code loads only in
    /// part, so that keys numbered in the data set cannot meet rows of other calculations.
    /// </summary>
    public abstract class AsDimTableAdapter<TTable> : AsDimTableAdapter where TTable : DataTable, new()
    {
        private readonly string tableName, select;

        /// <summary>
        /// The child-table adapters at the end of this file pass true here; all other adapters
        /// write the key from the data set.
        /// </summary>
        protected AsDimTableAdapter(bool keyFromDatabase = false)
        {
            // Fill therefore replaces the table's rows by default instead of merging into them.
            ClearBeforeFill = true;
            // This instance exists only to supply the table name and column list.
            DataTable table = new TTable();
            tableName = table.TableName;
            // Fill reports its result set under the source name "Table"; this mapping sends those
            // rows into the typed table.
            Adapter.TableMappings.Add("Table", tableName);
            // Computed columns have no database column and are dropped. The first remaining column
            // becomes the key, so the typed table's column order decides the key, and a table with
            // no stored column fails on columns[0].
            string[] columns = table.Columns.Cast<DataColumn>().Where(c => c.Expression == "").Select(c => c.ColumnName).ToArray();
            string key = columns[0], from = "\"main\".\"" + tableName + "\"";
            // For columns ("ID", "A", "B") with keyFromDatabase this is ("A", "B"), so the INSERT
            // lists only "A" and "B" and SQLite assigns ID.
            string[] inserted = keyFromDatabase ? columns.Skip(1).ToArray() : columns;

            // For table T with columns ID, A and B this gives SELECT "ID", "A", "B" FROM
            // "main"."T".
            select = "SELECT " + string.Join(", ", columns.Select(c => "\"" + c + "\"")) + " FROM " + from;
            // Each :Name placeholder matches a parameter of the same name that Command binds to
            // the column of that name.
            Adapter.InsertCommand = Command("INSERT INTO " + from + " (" + string.Join(", ", inserted.Select(c => "\"" + c + "\"")) +
                ") VALUES (" + string.Join(", ", inserted.Select(c => ":" + c)) + ")", inserted);
            // Every column is set, the key included, and the row is found by its original key, so
            // a key edited in the data set is written as a new key value on the same row: SET "ID"
            // = :ID, "A" = :A, "B" = :B WHERE "ID" = :Original_ID.
            Adapter.UpdateCommand = Command("UPDATE " + from + " SET " + string.Join(", ", columns.Select(c => "\"" + c + "\" = :" + c)) +
                " WHERE \"" + key + "\" = :Original_" + key, columns, key);
            // DELETE needs only the original key, so no column parameters are added.
            Adapter.DeleteCommand = Command("DELETE FROM " + from + " WHERE \"" + key + "\" = :Original_" + key, new string[0], key);
        }

        public bool ClearBeforeFill { get; set; }

        /// <summary>A command with one parameter per column, and one for the original key if given.</summary>
        private static SQLiteCommand Command(string sql, string[] columns, string originalKey = null)
        {
            // No connection is set here; the Adapter getter supplies it when the command is used.
            var command = new SQLiteCommand { CommandText = sql };
            foreach (string column in columns)
                command.Parameters.Add(new SQLiteParameter { ParameterName = column, SourceColumn = column });
            if (originalKey != null)
                command.Parameters.Add(new SQLiteParameter { ParameterName = "Original_" + originalKey, SourceColumn = originalKey, SourceVersion = DataRowVersion.Original });
            return command;
        }

        /// <summary>Fills the table with the rows meeting the condition (all rows without one), in key order.</summary>
        protected int FillWhere(TTable dataTable, string condition = null, long id = 0)
        {
            // ORDER BY 1 sorts on the first selected column, the key. A condition must name its
            // parameter :ID, as the one below does.
            var command = new SQLiteCommand { CommandText = select + (condition == null ? "" : " WHERE " + condition) + " ORDER BY 1" };
            // Without a condition, id is ignored and no parameter is added.
            if (condition != null) command.Parameters.Add(new SQLiteParameter { ParameterName = "ID", Value = id });
            // The new command gets its connection and transaction from the Adapter read on the
            // Fill call two lines down.
            Adapter.SelectCommand = command;
            // Without clearing, Fill merges incoming rows with existing ones by primary key when
            // the table has one, and otherwise appends them.
            if (ClearBeforeFill) dataTable.Clear();
            // Returns the number of rows Fill added or refreshed.
            return Adapter.Fill(dataTable);
        }

        /// <summary>A new table of the rows meeting the condition.</summary>
        protected TTable DataWhere(string condition = null, long id = 0)
        {
            // A new table starts empty, so ClearBeforeFill makes no difference here.
            var dataTable = new TTable();
            FillWhere(dataTable, condition, id);
            return dataTable;
        }

        public virtual int Fill(TTable dataTable) => FillWhere(dataTable);
        public virtual TTable GetData() => DataWhere();

        /// <summary>
        /// Each Update runs the INSERT, UPDATE or DELETE command that matches each row's state and
        /// returns the number of rows affected.
        /// </summary>
        public virtual int Update(TTable dataTable) => Adapter.Update(dataTable);
        /// <summary>
        /// The table name selects the data set's table to write.
        /// </summary>
        public virtual int Update(AsDimDataSet dataSet) => Adapter.Update(dataSet, tableName);
        public virtual int Update(DataRow dataRow) => Adapter.Update(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => Adapter.Update(dataRows);
    }

    /// <summary>
    /// These adapters use the default constructor, so their INSERT writes the key held in the data
    /// set.
    /// </summary>
    public class BemessungsstufeVerkehrTableAdapter : AsDimTableAdapter<AsDimDataSet.BemessungsstufeVerkehrDataTable> { }
    public class BerechnungEModKonstantenTableAdapter : AsDimTableAdapter<AsDimDataSet.BerechnungEModKonstantenDataTable> { }
    public class BerechnungTableAdapter : AsDimTableAdapter<AsDimDataSet.BerechnungDataTable> { }
    public class BitumenTableAdapter : AsDimTableAdapter<AsDimDataSet.BitumenDataTable> { }
    public class FahrzeugAchseTableAdapter : AsDimTableAdapter<AsDimDataSet.FahrzeugAchseDataTable> { }
    public class KonstantenTableAdapter : AsDimTableAdapter<AsDimDataSet.KonstantenDataTable> { }
    public class ProjektdatenTableAdapter : AsDimTableAdapter<AsDimDataSet.ProjektdatenDataTable> { }
    public class RVSVersionTableAdapter : AsDimTableAdapter<AsDimDataSet.RVSVersionDataTable> { }
    public class sqlite_sequenceTableAdapter : AsDimTableAdapter<AsDimDataSet.sqlite_sequenceDataTable> { }
    public class TempprofilTableAdapter : AsDimTableAdapter<AsDimDataSet.TempprofilDataTable> { }
    public class TempzoneOrtTableAdapter : AsDimTableAdapter<AsDimDataSet.TempzoneOrtDataTable> { }
    public class TempzonePolygonPointTableAdapter : AsDimTableAdapter<AsDimDataSet.TempzonePolygonPointDataTable> { }
    public class TempzonePolygonTableAdapter : AsDimTableAdapter<AsDimDataSet.TempzonePolygonDataTable> { }
    public class TempzoneTableAdapter : AsDimTableAdapter<AsDimDataSet.TempzoneDataTable> { }

    public class BerechnungSchichtTableAdapter : AsDimTableAdapter<AsDimDataSet.BerechnungSchichtDataTable>
    {
        /// <summary>
        /// True leaves the key to SQLite, as these rows are loaded only for one calculation at a
        /// time.
        /// </summary>
        public BerechnungSchichtTableAdapter() : base(true) { }
        /// <summary>
        /// For ID 7 this fills only the rows whose FID_berechnung is 7, in key order.
        /// </summary>
        public virtual int FillByBerechnungID(AsDimDataSet.BerechnungSchichtDataTable dataTable, long ID) => FillWhere(dataTable, "FID_berechnung = :ID", ID);
        public virtual AsDimDataSet.BerechnungSchichtDataTable GetDataByBerechnungID(long ID) => DataWhere("FID_berechnung = :ID", ID);
    }

    public class BerechnungTemperaturTableAdapter : AsDimTableAdapter<AsDimDataSet.BerechnungTemperaturDataTable>
    {
        public BerechnungTemperaturTableAdapter() : base(true) { }
        public virtual int FillByBerechnungID(AsDimDataSet.BerechnungTemperaturDataTable dataTable, long ID) => FillWhere(dataTable, "FID_berechnung = :ID", ID);
        public virtual AsDimDataSet.BerechnungTemperaturDataTable GetDataByBerechnungID(long ID) => DataWhere("FID_berechnung = :ID", ID);
    }

    /// <summary>The axles of a calculation are those of its vehicles.</summary>
    public class BerechnungFahrzeugAchseTableAdapter : AsDimTableAdapter<AsDimDataSet.BerechnungFahrzeugAchseDataTable>
    {
        /// <summary>
        /// Matches the axle rows whose vehicle row, in BerechnungFahrzeug, belongs to the
        /// calculation given by :ID.
        /// </summary>
        private const string OfBerechnung = "FID_berechnung_fahrzeug IN (SELECT ID_berechnung_fahrzeug FROM \"main\".\"BerechnungFahrzeug\" WHERE FID_berechnung = :ID)";

        public BerechnungFahrzeugAchseTableAdapter() : base(true) { }
        public virtual int FillByBerechnungID(AsDimDataSet.BerechnungFahrzeugAchseDataTable dataTable, long ID) => FillWhere(dataTable, OfBerechnung, ID);
        public virtual AsDimDataSet.BerechnungFahrzeugAchseDataTable GetDataByBerechnungID(long ID) => DataWhere(OfBerechnung, ID);
    }
}
