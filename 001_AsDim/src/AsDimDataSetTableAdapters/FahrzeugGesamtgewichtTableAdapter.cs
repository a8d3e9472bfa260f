/*
 * Loads, inserts, updates and deletes rows of the SQLite table FahrzeugGesamtgewicht, whose rows
 * hold the nine columns ID_gesamtgewicht, FID_fahrzeug, Gesamtgewicht, q and Last1 to Last5, of
 * which only Last3 to Last5 are handled as nullable. The data adapter, the connection and the
 * single SELECT command are each built lazily on first read of their property, and each of them
 * takes its connection from Connection, so the Connection and Transaction setters re-point every
 * command already built or force their creation. Fill and GetData run the SELECT through the data
 * adapter, and the row-based Update overloads let the adapter pick the INSERT, UPDATE or DELETE
 * command per row state. Insert, Delete and the parameter-list Update fill those same command
 * objects by parameter index and run them directly. UPDATE and DELETE match on every original
 * column value, so a row changed in the database after it was read is left untouched.
 */
namespace AsDim.AsDimDataSetTableAdapters {
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Data.Common;
    using Devart.Data.SQLite;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class FahrzeugGesamtgewichtTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Created on the first read of Adapter by InitAdapter, together with its table mapping and
        /// its DELETE, INSERT and UPDATE commands. Its SelectCommand stays unset until Fill or
        /// GetData assigns the SELECT from the command collection, so it must not be used for
        /// reading before one of them has run.
        /// </summary>
        private global::Devart.Data.SQLite.SQLiteDataAdapter _adapter;
        
        /// <summary>
        /// Created on the first read of Connection from the application settings, or replaced
        /// through the Connection setter. The SELECT and the three change commands are all bound to
        /// this one object, so opening or closing it affects every command of this adapter.
        /// </summary>
        private global::Devart.Data.SQLite.SQLiteConnection _connection;
        
        /// <summary>
        /// Holds only what the Transaction setter stored. The commands carry their own copy, which
        /// the setter writes into each of them at the moment of assignment; writing this field any
        /// other way would leave the commands out of step.
        /// </summary>
        private global::System.Data.Common.DbTransaction _transaction;
        
        /// <summary>
        /// Query commands, built lazily by InitCommandCollection. The array has a single element,
        /// the SELECT over all nine columns at index 0, which Fill and GetData read.
        /// </summary>
        private global::Devart.Data.SQLite.SQLiteCommand[] _commandCollection;
        
        /// <summary>
        /// Read only by Fill: when true, the target table is emptied before loading. The
        /// constructor sets it to true, so a plain Fill replaces the table's contents instead of
        /// adding to them.
        /// </summary>
        private bool _clearBeforeFill;

