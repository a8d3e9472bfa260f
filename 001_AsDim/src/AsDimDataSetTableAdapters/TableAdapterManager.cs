/*
 * Writes all pending changes of an AsDimDataSet through the adapters that have been assigned, on
 * one connection and transaction taken from the first assigned adapter in parent-to-child order.
 * UpdateAll pairs each table with its adapter and writes added and modified rows from parents to
 * children, in the order UpdateOrder chooses, then writes deleted rows from children to parents.
 * Every written row is collected and accepted only after the commit. AcceptChangesDuringUpdate is
 * switched off for the duration, so a rollback leaves every row state as it was. Afterwards each
 * adapter's transaction is cleared, the adapters keep the shared connection, and that connection
 * is closed only if UpdateAll opened it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using Devart.Data.SQLite;

namespace AsDim.AsDimDataSetTableAdapters
{
    /// <summary>
    /// Writes the changes of a whole AsDimDataSet in one transaction through the adapters set on it;
    /// tables without an adapter are left alone. Parents' inserts and updates go before their
    /// children's, children's deletes before their parents'. Rows are accepted only after the
    /// commit, so a failed UpdateAll leaves the data set as it was.
    /// </summary>
    [DesignerCategory("code")]
    public class TableAdapterManager : Component
    {
        /// <summary>
        /// Either option writes deletions last; the two differ only in whether added or modified
        /// rows go first.
        /// </summary>
        public enum UpdateOrderOption { InsertUpdateDelete = 0, UpdateInsertDelete = 1 }

        /// <summary>
        /// Defaults to InsertUpdateDelete, the enum's zero value.
        /// </summary>
        public UpdateOrderOption UpdateOrder { get; set; }

        /// <summary>The data set is left unchanged by a failed update whatever this says.</summary>
        public bool BackupDataSetBeforeUpdate { get; set; }

        public BemessungsstufeVerkehrTableAdapter BemessungsstufeVerkehrTableAdapter { get; set; }
        public BerechnungEModKonstantenTableAdapter BerechnungEModKonstantenTableAdapter { get; set; }
        public BerechnungFahrzeugAchseTableAdapter BerechnungFahrzeugAchseTableAdapter { get; set; }
        public BerechnungFahrzeugTableAdapter BerechnungFahrzeugTableAdapter { get; set; }
        public BerechnungSchichtTableAdapter BerechnungSchichtTableAdapter { get; set; }
        public BerechnungTableAdapter BerechnungTableAdapter { get; set; }
        public BerechnungTemperaturTableAdapter BerechnungTemperaturTableAdapter { get; set; }
        public BitumenTableAdapter BitumenTableAdapter { get; set; }
        public FahrzeugAchseTableAdapter FahrzeugAchseTableAdapter { get; set; }
        public FahrzeugGesamtgewichtTableAdapter FahrzeugGesamtgewichtTableAdapter { get; set; }
        public FahrzeugTableAdapter FahrzeugTableAdapter { get; set; }
        public KonstantenTableAdapter KonstantenTableAdapter { get; set; }
        public ProjektdatenTableAdapter ProjektdatenTableAdapter { get; set; }
        public RVSVersionTableAdapter RVSVersionTableAdapter { get; set; }
        public sqlite_sequenceTableAdapter sqlite_sequenceTableAdapter { get; set; }
        public TempprofilTableAdapter TempprofilTableAdapter { get; set; }
        public TempzoneOrtTableAdapter TempzoneOrtTableAdapter { get; set; }
        public TempzonePolygonPointTableAdapter TempzonePolygonPointTableAdapter { get; set; }
        public TempzonePolygonTableAdapter TempzonePolygonTableAdapter { get; set; }
        public TempzoneTableAdapter TempzoneTableAdapter { get; set; }

        public virtual int UpdateAll(AsDimDataSet dataSet)
        {
            if (dataSet == null) throw new ArgumentNullException(nameof(dataSet));

            // Parents before children.
            var steps = new (Component Adapter, DataTable Table)[] {
                (RVSVersionTableAdapter, dataSet.RVSVersion), (ProjektdatenTableAdapter, dataSet.Projektdaten),
                (sqlite_sequenceTableAdapter, dataSet.sqlite_sequence), (KonstantenTableAdapter, dataSet.Konstanten),
                (BemessungsstufeVerkehrTableAdapter, dataSet.BemessungsstufeVerkehr), (BerechnungEModKonstantenTableAdapter, dataSet.BerechnungEModKonstanten),
                (BitumenTableAdapter, dataSet.Bitumen), (TempzoneTableAdapter, dataSet.Tempzone), (TempprofilTableAdapter, dataSet.Tempprofil),
                (TempzonePolygonTableAdapter, dataSet.TempzonePolygon), (TempzonePolygonPointTableAdapter, dataSet.TempzonePolygonPoint),
                (TempzoneOrtTableAdapter, dataSet.TempzoneOrt), (FahrzeugTableAdapter, dataSet.Fahrzeug), (FahrzeugAchseTableAdapter, dataSet.FahrzeugAchse),
                (FahrzeugGesamtgewichtTableAdapter, dataSet.FahrzeugGesamtgewicht), (BerechnungTableAdapter, dataSet.Berechnung),
                (BerechnungSchichtTableAdapter, dataSet.BerechnungSchicht), (BerechnungTemperaturTableAdapter, dataSet.BerechnungTemperatur),
                (BerechnungFahrzeugTableAdapter, dataSet.BerechnungFahrzeug), (BerechnungFahrzeugAchseTableAdapter, dataSet.BerechnungFahrzeugAchse),
            }.Where(s => s.Adapter != null).ToList();
            // Returns 0 without touching the database when no adapter is set or the data set holds
            // no change. HasChanges looks at all tables, so changes only in tables without an
            // adapter still open a transaction that writes nothing.
            if (steps.Count == 0 || !dataSet.HasChanges()) return 0;

            // This connection becomes the shared one; Join puts every other adapter on it.
            SQLiteConnection connection = ConnectionOf(steps[0].Adapter);
            // Recording the state lets the finally block close only a connection that was opened
            // here.
            bool wasClosed = connection.State == ConnectionState.Closed;
            if (wasClosed) connection.Open();
            DbTransaction transaction = connection.BeginTransaction();
            // The list's indices line up with steps, which the loops below rely on.
            List<DbDataAdapter> adapters = steps.Select(s => Join(s.Adapter, connection, transaction)).ToList();
            var written = new List<DataRow>();
            int count = 0;
            try
            {
                // Otherwise each Update would accept its rows at once, and after a later failure
                // and rollback those rows would look saved.
                adapters.ForEach(a => a.AcceptChangesDuringUpdate = false);
                bool insertFirst = UpdateOrder == UpdateOrderOption.InsertUpdateDelete;
                // With the default order this runs one pass over all tables for Added rows, then
                // one for Modified rows.
                foreach (DataRowState state in new[] { insertFirst ? DataRowState.Added : DataRowState.Modified, insertFirst ? DataRowState.Modified : DataRowState.Added })
                    for (int i = 0; i < steps.Count; i++) count += Write(adapters[i], steps[i].Table, state, written);
                // Deleted rows go in reverse order, so children are removed before the parents
                // they refer to.
                for (int i = steps.Count - 1; i >= 0; i--) count += Write(adapters[i], steps[i].Table, DataRowState.Deleted, written);
                transaction.Commit();
                // AcceptChanges after the commit turns added and modified rows into Unchanged and
                // removes deleted rows from their tables.
                written.ForEach(row => row.AcceptChanges());
            }
            catch
            {
                // Nothing was accepted before this point, so the data set keeps every pending
                // change for a retry.
                transaction.Rollback();
                throw;
            }
            finally
            {
                adapters.ForEach(a => a.AcceptChangesDuringUpdate = true);
                // Passing null clears the transaction; the connection stays the shared one.
                steps.ForEach(s => Join(s.Adapter, connection, null));
                // The connection is closed only if it was opened above.
                if (wasClosed) connection.Close();
            }
            // The total is the sum of the row counts the adapters' Update calls report.
            return count;
        }

        private static int Write(DbDataAdapter adapter, DataTable table, DataRowState state, List<DataRow> written)
        {
            // Only rows in exactly this state are taken; Unchanged and Detached rows are never
            // written.
            DataRow[] rows = table.Rows.Cast<DataRow>().Where(r => r.RowState == state).ToArray();
            if (rows.Length == 0) return 0;
            // Rows are recorded before writing; they are accepted only after a successful commit.
            written.AddRange(rows);
            return adapter.Update(rows);
        }

        /// <summary>
        /// Three adapter types are matched by type and asked for their own Connection; any other
        /// adapter is cast to AsDimTableAdapter.
        /// </summary>
        private static SQLiteConnection ConnectionOf(Component adapter)
        {
            switch (adapter)
            {
                case FahrzeugTableAdapter a: return a.Connection;
                case FahrzeugGesamtgewichtTableAdapter a: return a.Connection;
                case BerechnungFahrzeugTableAdapter a: return a.Connection;
                default: return ((AsDimTableAdapter)adapter).Connection;
            }
        }

        /// <summary>Puts the adapter on the shared connection and transaction; returns its data adapter.</summary>
        private static DbDataAdapter Join(Component adapter, SQLiteConnection connection, DbTransaction transaction)
        {
            // The same three types are handled case by case as in ConnectionOf; for an
            // AsDimTableAdapter, reading Adapter afterwards binds its commands to the new
            // connection and transaction.
            switch (adapter)
            {
                case FahrzeugTableAdapter a: a.Connection = connection; a.Transaction = transaction; return a.Adapter;
                case FahrzeugGesamtgewichtTableAdapter a: a.Connection = connection; a.Transaction = transaction; return a.Adapter;
                case BerechnungFahrzeugTableAdapter a: a.Connection = connection; a.Transaction = transaction; return a.Adapter;
                default:
                    var own = (AsDimTableAdapter)adapter;
                    own.Connection = connection;
                    own.Transaction = transaction;
                    return own.Adapter;
            }
        }
    }
}
