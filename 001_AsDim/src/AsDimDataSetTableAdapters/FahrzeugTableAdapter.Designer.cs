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
    public class FahrzeugTableAdapter : global::System.ComponentModel.Component {
        
        private global::Devart.Data.SQLite.SQLiteDataAdapter _adapter;
        
        private global::Devart.Data.SQLite.SQLiteConnection _connection;
        
        private global::System.Data.Common.DbTransaction _transaction;
        
        private global::Devart.Data.SQLite.SQLiteCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public FahrzeugTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected internal global::Devart.Data.SQLite.SQLiteDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal global::Devart.Data.SQLite.SQLiteConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::System.Data.Common.DbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal global::System.Data.Common.DbTransaction Transaction {
            get {
                return this._transaction;
            }
            set {
                this._transaction = value;
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    ((global::System.Data.Common.DbCommand)(this.CommandCollection[i])).Transaction = this._transaction;
                }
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
        private void InitAdapter() {
            this._adapter = new global::Devart.Data.SQLite.SQLiteDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "Fahrzeug";
            tableMapping.ColumnMappings.Add("ID_fahrzeug", "ID_fahrzeug");
            tableMapping.ColumnMappings.Add("Bezeichnung", "Bezeichnung");
            tableMapping.ColumnMappings.Add("Icon", "Icon");
            tableMapping.ColumnMappings.Add("Anmerkung", "Anmerkung");
            tableMapping.ColumnMappings.Add("g1", "g1");
            tableMapping.ColumnMappings.Add("g2", "g2");
            tableMapping.ColumnMappings.Add("mu1", "mu1");
            tableMapping.ColumnMappings.Add("mu2", "mu2");
            tableMapping.ColumnMappings.Add("sigma1", "sigma1");
            tableMapping.ColumnMappings.Add("sigma2", "sigma2");
            tableMapping.ColumnMappings.Add("Gewichtsbereich_start", "Gewichtsbereich_start");
            tableMapping.ColumnMappings.Add("Gewichtsbereich_ende", "Gewichtsbereich_ende");
            tableMapping.ColumnMappings.Add("Haeufigkeit_gruppe", "Haeufigkeit_gruppe");
            this._adapter.TableMappings.Add(tableMapping);
            this._adapter.DeleteCommand = new global::Devart.Data.SQLite.SQLiteCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = @"DELETE FROM ""main"".""Fahrzeug"" WHERE ((""ID_fahrzeug"" = :Original_ID_fahrzeug) AND (""Bezeichnung"" = :Original_Bezeichnung) AND ((:IsNull_Anmerkung = 1 AND ""Anmerkung"" IS NULL) OR (""Anmerkung"" = :Original_Anmerkung)) AND (""g1"" = :Original_g1) AND (""g2"" = :Original_g2) AND (""mu1"" = :Original_mu1) AND (""mu2"" = :Original_mu2) AND (""sigma1"" = :Original_sigma1) AND (""sigma2"" = :Original_sigma2) AND (""Gewichtsbereich_start"" = :Original_Gewichtsbereich_start) AND (""Gewichtsbereich_ende"" = :Original_Gewichtsbereich_ende) AND (""Haeufigkeit_gruppe"" = :Original_Haeufigkeit_gruppe))";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            global::Devart.Data.SQLite.SQLiteParameter parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_ID_fahrzeug";
            parameter.DbType = global::System.Data.DbType.Int64;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Int64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ID_fahrzeug";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_Bezeichnung";
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Text;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Bezeichnung";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "IsNull_Anmerkung";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Anmerkung";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_Anmerkung";
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Text;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Anmerkung";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_g1";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "g1";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_g2";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "g2";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_mu1";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "mu1";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_mu2";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "mu2";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_sigma1";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "sigma1";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_sigma2";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "sigma2";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_Gewichtsbereich_start";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Gewichtsbereich_start";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_Gewichtsbereich_ende";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Gewichtsbereich_ende";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_Haeufigkeit_gruppe";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Haeufigkeit_gruppe";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            this._adapter.InsertCommand = new global::Devart.Data.SQLite.SQLiteCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = @"INSERT INTO ""main"".""Fahrzeug"" (""ID_fahrzeug"", ""Bezeichnung"", ""Icon"", ""Anmerkung"", ""g1"", ""g2"", ""mu1"", ""mu2"", ""sigma1"", ""sigma2"", ""Gewichtsbereich_start"", ""Gewichtsbereich_ende"", ""Haeufigkeit_gruppe"") VALUES (:ID_fahrzeug, :Bezeichnung, :Icon, :Anmerkung, :g1, :g2, :mu1, :mu2, :sigma1, :sigma2, :Gewichtsbereich_start, :Gewichtsbereich_ende, :Haeufigkeit_gruppe)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "ID_fahrzeug";
            parameter.DbType = global::System.Data.DbType.Int64;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Int64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ID_fahrzeug";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Bezeichnung";
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Text;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Bezeichnung";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Icon";
            parameter.DbType = global::System.Data.DbType.Binary;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Blob;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Icon";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Anmerkung";
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Text;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Anmerkung";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "g1";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "g1";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "g2";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "g2";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "mu1";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "mu1";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "mu2";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "mu2";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "sigma1";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "sigma1";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "sigma2";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "sigma2";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Gewichtsbereich_start";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Gewichtsbereich_start";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Gewichtsbereich_ende";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Gewichtsbereich_ende";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Haeufigkeit_gruppe";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Haeufigkeit_gruppe";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            this._adapter.UpdateCommand = new global::Devart.Data.SQLite.SQLiteCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = @"UPDATE ""main"".""Fahrzeug"" SET ""ID_fahrzeug"" = :ID_fahrzeug, ""Bezeichnung"" = :Bezeichnung, ""Icon"" = :Icon, ""Anmerkung"" = :Anmerkung, ""g1"" = :g1, ""g2"" = :g2, ""mu1"" = :mu1, ""mu2"" = :mu2, ""sigma1"" = :sigma1, ""sigma2"" = :sigma2, ""Gewichtsbereich_start"" = :Gewichtsbereich_start, ""Gewichtsbereich_ende"" = :Gewichtsbereich_ende, ""Haeufigkeit_gruppe"" = :Haeufigkeit_gruppe WHERE ((""ID_fahrzeug"" = :Original_ID_fahrzeug) AND (""Bezeichnung"" = :Original_Bezeichnung) AND ((:IsNull_Anmerkung = 1 AND ""Anmerkung"" IS NULL) OR (""Anmerkung"" = :Original_Anmerkung)) AND (""g1"" = :Original_g1) AND (""g2"" = :Original_g2) AND (""mu1"" = :Original_mu1) AND (""mu2"" = :Original_mu2) AND (""sigma1"" = :Original_sigma1) AND (""sigma2"" = :Original_sigma2) AND (""Gewichtsbereich_start"" = :Original_Gewichtsbereich_start) AND (""Gewichtsbereich_ende"" = :Original_Gewichtsbereich_ende) AND (""Haeufigkeit_gruppe"" = :Original_Haeufigkeit_gruppe))";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "ID_fahrzeug";
            parameter.DbType = global::System.Data.DbType.Int64;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Int64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ID_fahrzeug";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Bezeichnung";
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Text;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Bezeichnung";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Icon";
            parameter.DbType = global::System.Data.DbType.Binary;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Blob;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Icon";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Anmerkung";
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Text;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Anmerkung";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "g1";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "g1";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "g2";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "g2";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "mu1";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "mu1";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "mu2";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "mu2";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "sigma1";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "sigma1";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "sigma2";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "sigma2";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Gewichtsbereich_start";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Gewichtsbereich_start";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Gewichtsbereich_ende";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Gewichtsbereich_ende";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Haeufigkeit_gruppe";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Haeufigkeit_gruppe";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_ID_fahrzeug";
            parameter.DbType = global::System.Data.DbType.Int64;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Int64;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ID_fahrzeug";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_Bezeichnung";
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Text;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Bezeichnung";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "IsNull_Anmerkung";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Anmerkung";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_Anmerkung";
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Text;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Anmerkung";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_g1";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "g1";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_g2";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "g2";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_mu1";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "mu1";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_mu2";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "mu2";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_sigma1";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "sigma1";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_sigma2";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "sigma2";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_Gewichtsbereich_start";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Gewichtsbereich_start";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_Gewichtsbereich_ende";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Gewichtsbereich_ende";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::Devart.Data.SQLite.SQLiteParameter();
            parameter.ParameterName = "Original_Haeufigkeit_gruppe";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.SQLiteType = global::Devart.Data.SQLite.SQLiteType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Haeufigkeit_gruppe";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitConnection() {
            this._connection = new global::Devart.Data.SQLite.SQLiteConnection();
            ((global::System.Data.Common.DbConnection)(this._connection)).ConnectionString = global::AsDim.Properties.Settings.Default.AsDimConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitCommandCollection() {
            this._commandCollection = new global::Devart.Data.SQLite.SQLiteCommand[1];
            this._commandCollection[0] = new global::Devart.Data.SQLite.SQLiteCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = @"SELECT ID_fahrzeug, Bezeichnung, Icon, Anmerkung, g1, g2, mu1, mu2, sigma1, sigma2, Gewichtsbereich_start, Gewichtsbereich_ende, Haeufigkeit_gruppe FROM ""main"".Fahrzeug";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(AsDim.AsDimDataSet.FahrzeugDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual AsDim.AsDimDataSet.FahrzeugDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            AsDim.AsDimDataSet.FahrzeugDataTable dataTable = new global::AsDim.AsDimDataSet.FahrzeugDataTable(true);
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(AsDim.AsDimDataSet.FahrzeugDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(AsDim.AsDimDataSet dataSet) {
            return this.Adapter.Update(dataSet, "Fahrzeug");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(long Original_ID_fahrzeug, string Original_Bezeichnung, string Original_Anmerkung, double Original_g1, double Original_g2, double Original_mu1, double Original_mu2, double Original_sigma1, double Original_sigma2, double Original_Gewichtsbereich_start, double Original_Gewichtsbereich_ende, double Original_Haeufigkeit_gruppe) {
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((long)(Original_ID_fahrzeug));
            if ((Original_Bezeichnung == null)) {
                throw new global::System.ArgumentNullException("Original_Bezeichnung");
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((string)(Original_Bezeichnung));
            }
            if ((Original_Anmerkung == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((string)(Original_Anmerkung));
            }
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((double)(Original_g1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = ((double)(Original_g2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((double)(Original_mu1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = ((double)(Original_mu2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((double)(Original_sigma1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = ((double)(Original_sigma2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((double)(Original_Gewichtsbereich_start));
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = ((double)(Original_Gewichtsbereich_ende));
            ((global::System.Data.Common.DbParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = ((double)(Original_Haeufigkeit_gruppe));
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                ((global::System.Data.Common.DbConnection)(this.Adapter.DeleteCommand.Connection)).Open();
            }
            int returnValue;
            try {
                returnValue = ((global::System.Data.Common.DbCommand)(this.Adapter.DeleteCommand)).ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    ((global::System.Data.Common.DbConnection)(this.Adapter.DeleteCommand.Connection)).Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(long ID_fahrzeug, string Bezeichnung, byte[] Icon, string Anmerkung, double g1, double g2, double mu1, double mu2, double sigma1, double sigma2, double Gewichtsbereich_start, double Gewichtsbereich_ende, double Haeufigkeit_gruppe) {
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((long)(ID_fahrzeug));
            if ((Bezeichnung == null)) {
                throw new global::System.ArgumentNullException("Bezeichnung");
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((string)(Bezeichnung));
            }
            if ((Icon == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((byte[])(Icon));
            }
            if ((Anmerkung == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((string)(Anmerkung));
            }
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((double)(g1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((double)(g2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((double)(mu1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((double)(mu2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((double)(sigma1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = ((double)(sigma2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = ((double)(Gewichtsbereich_start));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = ((double)(Gewichtsbereich_ende));
            ((global::System.Data.Common.DbParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = ((double)(Haeufigkeit_gruppe));
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                ((global::System.Data.Common.DbConnection)(this.Adapter.InsertCommand.Connection)).Open();
            }
            int returnValue;
            try {
                returnValue = ((global::System.Data.Common.DbCommand)(this.Adapter.InsertCommand)).ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    ((global::System.Data.Common.DbConnection)(this.Adapter.InsertCommand.Connection)).Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(long ID_fahrzeug, string Bezeichnung, byte[] Icon, string Anmerkung, double g1, double g2, double mu1, double mu2, double sigma1, double sigma2, double Gewichtsbereich_start, double Gewichtsbereich_ende, double Haeufigkeit_gruppe, long Original_ID_fahrzeug, string Original_Bezeichnung, string Original_Anmerkung, double Original_g1, double Original_g2, double Original_mu1, double Original_mu2, double Original_sigma1, double Original_sigma2, double Original_Gewichtsbereich_start, double Original_Gewichtsbereich_ende, double Original_Haeufigkeit_gruppe) {
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((long)(ID_fahrzeug));
            if ((Bezeichnung == null)) {
                throw new global::System.ArgumentNullException("Bezeichnung");
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((string)(Bezeichnung));
            }
            if ((Icon == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((byte[])(Icon));
            }
            if ((Anmerkung == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((string)(Anmerkung));
            }
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((double)(g1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((double)(g2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((double)(mu1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((double)(mu2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((double)(sigma1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((double)(sigma2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = ((double)(Gewichtsbereich_start));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = ((double)(Gewichtsbereich_ende));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = ((double)(Haeufigkeit_gruppe));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = ((long)(Original_ID_fahrzeug));
            if ((Original_Bezeichnung == null)) {
                throw new global::System.ArgumentNullException("Original_Bezeichnung");
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = ((string)(Original_Bezeichnung));
            }
            if ((Original_Anmerkung == null)) {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((object)(1));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((object)(0));
                ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = ((string)(Original_Anmerkung));
            }
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((double)(Original_g1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = ((double)(Original_g2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((double)(Original_mu1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = ((double)(Original_mu2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = ((double)(Original_sigma1));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = ((double)(Original_sigma2));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = ((double)(Original_Gewichtsbereich_start));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = ((double)(Original_Gewichtsbereich_ende));
            ((global::System.Data.Common.DbParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = ((double)(Original_Haeufigkeit_gruppe));
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                ((global::System.Data.Common.DbConnection)(this.Adapter.UpdateCommand.Connection)).Open();
            }
            int returnValue;
            try {
                returnValue = ((global::System.Data.Common.DbCommand)(this.Adapter.UpdateCommand)).ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    ((global::System.Data.Common.DbConnection)(this.Adapter.UpdateCommand.Connection)).Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string Bezeichnung, byte[] Icon, string Anmerkung, double g1, double g2, double mu1, double mu2, double sigma1, double sigma2, double Gewichtsbereich_start, double Gewichtsbereich_ende, double Haeufigkeit_gruppe, long Original_ID_fahrzeug, string Original_Bezeichnung, string Original_Anmerkung, double Original_g1, double Original_g2, double Original_mu1, double Original_mu2, double Original_sigma1, double Original_sigma2, double Original_Gewichtsbereich_start, double Original_Gewichtsbereich_ende, double Original_Haeufigkeit_gruppe) {
            return this.Update(Original_ID_fahrzeug, Bezeichnung, Icon, Anmerkung, g1, g2, mu1, mu2, sigma1, sigma2, Gewichtsbereich_start, Gewichtsbereich_ende, Haeufigkeit_gruppe, Original_ID_fahrzeug, Original_Bezeichnung, Original_Anmerkung, Original_g1, Original_g2, Original_mu1, Original_mu2, Original_sigma1, Original_sigma2, Original_Gewichtsbereich_start, Original_Gewichtsbereich_ende, Original_Haeufigkeit_gruppe);
        }
    }
}