        /// <summary>
        ///Der Datenadapter, der von dieser Komponente verwendet wird.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected internal global::Devart.Data.SQLite.SQLiteDataAdapter Adapter {
            get {
                // The first read runs InitAdapter, which in turn reads Connection and may create
                // the connection as well. Every later read returns the same instance, so the
                // parameter values written by Insert, Update and Delete stay on these shared
                // command objects between calls until the next call overwrites them.
                if ((_adapter == null)) {
                    this.InitAdapter();
                }
                return _adapter;
            }
        }

        /// <summary>
        ///Die Verbindung, die von dieser Komponente verwendet wird
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal global::Devart.Data.SQLite.SQLiteConnection Connection {
            get {
                // The first read builds the connection from the settings string. It is not opened
                // here; the data adapter and the direct Insert, Update and Delete methods open it
                // when they need it.
                if ((_connection == null)) {
                    this.InitConnection();
                }
                return _connection;
            }
            set {
                // The field is written before Adapter and CommandCollection are read. If either is
                // still unbuilt, reading it below runs its initializer, which takes
                // this.Connection and therefore already receives the new value.
                _connection = value;
                // Commands built earlier keep the connection they were given at creation, so each
                // of the three change commands is re-pointed explicitly; a command that is null is
                // skipped.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // The query commands, here only the SELECT, are re-pointed the same way, so Fill
                // and GetData also run on the new connection.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::Devart.Data.SQLite.SQLiteCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }

        /// <summary>
        ///Transaktion, die für die Datenbankbefehle verwendet wird.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal global::System.Data.Common.DbTransaction Transaction {
            get {
                return _transaction;
            }
            set {
                // A command runs under the transaction held in its own Transaction property, not
                // under this field, so the value is stored and then pushed into every command.
                // Reading CommandCollection and Adapter here builds them first if they do not yet
                // exist.
                _transaction = value;
                // Includes the SELECT, so Fill and GetData read inside the same transaction as the
                // writes.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = _transaction;
                }
                // The three change commands receive the same transaction, so both the
                // adapter-driven Update overloads and the direct Insert, Update and Delete methods
                // run inside it. Assigning null writes null into every command in the same way.
                if (((this.Adapter != null) 
                            && (this.Adapter.DeleteCommand != null))) {
                    this.Adapter.DeleteCommand.Transaction = _transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.InsertCommand != null))) {
                    this.Adapter.InsertCommand.Transaction = _transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.UpdateCommand != null))) {
                    this.Adapter.UpdateCommand.Transaction = _transaction;
                }
            }
        }

        /// <summary>
        /// Lazily built array of query commands, protected so that a subclass can read it. Index 0
        /// is the SELECT without any filter.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected global::Devart.Data.SQLite.SQLiteCommand[] CommandCollection {
            get {
                // Builds the array on first access; later reads, including those from the
                // Connection and Transaction setters, reuse the same command objects.
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        /// <summary>
        /// Controls whether Fill empties the table first. With false, Fill adds the read rows to
        /// what the table already holds; where the table has a primary key, rows with a matching
        /// key are refreshed instead of being added twice.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public FahrzeugGesamtgewichtTableAdapter() {
            // Only the flag is set; adapter, connection and commands are built later on first use,
            // so constructing the component opens no connection and reads no settings.
            this.ClearBeforeFill = true;
        }

        /// <summary>
        ///Methode zur Initialisierung von Datenadapter
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitAdapter() {
            // Builds the data adapter with its table mapping and its DELETE, INSERT and UPDATE
            // commands. Each command reads this.Connection, so this call also creates the
            // connection if it does not exist yet. The parameters are added in a fixed order, and
            // Insert, Delete and the parameter-list Update address them by index; adding, removing
            // or reordering one here shifts every later index those methods use.
            this._adapter = new global::Devart.Data.SQLite.SQLiteDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            // "Table" is the name DbDataAdapter gives the first result set when filling, so this
            // mapping sends the rows of the SELECT into the FahrzeugGesamtgewicht data table.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "FahrzeugGesamtgewicht";
            // Column names are mapped one to one. The nine entries match the nine columns of the
            // SELECT and of the commands below, so a new database column needs an entry here as
            // well as in every command.
            tableMapping.ColumnMappings.Add("ID_gesamtgewicht", "ID_gesamtgewicht");
            tableMapping.ColumnMappings.Add("FID_fahrzeug", "FID_fahrzeug");
            tableMapping.ColumnMappings.Add("Gesamtgewicht", "Gesamtgewicht");
            tableMapping.ColumnMappings.Add("q", "q");
            tableMapping.ColumnMappings.Add("Last1", "Last1");
            tableMapping.ColumnMappings.Add("Last2", "Last2");
            tableMapping.ColumnMappings.Add("Last3", "Last3");
            tableMapping.ColumnMappings.Add("Last4", "Last4");
            tableMapping.ColumnMappings.Add("Last5", "Last5");
            // The row-based Update overloads and Update(AsDimDataSet) rely on this mapping to find
            // the target table and columns.
            this._adapter.TableMappings.Add(tableMapping);
            // DELETE for rows marked deleted. Its WHERE clause compares every column with the
            // value the row had when it was read, so the row is removed only if it is unchanged in
            // the database; otherwise zero rows are affected, which DbDataAdapter.Update reports
            // as a DBConcurrencyException.
            this._adapter.DeleteCommand = new global::Devart.Data.SQLite.SQLiteCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            // Last1 and Last2 are tested with plain equality, which in SQL never holds for NULL;
            // Last3 to Last5 use a pair of an IsNull flag and a value. Example: an original Last3
            // of null gives IsNull_Last3 = 1 and Original_Last3 = NULL, so the test reduces to
            // Last3 IS NULL; an original Last3 of 2.5 gives flag 0 and the test reduces to Last3 =
            // 2.5.
            this._adapter.DeleteCommand.CommandText = "DELETE FROM \"main\".\"FahrzeugGesamtgewicht\" WHERE ((\"ID_gesamtgewicht\" = :Orig" +
                "inal_ID_gesamtgewicht) AND (\"FID_fahrzeug\" = :Original_FID_fahrzeug) AND (\"Gesam" +
                "tgewicht\" = :Original_Gesamtgewicht) AND (\"q\" = :Original_q) AND (\"Last1\" = :Ori" +
                "ginal_Last1) AND (\"Last2\" = :Original_Last2) AND ((:IsNull_Last3 = 1 AND \"Last3\"" +
                " IS NULL) OR (\"Last3\" = :Original_Last3)) AND ((:IsNull_Last4 = 1 AND \"Last4\" IS" +
                " NULL) OR (\"Last4\" = :Original_Last4)) AND ((:IsNull_Last5 = 1 AND \"Last5\" IS NUL" +
                "L) OR (\"Last5\" = :Original_Last5)))";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            // One variable is reused, but each assignment creates a new parameter object, fills it
            // and adds it, so every command ends up with its own distinct parameters.
            global::Devart.Data.SQLite.SQLiteParameter sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Original_ID_gesamtgewicht";
            sqliteParameter.DbType = global::System.Data.DbType.Int64;
            // The provider type is set as a numeric enum value next to DbType. Each column keeps
            // the same pair in all three commands, so changing a column's type means changing
            // every one of its copies.
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(1));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "ID_gesamtgewicht";
            // Original version: during DbDataAdapter.Update the value is taken from the row as it
            // was loaded or last accepted, not from its edits, which is what the WHERE comparison
            // needs.
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Original_FID_fahrzeug";
            sqliteParameter.DbType = global::System.Data.DbType.Int64;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(1));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "FID_fahrzeug";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Original_Gesamtgewicht";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(20));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Gesamtgewicht";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Original_q";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "q";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Original_Last1";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last1";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Original_Last2";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last2";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            // The IsNull flag shares SourceColumn Last3 with the value parameter that follows;
            // both read the original version.
            sqliteParameter.ParameterName = "IsNull_Last3";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(20));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last3";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            // With null mapping on, the adapter does not send the column value but 1 when the
            // original Last3 is null and 0 otherwise, which feeds the :IsNull_Last3 = 1 test. The
            // Last4 and Last5 flags below work the same way.
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Original_Last3";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last3";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "IsNull_Last4";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(20));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last4";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Original_Last4";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last4";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "IsNull_Last5";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(20));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last5";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Original_Last5";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last5";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            // INSERT for rows marked added. The ID is sent from the row like every other column
            // rather than left to the database, so a new row must carry its ID before it is saved.
            this._adapter.InsertCommand = new global::Devart.Data.SQLite.SQLiteCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // Parameters are referenced by colon-prefixed names; each SQL name equals a
            // ParameterName set below without the colon.
            this._adapter.InsertCommand.CommandText = "INSERT INTO \"main\".\"FahrzeugGesamtgewicht\" (\"ID_gesamtgewicht\", \"FID_fahrzeug\"" +
                ", \"Gesamtgewicht\", \"q\", \"Last1\", \"Last2\", \"Last3\", \"Last4\", \"Last5\") VALUES (:ID" +
                "_gesamtgewicht, :FID_fahrzeug, :Gesamtgewicht, :q, :Last1, :Last2, :Last3, :Last" +
                "4, :Last5)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            // Insert parameters set no SourceVersion, so the adapter takes each row's current
            // values. They are the nine columns in SQL order at indices 0 to 8.
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "ID_gesamtgewicht";
            sqliteParameter.DbType = global::System.Data.DbType.Int64;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(1));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "ID_gesamtgewicht";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "FID_fahrzeug";
            sqliteParameter.DbType = global::System.Data.DbType.Int64;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(1));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "FID_fahrzeug";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Gesamtgewicht";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(20));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Gesamtgewicht";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "q";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "q";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Last1";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last1";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Last2";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last2";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Last3";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last3";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Last4";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last4";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Last5";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last5";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            // UPDATE for modified rows: SET writes all nine current values, the ID included, and
            // WHERE repeats the same all-column check as the DELETE.
            this._adapter.UpdateCommand = new global::Devart.Data.SQLite.SQLiteCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            // Renaming a column means changing it in SET, in WHERE, in the parameters and in the
            // table mapping together.
            this._adapter.UpdateCommand.CommandText = @"UPDATE ""main"".""FahrzeugGesamtgewicht"" SET ""ID_gesamtgewicht"" = :ID_gesamtgewicht, ""FID_fahrzeug"" = :FID_fahrzeug, ""Gesamtgewicht"" = :Gesamtgewicht, ""q"" = :q, ""Last1"" = :Last1, ""Last2"" = :Last2, ""Last3"" = :Last3, ""Last4"" = :Last4, ""Last5"" = :Last5 WHERE ((""ID_gesamtgewicht"" = :Original_ID_gesamtgewicht) AND (""FID_fahrzeug"" = :Original_FID_fahrzeug) AND (""Gesamtgewicht"" = :Original_Gesamtgewicht) AND (""q"" = :Original_q) AND (""Last1"" = :Original_Last1) AND (""Last2"" = :Original_Last2) AND ((:IsNull_Last3 = 1 AND ""Last3"" IS NULL) OR (""Last3"" = :Original_Last3)) AND ((:IsNull_Last4 = 1 AND ""Last4"" IS NULL) OR (""Last4"" = :Original_Last4)) AND ((:IsNull_Last5 = 1 AND ""Last5"" IS NULL) OR (""Last5"" = :Original_Last5)))";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            // Parameters 0 to 8 are the new values from the current row version; parameters 9 to
            // 20 repeat the DELETE list in the same order with original values. The parameter-list
            // Update method fills exactly these indices.
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "ID_gesamtgewicht";
            sqliteParameter.DbType = global::System.Data.DbType.Int64;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(1));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "ID_gesamtgewicht";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "FID_fahrzeug";
            sqliteParameter.DbType = global::System.Data.DbType.Int64;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(1));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "FID_fahrzeug";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Gesamtgewicht";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(20));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Gesamtgewicht";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "q";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "q";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Last1";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last1";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Last2";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last2";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Last3";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last3";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Last4";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last4";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Last5";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last5";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            // The original values start here, at index 9, in the same order as in the DELETE
            // command.
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Original_ID_gesamtgewicht";
            sqliteParameter.DbType = global::System.Data.DbType.Int64;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(1));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "ID_gesamtgewicht";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Original_FID_fahrzeug";
            sqliteParameter.DbType = global::System.Data.DbType.Int64;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(1));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "FID_fahrzeug";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Original_Gesamtgewicht";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(20));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Gesamtgewicht";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Original_q";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "q";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Original_Last1";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last1";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Original_Last2";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last2";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            // For each nullable column the flag sits directly before its value parameter: flags at
            // indices 15, 17 and 19, values at 16, 18 and 20.
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "IsNull_Last3";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(20));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last3";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Original_Last3";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last3";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "IsNull_Last4";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(20));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last4";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Original_Last4";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last4";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "IsNull_Last5";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(20));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last5";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::Devart.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "Original_Last5";
            sqliteParameter.DbType = global::System.Data.DbType.Double;
            sqliteParameter.SQLiteType = ((Devart.Data.SQLite.SQLiteType)(2));
            sqliteParameter.IsNullable = true;
            sqliteParameter.SourceColumn = "Last5";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
        }
        
        /// <summary>
        ///Methode zur Initialisierung von Verbindung
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitConnection() {
            // The connection is created but not opened; DbDataAdapter opens a closed connection
            // for Fill and Update and closes it again, and Insert, Update and Delete open it
            // themselves when needed.
            this._connection = new global::Devart.Data.SQLite.SQLiteConnection();
            // The string is read once, when this connection is first created; a settings change
            // afterwards does not reach a connection that already exists.
            this._connection.ConnectionString = global::AsDim.Properties.Settings.Default.AsDimConnectionString;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitCommandCollection() {
            // One slot for the only query of this adapter. Reading Connection below may create the
            // connection as a side effect.
            this._commandCollection = new global::Devart.Data.SQLite.SQLiteCommand[1];
            this._commandCollection[0] = new global::Devart.Data.SQLite.SQLiteCommand();
            this._commandCollection[0].Connection = this.Connection;
            // No WHERE clause, so Fill and GetData always load every row of the table. The column
            // names match those of the table mapping.
            this._commandCollection[0].CommandText = "SELECT ID_gesamtgewicht, FID_fahrzeug, Gesamtgewicht, q, Last1, Last2, Last3, Las" +
                "t4, Last5 FROM \"main\".FahrzeugGesamtgewicht";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        /// <summary>
        ///Füllt die Datentabelle mit allen Datensätzen
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(AsDimDataSet.FahrzeugGesamtgewichtDataTable dataTable) {
            // The SELECT is attached on each call, because the adapter is built without a
            // SelectCommand.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // With ClearBeforeFill true, all existing rows are removed first so the table mirrors
            // the database; this also drops any changes in the table that were not yet saved.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // Returns the number of rows added or refreshed. The data adapter opens a closed
            // connection for the read and closes it afterwards, while an already open one stays
            // open.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        ///Ruft Daten in die Datentabelle ab.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual AsDimDataSet.FahrzeugGesamtgewichtDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // A new, empty table is filled, so ClearBeforeFill plays no part here; the returned
            // table is independent of any table passed to Fill.
            AsDimDataSet.FahrzeugGesamtgewichtDataTable dataTable = new AsDimDataSet.FahrzeugGesamtgewichtDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        /// <summary>
        ///Aktualisiert die AsDim-Datenbank
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(AsDimDataSet.FahrzeugGesamtgewichtDataTable dataTable) {
            // The data adapter walks the changed rows and runs INSERT, UPDATE or DELETE according
            // to each row's state, returning the count of rows saved. An UPDATE or DELETE that
            // affects zero rows, because the database row no longer matches the original values,
            // raises a DBConcurrencyException.
            return this.Adapter.Update(dataTable);
        }
        
        /// <summary>
        ///Aktualisiert die AsDim-Datenbank
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(AsDimDataSet dataSet) {
            // Saves only the FahrzeugGesamtgewicht table of the data set; changes in its other
            // tables are untouched by this call.
            return this.Adapter.Update(dataSet, "FahrzeugGesamtgewicht");
        }
        
        /// <summary>
        ///Aktualisiert die AsDim-Datenbank
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataRow dataRow) {
            // Wraps the single row into a one-element array and runs the same row-array save as
            // the next overload.
            return this.Adapter.Update(new DataRow[] {
                        dataRow});
        }
        
        /// <summary>
        ///Aktualisiert die AsDim-Datenbank
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(DataRow[] dataRows) {
            // Only the given rows are saved; unchanged rows produce no command. After a row is
            // saved, the data adapter accepts its changes, so it counts as unchanged afterwards.
            return this.Adapter.Update(dataRows);
        }
        
        /// <summary>
        ///Löscht einen Datensatz aus der AsDim-Datenbank
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(long Original_ID_gesamtgewicht, long Original_FID_fahrzeug, int Original_Gesamtgewicht, double Original_q, double Original_Last1, double Original_Last2, double? Original_Last3, double? Original_Last4, double? Original_Last5) {
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((long)(Original_ID_gesamtgewicht));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((long)(Original_FID_fahrzeug));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((int)(Original_Gesamtgewicht));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((double)(Original_q));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((double)(Original_Last1));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = ((double)(Original_Last2));
            // Runs the DELETE directly with the given values, with no DataTable involved; indices
            // 0 to 5 already hold the six non-nullable originals. Each nullable column fills its
            // flag and value pair: with a value, flag 0 and the value; without one, flag 1 and
            // DBNull. Example: Original_Last3 = null sets index 6 to 1 and index 7 to DBNull, so
            // only a row whose Last3 IS NULL can match.
            if ((Original_Last3.HasValue == true)) {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((int)(0));
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = ((double)(Original_Last3.Value));
            }
            else {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((int)(1));
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            // Same pairing for Last4 at indices 8 and 9.
            if ((Original_Last4.HasValue == true)) {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((int)(0));
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = ((double)(Original_Last4.Value));
            }
            else {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((int)(1));
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            // Same pairing for Last5 at indices 10 and 11. Every parameter now holds a value from
            // this call, so nothing from an earlier call carries over.
            if ((Original_Last5.HasValue == true)) {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((int)(0));
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = ((double)(Original_Last5.Value));
            }
            else {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((int)(1));
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            // The state is remembered before opening so the finally block can restore it: a
            // connection opened here is closed again, while one the caller had already opened, for
            // instance for a transaction, stays open.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            // ConnectionState is a flags enum, so the Open bit is tested with a mask; any state
            // without that bit leads to an Open call.
            if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.DeleteCommand.Connection.Open();
            }
            int returnValue;
            // Returns the number of rows the WHERE clause matched; 0 when the row is gone or any
            // compared value differs. Unlike the row-based Update, no exception is raised for 0,
            // so the caller must check the result.
            try {
                returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                // Runs even when ExecuteNonQuery throws, so a connection opened by this method is
                // not left open after a failure.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        /// <summary>
        ///Fügt einen neuen Datensatz in die AsDim-Datenbank ein
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(long ID_gesamtgewicht, long FID_fahrzeug, int Gesamtgewicht, double q, double Last1, double Last2, double? Last3, double? Last4, double? Last5) {
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((long)(ID_gesamtgewicht));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((long)(FID_fahrzeug));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((int)(Gesamtgewicht));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((double)(q));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((double)(Last1));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((double)(Last2));
            // Indices 0 to 5 hold the non-nullable values. For Last3 to Last5 a missing value is
            // sent as DBNull and stored as NULL; the INSERT has no flags, so each column has one
            // index: 6, 7 and 8.
            if ((Last3.HasValue == true)) {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((double)(Last3.Value));
            }
            else {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            if ((Last4.HasValue == true)) {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((double)(Last4.Value));
            }
            else {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            if ((Last5.HasValue == true)) {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((double)(Last5.Value));
            }
            else {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            // Same open-if-needed and close-only-if-opened-here handling as in Delete.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                // Returns the number of rows inserted; a failure propagates as an exception after
                // the finally block has run.
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        /// <summary>
        ///Aktualisiert die AsDim-Datenbank
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(long ID_gesamtgewicht, long FID_fahrzeug, int Gesamtgewicht, double q, double Last1, double Last2, double? Last3, double? Last4, double? Last5, long Original_ID_gesamtgewicht, long Original_FID_fahrzeug, int Original_Gesamtgewicht, double Original_q, double Original_Last1, double Original_Last2, double? Original_Last3, double? Original_Last4, double? Original_Last5) {
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((long)(ID_gesamtgewicht));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((long)(FID_fahrzeug));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((int)(Gesamtgewicht));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((double)(q));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((double)(Last1));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((double)(Last2));
            // New values occupy indices 0 to 8, with DBNull for a missing Last3, Last4 or Last5;
            // the originals follow from index 9. Passing an ID_gesamtgewicht that differs from
            // Original_ID_gesamtgewicht changes the row's ID column.
            if ((Last3.HasValue == true)) {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((double)(Last3.Value));
            }
            else {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            if ((Last4.HasValue == true)) {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((double)(Last4.Value));
            }
            else {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            if ((Last5.HasValue == true)) {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((double)(Last5.Value));
            }
            else {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((long)(Original_ID_gesamtgewicht));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = ((long)(Original_FID_fahrzeug));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = ((int)(Original_Gesamtgewicht));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = ((double)(Original_q));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = ((double)(Original_Last1));
            ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = ((double)(Original_Last2));
            // The original nullable columns use the flag and value pairs 15 and 16, 17 and 18, 19
            // and 20, by the same rule as in Delete: flag 1 with DBNull for a missing original,
            // flag 0 with the value otherwise.
            if ((Original_Last3.HasValue == true)) {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((int)(0));
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = ((double)(Original_Last3.Value));
            }
            else {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((int)(1));
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = global::System.DBNull.Value;
            }
            if ((Original_Last4.HasValue == true)) {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((int)(0));
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = ((double)(Original_Last4.Value));
            }
            else {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((int)(1));
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = global::System.DBNull.Value;
            }
            if ((Original_Last5.HasValue == true)) {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((int)(0));
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = ((double)(Original_Last5.Value));
            }
            else {
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((int)(1));
                ((global::Devart.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = global::System.DBNull.Value;
            }
            // Connection handling matches Delete and Insert: opened only if needed, closed only if
            // it was closed before.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                // Returns the number of rows changed; 0 means no row still matches all original
                // values, and the caller must check for that itself.
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        /// <summary>
        ///Aktualisiert die AsDim-Datenbank
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(long FID_fahrzeug, int Gesamtgewicht, double q, double Last1, double Last2, double? Last3, double? Last4, double? Last5, long Original_ID_gesamtgewicht, long Original_FID_fahrzeug, int Original_Gesamtgewicht, double Original_q, double Original_Last1, double Original_Last2, double? Original_Last3, double? Original_Last4, double? Original_Last5) {
            // This overload takes no new ID and passes Original_ID_gesamtgewicht in its place, so
            // the ID column is rewritten with its own value and the row keeps its key. Example:
            // Original_ID_gesamtgewicht = 7 is sent as parameter 0 and as parameter 9.
            return this.Update(Original_ID_gesamtgewicht, FID_fahrzeug, Gesamtgewicht, q, Last1, Last2, Last3, Last4, Last5, Original_ID_gesamtgewicht, Original_FID_fahrzeug, Original_Gesamtgewicht, Original_q, Original_Last1, Original_Last2, Original_Last3, Original_Last4, Original_Last5);
        }
    }
}
#pragma warning restore 1591
