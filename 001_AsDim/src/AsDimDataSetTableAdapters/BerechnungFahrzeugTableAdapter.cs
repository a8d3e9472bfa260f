/*
 * Reads and writes rows of the SQLite table "main"."BerechnungFahrzeug" for the typed
 * AsDimDataSet.BerechnungFahrzeugDataTable through one SQLiteDataAdapter. The connection, the
 * adapter with its insert, update and delete commands, and a one-entry array holding the select
 * command are each built lazily on first access. All of these commands share the one connection
 * and transaction set through the Connection and Transaction properties. Fill and GetData load
 * every row through the select command. The Update overloads that take a table, a data set or rows
 * let the adapter choose insert, update or delete from each row's state. Delete, Insert and the
 * scalar Update overloads fill the matching command's parameters by position and run it directly,
 * and update and delete only match a row whose eleven columns all still equal the values passed as
 * originals.
 */
namespace AsDim.AsDimDataSetTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class BerechnungFahrzeugTableAdapter : global::System.ComponentModel.Component {
        /// <summary>
        /// Created on first read of Adapter by InitAdapter. It holds the table mapping and the
        /// insert, update and delete commands, while its SelectCommand is assigned anew on each
        /// Fill or GetData call.
        /// </summary>
        private global::Devart.Data.SQLite.SQLiteDataAdapter _adapter;
        /// <summary>
        /// Created on first read of Connection from the application settings string, unless a
        /// caller assigns a connection first through the Connection setter, in which case that one
        /// is used everywhere.
        /// </summary>
        private global::Devart.Data.SQLite.SQLiteConnection _connection;
        /// <summary>
        /// Backing store for the Transaction getter; the setter also copies the value onto every
        /// command so they all run inside the same transaction.
        /// </summary>
        private global::System.Data.Common.DbTransaction _transaction;
        /// <summary>
        /// Built lazily by InitCommandCollection; slot 0 is the select-all query that both Fill and
        /// GetData install as the adapter's select command.
        /// </summary>
        private global::Devart.Data.SQLite.SQLiteCommand[] _commandCollection;
        /// <summary>
        /// When true, Fill empties the target table before loading, so repeated fills replace its
        /// rows instead of adding the loaded rows to those already there.
        /// </summary>
        private bool _clearBeforeFill;
        /// <summary>
        /// The constructor only sets the clear flag; no connection, command or adapter exists and
        /// nothing touches the database until a property or method first needs them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public BerechnungFahrzeugTableAdapter() {
            // Going through the property rather than the field keeps the default in one place, so
            // Fill clears the table unless a caller turns this off.
            this.ClearBeforeFill = true;
        }
        /// <summary>
        /// Reading this property is what runs InitAdapter, so every member that goes through
        /// Adapter can rely on the three commands and the table mapping already being in place.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected internal global::Devart.Data.SQLite.SQLiteDataAdapter Adapter {
            get {
                if (this._adapter == null) {
                    // InitAdapter itself reads Connection, so the first Adapter access may also
                    // create the connection.
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        /// <summary>
        /// The single connection shared by the select, insert, update and delete commands of this
        /// adapter.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal global::Devart.Data.SQLite.SQLiteConnection Connection {
            get {
                if (this._connection == null) {
                    // The connection is created but not opened here; Fill and Update leave opening
                    // to the adapter, and Delete, Insert and the scalar Update open it themselves.
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is stored before Adapter is touched on purpose: if the adapter does
                // not exist yet, reading Adapter runs InitAdapter, which reads Connection and so
                // already picks up the new value.
                this._connection = value;
                // For an adapter built earlier, each existing command is repointed one by one to
                // the new connection.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Reading CommandCollection also builds the select command if needed, and that
                // command likewise takes its connection from the field set above.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        this.CommandCollection[i].Connection = value;
                    }
                }
            }
        }
        /// <summary>
        /// Assigning a transaction pushes it onto the select command and onto the delete, insert
        /// and update commands, so all of them run inside it; assigning null detaches them all
        /// again.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal global::System.Data.Common.DbTransaction Transaction {
            get {
                return this._transaction;
            }
            set {
                this._transaction = value;
                // InitCommandCollection fills every slot of the array, so each element reached
                // here is a real command.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    ((global::System.Data.Common.DbCommand)(this.CommandCollection[i])).Transaction = this._transaction;
                }
                // Reading Adapter here builds the adapter if it does not exist yet, so the
                // transaction also reaches the delete, insert and update commands of a fresh
                // instance.
                if (((this.Adapter != null) 
                            && (this.Adapter.DeleteCommand != null))) {
                    ((global::System.Data.Common.DbCommand)(this.Adapter.DeleteCommand)).Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.InsertCommand != null))) {
                    ((global::System.Data.Common.DbCommand)(this.Adapter.InsertCommand)).Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.UpdateCommand != null))) {
                    ((global::System.Data.Common.DbCommand)(this.Adapter.UpdateCommand)).Transaction = this._transaction;
                }
            }
        }
        /// <summary>
        /// Lazily built array of query commands; code that indexes it relies on
        /// InitCommandCollection having filled slot 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected global::Devart.Data.SQLite.SQLiteCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        /// <summary>
        /// Read only by Fill; GetData always starts from a newly created table, so this flag has no
        /// effect there.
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
        /// <summary>
        /// Builds the adapter with its table mapping and three parameterised commands. Delete,
        /// Insert and the scalar Update below assign values by parameter index, so the order in
        /// which parameters are added here is a contract: adding, removing or reordering one must
        /// be mirrored in those methods or values land in the wrong columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitAdapter() {
            this._adapter = new global::Devart.Data.SQLite.SQLiteDataAdapter();
            // Result sets arrive under the default source table name "Table". This mapping routes
            // them to the "BerechnungFahrzeug" data table, the same name Update(AsDimDataSet)
            // passes, and maps each of the eleven columns to the data column of the same name.
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "BerechnungFahrzeug";
            tableMapping.ColumnMappings.Add("ID_berechnung_fahrzeug", "ID_berechnung_fahrzeug");
            tableMapping.ColumnMappings.Add("FID_berechnung", "FID_berechnung");
            tableMapping.ColumnMappings.Add("FID_fahrzeug", "FID_fahrzeug");
            tableMapping.ColumnMappings.Add("Cges", "Cges");
            tableMapping.ColumnMappings.Add("g1", "g1");
            tableMapping.ColumnMappings.Add("g2", "g2");
            tableMapping.ColumnMappings.Add("mu1", "mu1");
            tableMapping.ColumnMappings.Add("mu2", "mu2");
            tableMapping.ColumnMappings.Add("sigma1", "sigma1");
            tableMapping.ColumnMappings.Add("sigma2", "sigma2");
            tableMapping.ColumnMappings.Add("Haeufigkeit_gruppe", "Haeufigkeit_gruppe");
            this._adapter.TableMappings.Add(tableMapping);
            // The delete command's WHERE clause requires every column to equal its originally read
            // value, not just the key. A row someone changed since it was loaded is therefore left
            // alone and the statement affects 0 rows, which the adapter's Update reports as a
            // concurrency violation.
            this._adapter.DeleteCommand = new global::Devart.Data.SQLite.SQLiteCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = @"DELETE FROM ""main"".""BerechnungFahrzeug"" WHERE (("""
    + "ID_berechnung_fahrzeug\" = :Original_ID_berechnung_fahrzeug) AND (\"FID_berechn" +
    "ung\" = :Original_FID_berechnung) AND (\"FID_fahrzeug\" = :Original_FID_fahrzeug)" +
    " AND (\"Cges\" = :Original_Cges) AND (\"g1\" = :Original_g1) AND (\"g2\" = :Origina" +
    "l_g2) AND (\"mu1\" = :Original_mu1) AND (\"mu2\" = :Original_mu2) AND (\"sigma1\" = " +
    ":Original_sigma1) AND (\"sigma2\" = :Original_sigma2) AND (\"Haeufigkeit_gruppe\" " +
    "= :Original_Haeufigkeit_gruppe))";
            // Named parameters use the ":" prefix, and each name in the statement text must match
            // a ParameterName added below.
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            // One variable is reused for every parameter; each block creates a fresh object before
            // setting and adding it, so no parameter object is shared between commands.
            global::Devart.Data.SQLite.SQLiteParameter param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_ID_berechnung_fahrzeug";
            // The three key columns travel as Int64 and SQLite INTEGER, while the eight remaining
            // columns below use Double and REAL.
            param.DbType = global::System.Data.DbType.Int64;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Integer;
            param.IsNullable = true;
            param.SourceColumn = "ID_berechnung_fahrzeug";
            // Original tells the adapter to take the value as it was loaded from the database
            // rather than the edited value, and that loaded value is what the WHERE clause
            // compares against.
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_FID_berechnung";
            param.DbType = global::System.Data.DbType.Int64;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Integer;
            param.IsNullable = true;
            param.SourceColumn = "FID_berechnung";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_FID_fahrzeug";
            param.DbType = global::System.Data.DbType.Int64;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Integer;
            param.IsNullable = true;
            param.SourceColumn = "FID_fahrzeug";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_Cges";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "Cges";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_g1";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "g1";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_g2";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "g2";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_mu1";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "mu1";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_mu2";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "mu2";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_sigma1";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "sigma1";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_sigma2";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "sigma2";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_Haeufigkeit_gruppe";
            // Haeufigkeit_gruppe is a floating-point column like the seven before it, so its
            // delete Update and Insert arguments are doubles.
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "Haeufigkeit_gruppe";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(param);
            // The insert command supplies ID_berechnung_fahrzeug explicitly, so the key stored is
            // the value in the row or the argument to Insert rather than one the statement leaves
            // to the database.
            this._adapter.InsertCommand = new global::Devart.Data.SQLite.SQLiteCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO \"main\".\"BerechnungFahrzeug\" (\"ID_berechnung_fahrzeug\", \"FID_berech" +
    "nung\", \"FID_fahrzeug\", \"Cges\", \"g1\", \"g2\", \"mu1\", \"mu2\", \"sigma1\", \"sigma2" +
    "\", \"Haeufigkeit_gruppe\") VALUES (:ID_berechnung_fahrzeug, :FID_berechnung, :FI" +
    "D_fahrzeug, :Cges, :g1, :g2, :mu1, :mu2, :sigma1, :sigma2, :Haeufigkeit_gruppe)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            // Insert parameters set no SourceVersion, so the adapter reads each row's current
            // values. Their order, indexes 0 to 10, matches the column list of the statement and
            // the indexes used in Insert.
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "ID_berechnung_fahrzeug";
            param.DbType = global::System.Data.DbType.Int64;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Integer;
            param.IsNullable = true;
            param.SourceColumn = "ID_berechnung_fahrzeug";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "FID_berechnung";
            param.DbType = global::System.Data.DbType.Int64;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Integer;
            param.IsNullable = true;
            param.SourceColumn = "FID_berechnung";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "FID_fahrzeug";
            param.DbType = global::System.Data.DbType.Int64;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Integer;
            param.IsNullable = true;
            param.SourceColumn = "FID_fahrzeug";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Cges";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "Cges";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "g1";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "g1";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "g2";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "g2";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "mu1";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "mu1";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "mu2";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "mu2";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "sigma1";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "sigma1";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "sigma2";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "sigma2";
            this._adapter.InsertCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Haeufigkeit_gruppe";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "Haeufigkeit_gruppe";
            this._adapter.InsertCommand.Parameters.Add(param);
            // The update command's SET clause writes all eleven current values, the key included,
            // while its WHERE clause again compares all eleven original values. Its 22 parameters
            // follow that split: indexes 0 to 10 hold the new values and 11 to 21 the Original_
            // ones, the layout the scalar Update overload fills.
            this._adapter.UpdateCommand = new global::Devart.Data.SQLite.SQLiteCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            // A row edited in the DataTable but changed in the database in the meantime matches
            // nothing here, so the adapter reports 0 affected rows for it instead of overwriting
            // the other change.
            this._adapter.UpdateCommand.CommandText = @"UPDATE ""main"".""BerechnungFahrzeug"" SET ""ID_berechnung_fahrzeug"" = :ID_berechnung_fahrzeug, ""FID_berechnung"" = :FID_berechnung, ""FID_fahrzeug"" = :FID_fahrzeug, ""Cges"" = :Cges, ""g1"" = :g1, ""g2"" = :g2, ""mu1"" = :mu1, ""mu2"" = :mu2, ""sigma1"" = :sigma1, ""sigma2"" = :sigma2, ""Haeufigkeit_gruppe"" = :Haeufigkeit_gruppe WHERE ((""ID_berechnung_fahrzeug"" = :Original_ID_berechnung_fahrzeug) AND (""FID_berechnung"" = :Original_FID_berechnung) AND (""FID_fahrzeug"" = :Original_FID_fahrzeug) AND (""Cges"" = :Original_Cges) AND (""g1"" = :Original_g1) AND (""g2"" = :Original_g2) AND (""mu1"" = :Original_mu1) AND (""mu2"" = :Original_mu2) AND (""sigma1"" = :Original_sigma1) AND (""sigma2"" = :Original_sigma2) AND (""Haeufigkeit_gruppe"" = :Original_Haeufigkeit_gruppe))";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "ID_berechnung_fahrzeug";
            param.DbType = global::System.Data.DbType.Int64;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Integer;
            param.IsNullable = true;
            param.SourceColumn = "ID_berechnung_fahrzeug";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "FID_berechnung";
            param.DbType = global::System.Data.DbType.Int64;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Integer;
            param.IsNullable = true;
            param.SourceColumn = "FID_berechnung";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "FID_fahrzeug";
            param.DbType = global::System.Data.DbType.Int64;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Integer;
            param.IsNullable = true;
            param.SourceColumn = "FID_fahrzeug";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Cges";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "Cges";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "g1";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "g1";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "g2";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "g2";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "mu1";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "mu1";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "mu2";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "mu2";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "sigma1";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "sigma1";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "sigma2";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "sigma2";
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Haeufigkeit_gruppe";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "Haeufigkeit_gruppe";
            this._adapter.UpdateCommand.Parameters.Add(param);
            // From here on the parameters read the Original row version and feed the WHERE clause.
            // For example, a row loaded with g1 = 2.5 and then edited to 3.0 sends 3.0 at index 4
            // and 2.5 at index 15.
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_ID_berechnung_fahrzeug";
            param.DbType = global::System.Data.DbType.Int64;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Integer;
            param.IsNullable = true;
            param.SourceColumn = "ID_berechnung_fahrzeug";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_FID_berechnung";
            param.DbType = global::System.Data.DbType.Int64;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Integer;
            param.IsNullable = true;
            param.SourceColumn = "FID_berechnung";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_FID_fahrzeug";
            param.DbType = global::System.Data.DbType.Int64;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Integer;
            param.IsNullable = true;
            param.SourceColumn = "FID_fahrzeug";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_Cges";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "Cges";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_g1";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "g1";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_g2";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "g2";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_mu1";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "mu1";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_mu2";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "mu2";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_sigma1";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "sigma1";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_sigma2";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "sigma2";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
            param = new global::Devart.Data.SQLite.SQLiteParameter();
            param.ParameterName = "Original_Haeufigkeit_gruppe";
            param.DbType = global::System.Data.DbType.Double;
            param.SQLiteType = Devart.Data.SQLite.SQLiteType.Real;
            param.IsNullable = true;
            param.SourceColumn = "Haeufigkeit_gruppe";
            param.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(param);
        }
        /// <summary>
        /// Creates an unopened connection; it is only opened for the length of a single call by the
        /// adapter or by Delete, Insert and the scalar Update.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitConnection() {
            this._connection = new global::Devart.Data.SQLite.SQLiteConnection();
            // The connection string comes from the AsDimConnectionString application setting, so
            // the database file used is chosen by configuration and not by this class.
            this._connection.ConnectionString = global::AsDim.Properties.Settings.Default.AsDimConnectionString;
        }
        /// <summary>
        /// Builds the one query command, selecting all eleven columns with no filter, so Fill and
        /// GetData always load the whole table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitCommandCollection() {
            // The array holds exactly one slot, and Fill and GetData both use index 0.
            this._commandCollection = new global::Devart.Data.SQLite.SQLiteCommand[1];
            this._commandCollection[0] = new global::Devart.Data.SQLite.SQLiteCommand();
            this._commandCollection[0].Connection = this.Connection;
            // The selected column names match the table mapping, so each result column lands in
            // the data column of the same name.
            this._commandCollection[0].CommandText = "SELECT ID_berechnung_fahrzeug, FID_berechnung, FID_fahrzeug, Cges, g1, g2, mu1, mu" +
    "2, sigma1, sigma2, Haeufigkeit_gruppe FROM \"main\".BerechnungFahrzeug";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        /// <summary>
        /// Loads all rows into the caller's table and returns the number of rows the adapter added
        /// or refreshed, 0 for an empty database table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(AsDimDataSet.BerechnungFahrzeugDataTable dataTable) {
            // The select command is assigned on each call because InitAdapter builds the adapter
            // without one.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // With the flag off, rows already in the table are kept and the loaded rows are put
            // into the same table by the adapter.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // The adapter opens a closed connection itself and closes it again afterwards, so
            // unlike Delete, Insert and the scalar Update no explicit open is needed here.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        /// <summary>
        /// Returns a new table filled with every row of the database table; it is empty, not null,
        /// when that table has no rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual AsDimDataSet.BerechnungFahrzeugDataTable GetData() {
            // Same select command as Fill, installed again in case the adapter was built but never
            // filled.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            AsDimDataSet.BerechnungFahrzeugDataTable dataTable = new AsDimDataSet.BerechnungFahrzeugDataTable(true);
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        /// <summary>
        /// Sends a table's pending changes: Added rows run the insert command, Modified rows the
        /// update command and Deleted rows the delete command. The result is the total number of
        /// affected rows, and a row whose update or delete matches nothing raises a concurrency
        /// exception.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(AsDimDataSet.BerechnungFahrzeugDataTable dataTable) {
            // Unchanged rows produce no command, so a table without pending changes returns 0
            // without running any statement.
            return this.Adapter.Update(dataTable);
        }
        /// <summary>
        /// Sends only the changes of the data set's table named "BerechnungFahrzeug", which the
        /// table mapping above ties to the source table; other tables in the data set are
        /// untouched.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(AsDimDataSet dataSet) {
            return this.Adapter.Update(dataSet, "BerechnungFahrzeug");
        }
        /// <summary>
        /// Wraps the single row in a one-element array so it takes the same path as
        /// Update(DataRow[]); the row's state still decides which command runs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }
        /// <summary>
        /// Only the rows in the array are sent, each through the command its state selects, and the
        /// return is the sum of their affected row counts.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
        /// <summary>
        /// Removes a row directly from its full set of values, without a DataTable. The arguments
        /// fill parameters 0 to 10 of the delete command in the order declared in InitAdapter. It
        /// returns the affected row count, which is 0 when no stored row matches all eleven values
        /// exactly; unlike the adapter path, no exception is raised then.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(long Original_ID_berechnung_fahrzeug, long Original_FID_berechnung, long Original_FID_fahrzeug, double Original_Cges, double Original_g1, double Original_g2, double Original_mu1, double Original_mu2, double Original_sigma1, double Original_sigma2, double Original_Haeufigkeit_gruppe) {
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((long)(Original_ID_berechnung_fahrzeug));
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((long)(Original_FID_berechnung));
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((long)(Original_FID_fahrzeug));
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((double)(Original_Cges));
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((double)(Original_g1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = ((double)(Original_g2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((double)(Original_mu1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = ((double)(Original_mu2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((double)(Original_sigma1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = ((double)(Original_sigma2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((double)(Original_Haeufigkeit_gruppe));
            // The state before the call is kept so that the connection is closed afterwards only
            // if this method opened it; a connection the caller already opened, for instance for a
            // transaction, stays open.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            // The bitwise test looks only at the Open flag, so any state lacking it leads to an
            // Open call.
            if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.DeleteCommand.Connection.Open();
            }
            int returnValue;
            // The finally block closes a connection opened here even when the statement throws, so
            // a failed delete leaves the connection as it found it.
            try {
                // ExecuteNonQuery returns the number of rows the statement removed.
                returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Writes one row with the given values, key included, through parameters 0 to 10 of the
        /// insert command, and returns the affected row count, which is 1 for a stored row. A
        /// rejected insert surfaces as an exception from the provider after the connection has been
        /// restored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(long ID_berechnung_fahrzeug, long FID_berechnung, long FID_fahrzeug, double Cges, double g1, double g2, double mu1, double mu2, double sigma1, double sigma2, double Haeufigkeit_gruppe) {
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((long)(ID_berechnung_fahrzeug));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((long)(FID_berechnung));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((long)(FID_fahrzeug));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((double)(Cges));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((double)(g1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((double)(g2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((double)(mu1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((double)(mu2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((double)(sigma1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = ((double)(sigma2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = ((double)(Haeufigkeit_gruppe));
            // Same open-and-restore pattern as in Delete: a connection closed before the call is
            // opened here and closed again in the finally block.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                // The count comes straight from the statement; no DataTable is involved, so a
                // table loaded earlier does not see the new row until it is filled again.
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    // Closing only when the connection started closed keeps a caller's open
                    // connection, and any transaction on it, intact.
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        /// <summary>
        /// The first eleven arguments are the new values for parameters 0 to 10, and the next
        /// eleven are the originals for parameters 11 to 21, which must all equal the stored row.
        /// It returns the affected row count, 0 when the row was changed meanwhile or does not
        /// exist.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(long ID_berechnung_fahrzeug, long FID_berechnung, long FID_fahrzeug, double Cges, double g1, double g2, double mu1, double mu2, double sigma1, double sigma2, double Haeufigkeit_gruppe, long Original_ID_berechnung_fahrzeug, long Original_FID_berechnung, long Original_FID_fahrzeug, double Original_Cges, double Original_g1, double Original_g2, double Original_mu1, double Original_mu2, double Original_sigma1, double Original_sigma2, double Original_Haeufigkeit_gruppe) {
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((long)(ID_berechnung_fahrzeug));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((long)(FID_berechnung));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((long)(FID_fahrzeug));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((double)(Cges));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((double)(g1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((double)(g2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((double)(mu1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((double)(mu2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((double)(sigma1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((double)(sigma2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = ((double)(Haeufigkeit_gruppe));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = ((long)(Original_ID_berechnung_fahrzeug));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = ((long)(Original_FID_berechnung));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = ((long)(Original_FID_fahrzeug));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = ((double)(Original_Cges));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((double)(Original_g1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = ((double)(Original_g2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((double)(Original_mu1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = ((double)(Original_mu2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((double)(Original_sigma1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = ((double)(Original_sigma2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = ((double)(Original_Haeufigkeit_gruppe));
            // Same open-and-restore pattern as in Delete and Insert, applied to the update
            // command's connection.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                // With the key among the compared columns, at most one row matches when the key is
                // unique, so the count is normally 0 or 1.
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    // A connection the caller opened beforehand is left open here, so several
                    // scalar calls can share one open connection or transaction.
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        /// <summary>
        /// This overload takes no new key and passes Original_ID_berechnung_fahrzeug in its place,
        /// so the key is written back unchanged while the other ten columns take their new values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(long FID_berechnung, long FID_fahrzeug, double Cges, double g1, double g2, double mu1, double mu2, double sigma1, double sigma2, double Haeufigkeit_gruppe, long Original_ID_berechnung_fahrzeug, long Original_FID_berechnung, long Original_FID_fahrzeug, double Original_Cges, double Original_g1, double Original_g2, double Original_mu1, double Original_mu2, double Original_sigma1, double Original_sigma2, double Original_Haeufigkeit_gruppe) {
            // For example, with Original_ID_berechnung_fahrzeug = 42, the call below sends 42 both
            // as the new key at index 0 and as the original key at index 11, so row 42 keeps its
            // key.
            return this.Update(Original_ID_berechnung_fahrzeug, FID_berechnung, FID_fahrzeug, Cges, g1, g2, mu1, mu2, sigma1, sigma2, Haeufigkeit_gruppe, Original_ID_berechnung_fahrzeug, Original_FID_berechnung, Original_FID_fahrzeug, Original_Cges, Original_g1, Original_g2, Original_mu1, Original_mu2, Original_sigma1, Original_sigma2, Original_Haeufigkeit_gruppe);
        }
    }
}
