/*
 * Builds an in-memory copy of the AsDim SQLite database as a DataSet. The constructor adds every
 * table, links the tables with named relations, and then adds computed columns that read across
 * those relations. Each table class passes its column list to AsDimTable, which creates the
 * columns, makes the first one the primary key and sets up key numbering for new rows. Each row
 * class reads and writes its columns through AsDimRow, using the property's own name as the column
 * name. PrepareDatabase finds the database path from the settings and, if the file is missing,
 * calls CreateDatabase to run the bundled SQL script before it returns a connection string.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Devart.Data.SQLite;

namespace AsDim
{
    /// <summary>
    /// The program's typed DataSet: the 20 tables of the AsDim database with the typed members the
    /// code uses, and the relations between them.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public partial class AsDimDataSet : DataSet
    {
        /// <summary>
        /// Order matters here. Relate reads each table's PrimaryKey and reaches the tables through
        /// the accessors further down, which look them up by name in Tables, so every table must be
        /// added first. The expression columns at the end name relations, so they are set only
        /// after all the Relate calls.
        /// </summary>
        public AsDimDataSet()
        {
            DataSetName = "AsDimDataSet";
            // Tables are found by the TableName each constructor passes to AsDimTable. An accessor
            // whose name finds no table returns null rather than throwing, so a table left out of
            // this list first shows up as a null reference wherever it is used.
            Tables.AddRange(new DataTable[] {
                new BemessungsstufeVerkehrDataTable(), new BerechnungEModKonstantenDataTable(), new BerechnungFahrzeugAchseDataTable(),
                new BerechnungFahrzeugDataTable(), new BerechnungSchichtDataTable(), new BerechnungDataTable(), new BerechnungTemperaturDataTable(),
                new BitumenDataTable(), new FahrzeugAchseDataTable(), new FahrzeugGesamtgewichtDataTable(), new FahrzeugDataTable(),
                new KonstantenDataTable(), new ProjektdatenDataTable(), new RVSVersionDataTable(), new sqlite_sequenceDataTable(),
                new TempprofilDataTable(), new TempzoneOrtDataTable(), new TempzonePolygonPointDataTable(), new TempzonePolygonDataTable(),
                new TempzoneDataTable() });

            // Relations whose child table the code fills before the parent table carry no constraint.
            Relate("FK_FahrzeugAchse_Fahrzeug", Fahrzeug, FahrzeugAchse, "FID_fahrzeug", true);
            // With the constraint flag set, DataRelation also adds a foreign key constraint with
            // the default cascade rules. Deleting a vehicle deletes its total-weight rows. While
            // EnforceConstraints is on, adding a FahrzeugGesamtgewicht row whose FID_fahrzeug
            // matches no loaded vehicle throws, but a null FID_fahrzeug passes the check.
            Relate("FK_FahrzeugGesamtgewicht_Fahrzeug", Fahrzeug, FahrzeugGesamtgewicht, "FID_fahrzeug", true);
            // No constraint, so nothing cascades. Deleting a vehicle leaves its BerechnungFahrzeug
            // rows in place, and a row whose FID_fahrzeug finds no vehicle is accepted. That row's
            // FahrzeugRow is then null, and the Bezeichnung and Icon expressions further down give
            // DBNull for it.
            Relate("FK_BerechnungFahrzeug_Fahrzeug", Fahrzeug, BerechnungFahrzeug, "FID_fahrzeug", false);
            // Together with the next two relations, this makes a Berechnung row own its layers,
            // temperatures and vehicles. Deleting one calculation cascades to all three child
            // tables, and through the relation after them to the axle rows of each deleted
            // calculation vehicle.
            Relate("FK_BerechnungSchicht_Berechnung", Berechnung, BerechnungSchicht, "FID_berechnung", true);
            Relate("FK_BerechnungTemperatur_Berechnung", Berechnung, BerechnungTemperatur, "FID_berechnung", true);
            Relate("FK_BerechnungFahrzeug_Berechnung", Berechnung, BerechnungFahrzeug, "FID_berechnung", true);
            // GetBerechnungFahrzeugAchseRows looks this relation up by exactly this name, so the
            // two strings must change together.
            Relate("BerechnungFahrzeug_BerechnungFahrzeugAchse", BerechnungFahrzeug, BerechnungFahrzeugAchse, "FID_berechnung_fahrzeug", true);
            // Bitumen is a constrained parent. Deleting a Bitumen row cascades to every layer that
            // refers to it, and a layer's FID_bitumen must match a loaded Bitumen row unless it is
            // null, which SetFID_bitumenNull allows.
            Relate("FK_BerechnungSchicht_Bitumen", Bitumen, BerechnungSchicht, "FID_bitumen", true);
            // Berechnung is a child of Tempzone, TempzoneOrt and RVSVersion, all without
            // constraints. A calculation may therefore refer to a zone or place that is null or
            // not loaded, and TempzoneRow and TempzoneOrtRow then return null.
            Relate("FK_Berechnung_Tempzone", Tempzone, Berechnung, "FID_tempzone", false);
            Relate("FK_Berechnung_TempzoneOrt", TempzoneOrt, Berechnung, "FID_tempzone_ort", false);
            // BerechnungRow has no navigation property for this relation; FID_RVSVersion only
            // holds the key.
            Relate("FK_Berechnung_RVSVersion", RVSVersion, Berechnung, "FID_RVSVersion", false);
            // Tempzone is the parent of places, profiles and polygons, and each polygon is the
            // parent of its points. Deleting one zone therefore cascades two levels down, to the
            // polygon points.
            Relate("FK_TempzoneOrt_Tempzone", Tempzone, TempzoneOrt, "FID_tempzone", true);
            Relate("FK_Tempprofil_0_0", Tempzone, Tempprofil, "FID_tempzone", true);
            Relate("FK_TempzonePolygon_Tempzone", Tempzone, TempzonePolygon, "FID_tempzone", true);
            Relate("FK_TempzonePolygonPoint_TempzonePolygon", TempzonePolygon, TempzonePolygonPoint, "FID_tempzone_polygon", true);

            // Count aggregates over the vehicle's FahrzeugAchse rows. A vehicle with three axle
            // rows, numbered 1, 2 and 3, reads Anzahl_achsen = 3, and adding or deleting an axle
            // row changes the value at once. A column with an expression is read-only, which is
            // why FahrzeugRow gives it no setter.
            Fahrzeug.Columns["Anzahl_achsen"].Expression = "Count(Child(FK_FahrzeugAchse_Fahrzeug).Nummer)";
            // Parent() follows the vehicle relation, so each calculation vehicle shows the current
            // name of its Fahrzeug row and follows any change to it. Like the Icon column next to
            // it, this column cannot be written.
            BerechnungFahrzeug.Columns["Bezeichnung"].Expression = "Parent(FK_BerechnungFahrzeug_Fahrzeug).Bezeichnung";
            BerechnungFahrzeug.Columns["Icon"].Expression = "Parent(FK_BerechnungFahrzeug_Fahrzeug).Icon";
        }

        /// <summary>
        /// Links a parent's key to a child column named by string; the key is always the column
        /// AsDimTable set as the only PrimaryKey column. DataRelation needs both columns to have
        /// the same type, and every FID_ column here is declared Long, like the key it points to.
        /// Both tables must already belong to this data set.
        /// </summary>
        private void Relate(string name, DataTable parent, DataTable child, string childColumn, bool constraint)
        {
            Relations.Add(new DataRelation(name, parent.PrimaryKey[0], child.Columns[childColumn], constraint));
        }

        /// <summary>
        /// Returns the connection string of the AsDimConnectionString setting with its data source made
        /// absolute (a relative file lies in the program folder), first creating the database file from
        /// the schema script if it is missing.
        /// </summary>
        public static string PrepareDatabase()
        {
            // The builder splits the setting into key/value pairs, so the data source can be read
            // and replaced without string handling. Keys are matched without regard to case.
            var builder = new System.Data.Common.DbConnectionStringBuilder { ConnectionString = Properties.Settings.Default.AsDimConnectionString };
            // Path.Combine returns the data source unchanged when it is already rooted, so an
            // absolute path in the setting is kept. A bare file name such as x.db becomes x.db
            // inside Utils.AssemblyDirectory. The setting must contain a Data Source entry for
            // this read to succeed.
            string file = Path.Combine(Utils.AssemblyDirectory, (string)builder["Data Source"]);
            // Only a missing file triggers the script. An existing file is used as it is, whatever
            // it contains.
            if (!File.Exists(file)) CreateDatabase(file);
            // Writes the absolute path back, so the returned string no longer depends on the
            // working directory at the time the connection is opened.
            builder["Data Source"] = file;
            return builder.ConnectionString;
        }

        /// <summary>Creates the database file with the tables and reference rows of Database/AsDim.sql.</summary>
        public static void CreateDatabase(string file)
        {
            // The SQLite connection is opened on a file that does not yet exist, and the script
            // then runs against it. Both objects are disposed at the end of the block, which also
            // closes the connection.
            using (var connection = new SQLiteConnection { ConnectionString = "Data Source=" + file })
            using (var command = new SQLiteCommand { Connection = connection })
            {
                // The whole script is read from the Database folder next to the program and sent
                // as one command text through a single ExecuteNonQuery. A missing script throws
                // here, before the connection is opened.
                command.CommandText = File.ReadAllText(Path.Combine(Utils.AssemblyDirectory, "Database", "AsDim.sql"));
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Each accessor looks up its table by name on every call and casts it. The string must
        /// equal the TableName given in that table's constructor.
        /// </summary>
        public BemessungsstufeVerkehrDataTable BemessungsstufeVerkehr => (BemessungsstufeVerkehrDataTable)Tables["BemessungsstufeVerkehr"];
        public BerechnungEModKonstantenDataTable BerechnungEModKonstanten => (BerechnungEModKonstantenDataTable)Tables["BerechnungEModKonstanten"];
        public BerechnungFahrzeugAchseDataTable BerechnungFahrzeugAchse => (BerechnungFahrzeugAchseDataTable)Tables["BerechnungFahrzeugAchse"];
        public BerechnungFahrzeugDataTable BerechnungFahrzeug => (BerechnungFahrzeugDataTable)Tables["BerechnungFahrzeug"];
        public BerechnungSchichtDataTable BerechnungSchicht => (BerechnungSchichtDataTable)Tables["BerechnungSchicht"];
        public BerechnungDataTable Berechnung => (BerechnungDataTable)Tables["Berechnung"];
        public BerechnungTemperaturDataTable BerechnungTemperatur => (BerechnungTemperaturDataTable)Tables["BerechnungTemperatur"];
        public BitumenDataTable Bitumen => (BitumenDataTable)Tables["Bitumen"];
        public FahrzeugAchseDataTable FahrzeugAchse => (FahrzeugAchseDataTable)Tables["FahrzeugAchse"];
        public FahrzeugGesamtgewichtDataTable FahrzeugGesamtgewicht => (FahrzeugGesamtgewichtDataTable)Tables["FahrzeugGesamtgewicht"];
        public FahrzeugDataTable Fahrzeug => (FahrzeugDataTable)Tables["Fahrzeug"];
        public KonstantenDataTable Konstanten => (KonstantenDataTable)Tables["Konstanten"];
        public ProjektdatenDataTable Projektdaten => (ProjektdatenDataTable)Tables["Projektdaten"];
        public RVSVersionDataTable RVSVersion => (RVSVersionDataTable)Tables["RVSVersion"];
        /// <summary>
        /// The accessor's name matches the table name exactly, with the lower-case name used for
        /// this table.
        /// </summary>
        public sqlite_sequenceDataTable sqlite_sequence => (sqlite_sequenceDataTable)Tables["sqlite_sequence"];
        public TempprofilDataTable Tempprofil => (TempprofilDataTable)Tables["Tempprofil"];
        public TempzoneOrtDataTable TempzoneOrt => (TempzoneOrtDataTable)Tables["TempzoneOrt"];
        public TempzonePolygonPointDataTable TempzonePolygonPoint => (TempzonePolygonPointDataTable)Tables["TempzonePolygonPoint"];
        public TempzonePolygonDataTable TempzonePolygon => (TempzonePolygonDataTable)Tables["TempzonePolygon"];
        public TempzoneDataTable Tempzone => (TempzoneDataTable)Tables["Tempzone"];

        /// <summary>
        /// A table whose first column is its key. The column list names a type, then the columns of
        /// that type. A key step of 1 or -1 numbers new rows from 1 upwards or from -1 downwards.
        /// </summary>
        public abstract class AsDimTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Shorthands for column types in the column lists further down. They are Type objects,
            /// which is how AsDimTable tells a type marker apart from a column name.
            /// </summary>
            protected static readonly Type Long = typeof(long), Int = typeof(int), Dbl = typeof(double), Str = typeof(string),
                Bool = typeof(bool), Date = typeof(DateTime), Bytes = typeof(byte[]);

            /// <summary>
            /// Factory for typed rows, supplied by each table class as a lambda over its row
            /// constructor. DataTable itself only knows how to build plain DataRow objects.
            /// </summary>
            private readonly Func<DataRowBuilder, TRow> newRow;

            /// <summary>
            /// Columns are created in list order, so the first name after the first Type becomes
            /// the key column. The list must start with a Type. Every element must be either a Type
            /// or a string, or the string cast fails.
            /// </summary>
            protected AsDimTable(string name, Func<DataRowBuilder, TRow> newRow, int keyStep, params object[] columns)
            {
                TableName = name;
                this.newRow = newRow;
                Type type = null;
                foreach (object column in columns)
                {
                    // A Type sets the type for all names that follow it, until the next Type. For
                    // example, Long, "ID_berechnung_schicht", "FID_berechnung", Int,
                    // "Schichtnummer" gives two long columns and then one int column.
                    if (column is Type) type = (Type)column;
                    else Columns.Add((string)column, type);
                }
                // A primary key makes the first column unique and non-null, which Rows.Find and
                // the parent side of every relation rely on. A table with keyStep 0 therefore
                // needs its key filled in before a new row is added.
                PrimaryKey = new[] { Columns[0] };
                if (keyStep != 0)
                {
                    // Auto-increment assigns the key when NewRow creates a row, before the row is
                    // added to the table.
                    Columns[0].AutoIncrement = true;
                    // Seed and step are equal. With keyStep 1, new rows get 1, 2, 3; with keyStep
                    // -1, they get -1, -2, -3. FahrzeugDataTable is the only table that uses -1.
                    Columns[0].AutoIncrementSeed = keyStep;
                    Columns[0].AutoIncrementStep = keyStep;
                }
            }

            /// <summary>
            /// The row count includes rows marked deleted but not yet accepted, since Rows keeps
            /// them until AcceptChanges.
            /// </summary>
            public int Count => Rows.Count;
            /// <summary>
            /// Tells DataTable which row class this table holds.
            /// </summary>
            protected override Type GetRowType() => typeof(TRow);
            /// <summary>
            /// DataTable calls this to build a row from a builder, so NewRow returns an instance of
            /// the row class the table was given.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => newRow(builder);
            /// <summary>
            /// The row comes back detached. It joins the table and its relations only through the
            /// matching Add…Row call, though with auto-increment its key is already set.
            /// </summary>
            protected TRow NewTypedRow() => (TRow)NewRow();
            /// <summary>
            /// Looks up a row by primary key and returns null when no row has that key; the cast
            /// leaves null as null.
            /// </summary>
            protected TRow Find(object key) => (TRow)Rows.Find(key);
        }

        /// <summary>A row whose typed properties read and write the column of their own name.</summary>
        public abstract class AsDimRow : DataRow
        {
            internal AsDimRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// CallerMemberName fills in the calling property's name, so a property reads the
            /// column with exactly its own name, and renaming one without its column fails at run
            /// time. Casting DBNull to a value type or to string throws InvalidCastException, which
            /// is why nullable columns come with Is…Null checks.
            /// </summary>
            protected T Get<T>([CallerMemberName] string column = null) => (T)this[column];
            /// <summary>
            /// Set also takes the column from the caller's name. The Set…Null helpers pass the
            /// column explicitly, since they are methods not named after their column.
            /// </summary>
            protected void Set(object value, [CallerMemberName] string column = null) => this[column] = value;
            /// <summary>
            /// GetParentRow returns null when the foreign key is null or matches no row of the
            /// parent table. The named relation must have this row's table as its child.
            /// </summary>
            protected T Parent<T>(string relation) where T : DataRow => (T)GetParentRow(relation);
            /// <summary>
            /// Writes the parent's key into this row's foreign key column, using the relation found
            /// by name in this table's ParentRelations.
            /// </summary>
            protected void SetParent(DataRow parent, string relation) => SetParentRow(parent, Table.ParentRelations[relation]);
            /// <summary>
            /// ToArray builds a new typed array on each call, so changing the array does not change
            /// the table. A row with no children gives an empty array.
            /// </summary>
            protected T[] Children<T>(string relation) where T : DataRow => GetChildRows(relation).Cast<T>().ToArray();
        }

        /// <summary>
        /// The key is int, not long, and keyStep 0 means every key comes from the data itself.
        /// </summary>
        public class BemessungsstufeVerkehrDataTable : AsDimTable<BemessungsstufeVerkehrRow>
        {
            public BemessungsstufeVerkehrDataTable() : base("BemessungsstufeVerkehr", b => new BemessungsstufeVerkehrRow(b), 0,
                Int, "ID_bemessungsstufe_verkehr", Str, "Bezeichnung", "Anmerkung") { }
        }

        public class BemessungsstufeVerkehrRow : AsDimRow
        {
            internal BemessungsstufeVerkehrRow(DataRowBuilder builder) : base(builder) { }
            public int ID_bemessungsstufe_verkehr { get => Get<int>(); set => Set(value); }
            /// <summary>
            /// Bezeichnung is a column of this table but has no typed property.
            /// </summary>
            public string Anmerkung { get => Get<string>(); set => Set(value); }
        }

        public class BerechnungEModKonstantenDataTable : AsDimTable<BerechnungEModKonstantenRow>
        {
            /// <summary>
            /// Keyed by long with no auto-numbering. The key column has no typed property in the
            /// row class.
            /// </summary>
            public BerechnungEModKonstantenDataTable() : base("BerechnungEModKonstanten", b => new BerechnungEModKonstantenRow(b), 0,
                Long, "ID_berechnung_emod_konstanten", Int, "Bitumentyp",
                Dbl, "Vertrauensniveau", "r", "s", "Parameter_a", "Parameter_b", "Parameter_c", "Parameter_d") { }
        }

        public class BerechnungEModKonstantenRow : AsDimRow
        {
            internal BerechnungEModKonstantenRow(DataRowBuilder builder) : base(builder) { }
            public int Bitumentyp { get => Get<int>(); set => Set(value); }
            public double Vertrauensniveau { get => Get<double>(); set => Set(value); }
            public double r { get => Get<double>(); set => Set(value); }
            public double s { get => Get<double>(); set => Set(value); }
            public double Parameter_a { get => Get<double>(); set => Set(value); }
            public double Parameter_b { get => Get<double>(); set => Set(value); }
            public double Parameter_c { get => Get<double>(); set => Set(value); }
            public double Parameter_d { get => Get<double>(); set => Set(value); }
        }

        public class BerechnungDataTable : AsDimTable<BerechnungRow>
        {
            /// <summary>
            /// With keyStep 0, a new calculation's ID_berechnung must be set before
            /// AddBerechnungRow, because the primary key admits no null.
            /// </summary>
            public BerechnungDataTable() : base("Berechnung", b => new BerechnungRow(b), 0,
                Long, "ID_berechnung", Date, "Datum", Str, "Anmerkung", Int, "Temperaturmodus", Long, "FID_tempzone", "FID_tempzone_ort",
                Dbl, "Tempzone_ort_latitude", "Tempzone_ort_longitude", Str, "Tempzone_ort_suche", Int, "Bemessungsstufe_verkehr", "Achsabstand",
                Dbl, "Reifeninnendruck", Bool, "Zementstabilisiert", Int, "JDTLV",
                Dbl, "Anteil_Fahrzeuggruppe2Achser", "Anteil_Fahrzeuggruppe3Achser", "Anteil_Fahrzeuggruppe4PlusAchser", "Faktor_V", "Faktor_S",
                "Bemessungsperiode", "Zuwachsrate", "N_erwartet", "N_zulaessig", "TechnischeLebensdauer", Long, "FID_RVSVersion") { }

            /// <summary>
            /// Returns a detached row. It becomes part of the relations to layers, temperatures and
            /// vehicles only after AddBerechnungRow.
            /// </summary>
            public BerechnungRow NewBerechnungRow() => NewTypedRow();
            public void AddBerechnungRow(BerechnungRow row) => Rows.Add(row);
            /// <summary>
            /// Returns null when no calculation has that key.
            /// </summary>
            public BerechnungRow FindByID_berechnung(long ID_berechnung) => Find(ID_berechnung);
        }

        public class BerechnungRow : AsDimRow
        {
            internal BerechnungRow(DataRowBuilder builder) : base(builder) { }
            public long ID_berechnung { get => Get<long>(); set => Set(value); }
            public DateTime Datum { get => Get<DateTime>(); set => Set(value); }
            public string Anmerkung { get => Get<string>(); set => Set(value); }
            public int Temperaturmodus { get => Get<int>(); set => Set(value); }
            /// <summary>
            /// Holds DBNull when the calculation has no zone, so check IsFID_tempzoneNull before
            /// reading.
            /// </summary>
            public long FID_tempzone { get => Get<long>(); set => Set(value); }
            public long FID_tempzone_ort { get => Get<long>(); set => Set(value); }
            /// <summary>
            /// These two coordinates and Tempzone_ort_suche can be set to DBNull through Set…Null
            /// methods. This class offers no Is…Null check for them, and reading a DBNull value
            /// throws.
            /// </summary>
            public double Tempzone_ort_latitude { get => Get<double>(); set => Set(value); }
            public double Tempzone_ort_longitude { get => Get<double>(); set => Set(value); }
            public string Tempzone_ort_suche { get => Get<string>(); set => Set(value); }
            public int Bemessungsstufe_verkehr { get => Get<int>(); set => Set(value); }
            public int Achsabstand { get => Get<int>(); set => Set(value); }
            public double Reifeninnendruck { get => Get<double>(); set => Set(value); }
            public bool Zementstabilisiert { get => Get<bool>(); set => Set(value); }
            public int JDTLV { get => Get<int>(); set => Set(value); }
            public double Anteil_Fahrzeuggruppe2Achser { get => Get<double>(); set => Set(value); }
            public double Anteil_Fahrzeuggruppe3Achser { get => Get<double>(); set => Set(value); }
            public double Anteil_Fahrzeuggruppe4PlusAchser { get => Get<double>(); set => Set(value); }
            public double Faktor_V { get => Get<double>(); set => Set(value); }
            public double Faktor_S { get => Get<double>(); set => Set(value); }
            public double Bemessungsperiode { get => Get<double>(); set => Set(value); }
            public double Zuwachsrate { get => Get<double>(); set => Set(value); }
            public double N_erwartet { get => Get<double>(); set => Set(value); }
            public double N_zulaessig { get => Get<double>(); set => Set(value); }
            public double TechnischeLebensdauer { get => Get<double>(); set => Set(value); }
            public long FID_RVSVersion { get => Get<long>(); set => Set(value); }

            /// <summary>
            /// Each Set…Null writes DBNull to the named column. This is the way to empty a
            /// value-type column through this class, since the typed setters take only non-null
            /// values.
            /// </summary>
            public void SetAnmerkungNull() => Set(DBNull.Value, "Anmerkung");
            public bool IsFID_tempzoneNull() => IsNull("FID_tempzone");
            public void SetFID_tempzoneNull() => Set(DBNull.Value, "FID_tempzone");
            public bool IsFID_tempzone_ortNull() => IsNull("FID_tempzone_ort");
            public void SetFID_tempzone_ortNull() => Set(DBNull.Value, "FID_tempzone_ort");
            public void SetTempzone_ort_latitudeNull() => Set(DBNull.Value, "Tempzone_ort_latitude");
            public void SetTempzone_ort_longitudeNull() => Set(DBNull.Value, "Tempzone_ort_longitude");
            public void SetTempzone_ort_sucheNull() => Set(DBNull.Value, "Tempzone_ort_suche");

            /// <summary>
            /// Navigates a relation without a constraint, so the result is null when FID_tempzone
            /// is null or names a zone that is not loaded.
            /// </summary>
            public TempzoneRow TempzoneRow => Parent<TempzoneRow>("FK_Berechnung_Tempzone");
            public TempzoneOrtRow TempzoneOrtRow => Parent<TempzoneOrtRow>("FK_Berechnung_TempzoneOrt");
            /// <summary>
            /// These three child lists follow the cascading relations from the constructor, so they
            /// list exactly the rows a delete of this calculation would remove.
            /// </summary>
            public BerechnungSchichtRow[] GetBerechnungSchichtRows() => Children<BerechnungSchichtRow>("FK_BerechnungSchicht_Berechnung");
            public BerechnungTemperaturRow[] GetBerechnungTemperaturRows() => Children<BerechnungTemperaturRow>("FK_BerechnungTemperatur_Berechnung");
            public BerechnungFahrzeugRow[] GetBerechnungFahrzeugRows() => Children<BerechnungFahrzeugRow>("FK_BerechnungFahrzeug_Berechnung");
        }

        public class BerechnungSchichtDataTable : AsDimTable<BerechnungSchichtRow>
        {
            /// <summary>
            /// keyStep 1 numbers new layers 1, 2, 3 across the whole table, whatever calculation
            /// they belong to. FID_berechnung is what ties each layer to its Berechnung.
            /// </summary>
            public BerechnungSchichtDataTable() : base("BerechnungSchicht", b => new BerechnungSchichtRow(b), 1,
                Long, "ID_berechnung_schicht", "FID_berechnung", Int, "Schichtnummer", Str, "Bezeichnung",
                Dbl, "Schichthoehe", "nu", "Springcompliance", Bool, "Tragschicht", Int, "Bemessungstufe", "Bitumenart", Long, "FID_bitumen",
                Dbl, "Vertrauensniveau_bitumen", "S_min", Int, "GVO_anforderung", Dbl, "Epsilon6", Int, "U_klasse", "HMA_modus",
                Dbl, "Bindemittelgehalt", "Hohlraumgehalt", "Rohdichte_bindemittel", "Raumdichte_PK", "VMA", "VFB",
                "EMod1", "EMod2", "EMod3", "EMod4", "EMod5", "EMod6", "EMod7", "EMod8", "EMod9", "EMod10", "EMod11", "EMod12") { }

            /// <summary>
            /// The new row is detached until AddBerechnungSchichtRow. Its FID_berechnung must then
            /// match a calculation in the table, because this relation carries a constraint.
            /// </summary>
            public BerechnungSchichtRow NewBerechnungSchichtRow() => NewTypedRow();
            public void AddBerechnungSchichtRow(BerechnungSchichtRow row) => Rows.Add(row);
            public BerechnungSchichtRow FindByID_berechnung_schicht(long ID_berechnung_schicht) => Find(ID_berechnung_schicht);
        }

        public class BerechnungSchichtRow : AsDimRow
        {
            internal BerechnungSchichtRow(DataRowBuilder builder) : base(builder) { }
            public long ID_berechnung_schicht { get => Get<long>(); set => Set(value); }
            public long FID_berechnung { get => Get<long>(); set => Set(value); }
            public int Schichtnummer { get => Get<int>(); set => Set(value); }
            public string Bezeichnung { get => Get<string>(); set => Set(value); }
            public double Schichthoehe { get => Get<double>(); set => Set(value); }
            public double nu { get => Get<double>(); set => Set(value); }
            public double Springcompliance { get => Get<double>(); set => Set(value); }
            public bool Tragschicht { get => Get<bool>(); set => Set(value); }
            public int Bemessungstufe { get => Get<int>(); set => Set(value); }
            public int Bitumenart { get => Get<int>(); set => Set(value); }
            public long FID_bitumen { get => Get<long>(); set => Set(value); }
            public double Vertrauensniveau_bitumen { get => Get<double>(); set => Set(value); }
            public double S_min { get => Get<double>(); set => Set(value); }
            public int GVO_anforderung { get => Get<int>(); set => Set(value); }
            public double Epsilon6 { get => Get<double>(); set => Set(value); }
            public int U_klasse { get => Get<int>(); set => Set(value); }
            public int HMA_modus { get => Get<int>(); set => Set(value); }
            public double Bindemittelgehalt { get => Get<double>(); set => Set(value); }
            public double Hohlraumgehalt { get => Get<double>(); set => Set(value); }
            public double Rohdichte_bindemittel { get => Get<double>(); set => Set(value); }
            public double Raumdichte_PK { get => Get<double>(); set => Set(value); }
            public double VMA { get => Get<double>(); set => Set(value); }
            public double VFB { get => Get<double>(); set => Set(value); }
            /// <summary>
            /// EMod1 to EMod12 are plain double columns with no Is…Null checks.
            /// </summary>
            public double EMod1 { get => Get<double>(); set => Set(value); }
            public double EMod2 { get => Get<double>(); set => Set(value); }
            public double EMod3 { get => Get<double>(); set => Set(value); }
            public double EMod4 { get => Get<double>(); set => Set(value); }
            public double EMod5 { get => Get<double>(); set => Set(value); }
            public double EMod6 { get => Get<double>(); set => Set(value); }
            public double EMod7 { get => Get<double>(); set => Set(value); }
            public double EMod8 { get => Get<double>(); set => Set(value); }
            public double EMod9 { get => Get<double>(); set => Set(value); }
            public double EMod10 { get => Get<double>(); set => Set(value); }
            public double EMod11 { get => Get<double>(); set => Set(value); }
            public double EMod12 { get => Get<double>(); set => Set(value); }

            /// <summary>
            /// Each column from Bemessungstufe to VFB has an Is…Null check. GVO_anforderung and
            /// Epsilon6 have only the check, with no Set…Null method.
            /// </summary>
            public bool IsBemessungstufeNull() => IsNull("Bemessungstufe");
            public void SetBemessungstufeNull() => Set(DBNull.Value, "Bemessungstufe");
            public bool IsBitumenartNull() => IsNull("Bitumenart");
            public void SetBitumenartNull() => Set(DBNull.Value, "Bitumenart");
            public bool IsFID_bitumenNull() => IsNull("FID_bitumen");
            public void SetFID_bitumenNull() => Set(DBNull.Value, "FID_bitumen");
            public bool IsVertrauensniveau_bitumenNull() => IsNull("Vertrauensniveau_bitumen");
            public void SetVertrauensniveau_bitumenNull() => Set(DBNull.Value, "Vertrauensniveau_bitumen");
            public bool IsS_minNull() => IsNull("S_min");
            public void SetS_minNull() => Set(DBNull.Value, "S_min");
            public bool IsGVO_anforderungNull() => IsNull("GVO_anforderung");
            public bool IsEpsilon6Null() => IsNull("Epsilon6");
            public bool IsU_klasseNull() => IsNull("U_klasse");
            public void SetU_klasseNull() => Set(DBNull.Value, "U_klasse");
            public bool IsHMA_modusNull() => IsNull("HMA_modus");
            public void SetHMA_modusNull() => Set(DBNull.Value, "HMA_modus");
            public bool IsBindemittelgehaltNull() => IsNull("Bindemittelgehalt");
            public void SetBindemittelgehaltNull() => Set(DBNull.Value, "Bindemittelgehalt");
            public bool IsHohlraumgehaltNull() => IsNull("Hohlraumgehalt");
            public void SetHohlraumgehaltNull() => Set(DBNull.Value, "Hohlraumgehalt");
            public bool IsRohdichte_bindemittelNull() => IsNull("Rohdichte_bindemittel");
            public void SetRohdichte_bindemittelNull() => Set(DBNull.Value, "Rohdichte_bindemittel");
            public bool IsRaumdichte_PKNull() => IsNull("Raumdichte_PK");
            public void SetRaumdichte_PKNull() => Set(DBNull.Value, "Raumdichte_PK");
            public bool IsVMANull() => IsNull("VMA");
            public void SetVMANull() => Set(DBNull.Value, "VMA");
            public bool IsVFBNull() => IsNull("VFB");
            public void SetVFBNull() => Set(DBNull.Value, "VFB");

            /// <summary>
            /// The setter moves the layer to another calculation by writing that calculation's key
            /// into FID_berechnung. Under the constraint, the new parent must already be in the
            /// Berechnung table.
            /// </summary>
            public BerechnungRow BerechnungRow { get => Parent<BerechnungRow>("FK_BerechnungSchicht_Berechnung"); set => SetParent(value, "FK_BerechnungSchicht_Berechnung"); }
            /// <summary>
            /// Null when FID_bitumen is null.
            /// </summary>
            public BitumenRow BitumenRow => Parent<BitumenRow>("FK_BerechnungSchicht_Bitumen");
        }

        public class BerechnungTemperaturDataTable : AsDimTable<BerechnungTemperaturRow>
        {
            /// <summary>
            /// keyStep 1 numbers new rows. The key ID_berechnung_temperatur has no typed property
            /// in the row class.
            /// </summary>
            public BerechnungTemperaturDataTable() : base("BerechnungTemperatur", b => new BerechnungTemperaturRow(b), 1,
                Long, "ID_berechnung_temperatur", "FID_berechnung", Int, "Periode",
                Dbl, "Temperatur_deckschicht", "Temperatur_binderschicht", "Temperatur_tragschicht") { }

            /// <summary>
            /// Returns a detached row. Its FID_berechnung must name a loaded calculation before
            /// AddBerechnungTemperaturRow, because the relation carries a constraint.
            /// </summary>
            public BerechnungTemperaturRow NewBerechnungTemperaturRow() => NewTypedRow();
            public void AddBerechnungTemperaturRow(BerechnungTemperaturRow row) => Rows.Add(row);
        }

        public class BerechnungTemperaturRow : AsDimRow
        {
            internal BerechnungTemperaturRow(DataRowBuilder builder) : base(builder) { }
            public long FID_berechnung { get => Get<long>(); set => Set(value); }
            public int Periode { get => Get<int>(); set => Set(value); }
            public double Temperatur_deckschicht { get => Get<double>(); set => Set(value); }
            public double Temperatur_binderschicht { get => Get<double>(); set => Set(value); }
            public double Temperatur_tragschicht { get => Get<double>(); set => Set(value); }
        }

        /// <summary>Bezeichnung and Icon repeat the vehicle's name and icon for the vehicle grid.</summary>
        public class BerechnungFahrzeugDataTable : AsDimTable<BerechnungFahrzeugRow>
        {
            /// <summary>
            /// Unlike the other calculation child tables, this one has keyStep 0, so
            /// ID_berechnung_fahrzeug must be set before a row is added. The axle rows reach their
            /// vehicle through that key.
            /// </summary>
            public BerechnungFahrzeugDataTable() : base("BerechnungFahrzeug", b => new BerechnungFahrzeugRow(b), 0,
                Long, "ID_berechnung_fahrzeug", "FID_berechnung", "FID_fahrzeug",
                Dbl, "Cges", "g1", "g2", "mu1", "mu2", "sigma1", "sigma2", "Haeufigkeit_gruppe", Str, "Bezeichnung", Bytes, "Icon") { }

            /// <summary>A table outside the data set, as GetData returns it: the vehicle columns stay empty.</summary>
            internal BerechnungFahrzeugDataTable(bool initExpressions) : this() { }

            public BerechnungFahrzeugRow NewBerechnungFahrzeugRow() => NewTypedRow();
            public void AddBerechnungFahrzeugRow(BerechnungFahrzeugRow row) => Rows.Add(row);
            /// <summary>
            /// Returns null when no calculation vehicle has that key.
            /// </summary>
            public BerechnungFahrzeugRow FindByID_berechnung_fahrzeug(long ID_berechnung_fahrzeug) => Find(ID_berechnung_fahrzeug);
        }

        public class BerechnungFahrzeugRow : AsDimRow
        {
            internal BerechnungFahrzeugRow(DataRowBuilder builder) : base(builder) { }
            public long ID_berechnung_fahrzeug { get => Get<long>(); set => Set(value); }
            public long FID_berechnung { get => Get<long>(); set => Set(value); }
            /// <summary>
            /// Points to a vehicle through a relation without a constraint, so the value may name a
            /// vehicle that is not loaded.
            /// </summary>
            public long FID_fahrzeug { get => Get<long>(); set => Set(value); }
            public double Cges { get => Get<double>(); set => Set(value); }
            public double g1 { get => Get<double>(); set => Set(value); }
            public double g2 { get => Get<double>(); set => Set(value); }
            public double mu1 { get => Get<double>(); set => Set(value); }
            public double mu2 { get => Get<double>(); set => Set(value); }
            public double sigma1 { get => Get<double>(); set => Set(value); }
            public double sigma2 { get => Get<double>(); set => Set(value); }
            public double Haeufigkeit_gruppe { get => Get<double>(); set => Set(value); }

            /// <summary>
            /// Null when the referenced vehicle is not loaded, since the relation carries no
            /// constraint.
            /// </summary>
            public FahrzeugRow FahrzeugRow => Parent<FahrzeugRow>("FK_BerechnungFahrzeug_Fahrzeug");
            /// <summary>
            /// The axle rows belong to this calculation vehicle, not to the Fahrzeug row it refers
            /// to.
            /// </summary>
            public BerechnungFahrzeugAchseRow[] GetBerechnungFahrzeugAchseRows() => Children<BerechnungFahrzeugAchseRow>("BerechnungFahrzeug_BerechnungFahrzeugAchse");
        }

        public class BerechnungFahrzeugAchseDataTable : AsDimTable<BerechnungFahrzeugAchseRow>
        {
            /// <summary>
            /// keyStep 1 numbers new axle rows. FID_berechnung_fahrzeug must match an existing
            /// calculation vehicle, because the relation carries a constraint.
            /// </summary>
            public BerechnungFahrzeugAchseDataTable() : base("BerechnungFahrzeugAchse", b => new BerechnungFahrzeugAchseRow(b), 1,
                Long, "ID_berechnung_fahrzeug_achse", "FID_berechnung_fahrzeug", Int, "Nummer_achse", Dbl, "a", "b", "Achspos_min", "Achspos_max") { }

            public BerechnungFahrzeugAchseRow NewBerechnungFahrzeugAchseRow() => NewTypedRow();
            public void AddBerechnungFahrzeugAchseRow(BerechnungFahrzeugAchseRow row) => Rows.Add(row);
            public BerechnungFahrzeugAchseRow FindByID_berechnung_fahrzeug_achse(long ID_berechnung_fahrzeug_achse) => Find(ID_berechnung_fahrzeug_achse);
        }

        public class BerechnungFahrzeugAchseRow : AsDimRow
        {
            internal BerechnungFahrzeugAchseRow(DataRowBuilder builder) : base(builder) { }
            public long ID_berechnung_fahrzeug_achse { get => Get<long>(); set => Set(value); }
            public long FID_berechnung_fahrzeug { get => Get<long>(); set => Set(value); }
            public int Nummer_achse { get => Get<int>(); set => Set(value); }
            public double a { get => Get<double>(); set => Set(value); }
            public double b { get => Get<double>(); set => Set(value); }
            public double Achspos_min { get => Get<double>(); set => Set(value); }
            public double Achspos_max { get => Get<double>(); set => Set(value); }
        }

        public class BitumenDataTable : AsDimTable<BitumenRow>
        {
            /// <summary>
            /// Keyed by long with keyStep 0. The row class offers every column except the key.
            /// </summary>
            public BitumenDataTable() : base("Bitumen", b => new BitumenRow(b), 0,
                Long, "ID_bitumen", Str, "Bezeichnung", Int, "Bitumenart", Dbl, "r", "s") { }
        }

        public class BitumenRow : AsDimRow
        {
            internal BitumenRow(DataRowBuilder builder) : base(builder) { }
            public string Bezeichnung { get => Get<string>(); set => Set(value); }
            public int Bitumenart { get => Get<int>(); set => Set(value); }
            public double r { get => Get<double>(); set => Set(value); }
            public double s { get => Get<double>(); set => Set(value); }
        }

        /// <summary>Anzahl_achsen counts the vehicle's axle rows.</summary>
        public class FahrzeugDataTable : AsDimTable<FahrzeugRow>
        {
            /// <summary>
            /// With keyStep -1, new vehicles get -1, -2, -3, and so on, counting downwards, while
            /// the child tables FahrzeugAchse and FahrzeugGesamtgewicht number upwards.
            /// </summary>
            public FahrzeugDataTable() : base("Fahrzeug", b => new FahrzeugRow(b), -1,
                Long, "ID_fahrzeug", Str, "Bezeichnung", Bytes, "Icon", Str, "Anmerkung",
                Dbl, "g1", "g2", "mu1", "mu2", "sigma1", "sigma2", "Gewichtsbereich_start", "Gewichtsbereich_ende", "Haeufigkeit_gruppe",
                Int, "Anzahl_achsen") { }

            /// <summary>A table outside the data set, as GetData returns it: Anzahl_achsen stays empty.</summary>
            internal FahrzeugDataTable(bool initExpressions) : this() { }

            /// <summary>
            /// Gives the key column itself, for code that needs the DataColumn rather than a value.
            /// </summary>
            public DataColumn ID_fahrzeugColumn => Columns["ID_fahrzeug"];
            public FahrzeugRow FindByID_fahrzeug(long ID_fahrzeug) => Find(ID_fahrzeug);
        }

        public class FahrzeugRow : AsDimRow
        {
            internal FahrzeugRow(DataRowBuilder builder) : base(builder) { }
            public long ID_fahrzeug { get => Get<long>(); set => Set(value); }
            public string Bezeichnung { get => Get<string>(); set => Set(value); }
            /// <summary>
            /// A byte array column; BerechnungFahrzeug.Icon shows these bytes through its
            /// expression.
            /// </summary>
            public byte[] Icon { get => Get<byte[]>(); set => Set(value); }
            public double g1 { get => Get<double>(); set => Set(value); }
            public double g2 { get => Get<double>(); set => Set(value); }
            public double mu1 { get => Get<double>(); set => Set(value); }
            public double mu2 { get => Get<double>(); set => Set(value); }
            public double sigma1 { get => Get<double>(); set => Set(value); }
            public double sigma2 { get => Get<double>(); set => Set(value); }
            public double Gewichtsbereich_start { get => Get<double>(); set => Set(value); }
            public double Gewichtsbereich_ende { get => Get<double>(); set => Set(value); }
            public double Haeufigkeit_gruppe { get => Get<double>(); set => Set(value); }
            /// <summary>
            /// Getter only, because the column is computed from the axle rows.
            /// </summary>
            public int Anzahl_achsen => Get<int>();

            /// <summary>
            /// Both child lists use constrained relations, so they hold every axle and weight row
            /// that a delete of this vehicle would cascade to.
            /// </summary>
            public FahrzeugAchseRow[] GetFahrzeugAchseRows() => Children<FahrzeugAchseRow>("FK_FahrzeugAchse_Fahrzeug");
            public FahrzeugGesamtgewichtRow[] GetFahrzeugGesamtgewichtRows() => Children<FahrzeugGesamtgewichtRow>("FK_FahrzeugGesamtgewicht_Fahrzeug");
        }

        public class FahrzeugAchseDataTable : AsDimTable<FahrzeugAchseRow>
        {
            /// <summary>
            /// keyStep 1, so axle rows count upwards even though their vehicles count downwards
            /// from -1.
            /// </summary>
            public FahrzeugAchseDataTable() : base("FahrzeugAchse", b => new FahrzeugAchseRow(b), 1,
                Long, "ID_fahrzeug_achse", "FID_fahrzeug", Int, "Nummer", Dbl, "a", "b", "Achspos_min", "Achspos_max") { }

            public FahrzeugAchseRow NewFahrzeugAchseRow() => NewTypedRow();
            public void AddFahrzeugAchseRow(FahrzeugAchseRow row) => Rows.Add(row);
        }

        public class FahrzeugAchseRow : AsDimRow
        {
            internal FahrzeugAchseRow(DataRowBuilder builder) : base(builder) { }
            public long FID_fahrzeug { get => Get<long>(); set => Set(value); }
            /// <summary>
            /// The Anzahl_achsen expression counts the Nummer values of a vehicle's axle rows.
            /// </summary>
            public int Nummer { get => Get<int>(); set => Set(value); }
            public double a { get => Get<double>(); set => Set(value); }
            public double b { get => Get<double>(); set => Set(value); }
            public double Achspos_min { get => Get<double>(); set => Set(value); }
            public double Achspos_max { get => Get<double>(); set => Set(value); }
        }

        public class FahrzeugGesamtgewichtDataTable : AsDimTable<FahrzeugGesamtgewichtRow>
        {
            /// <summary>
            /// keyStep 1 numbers new weight rows. ID_gesamtgewicht has no typed property in the row
            /// class.
            /// </summary>
            public FahrzeugGesamtgewichtDataTable() : base("FahrzeugGesamtgewicht", b => new FahrzeugGesamtgewichtRow(b), 1,
                Long, "ID_gesamtgewicht", "FID_fahrzeug", Int, "Gesamtgewicht", Dbl, "q", "Last1", "Last2", "Last3", "Last4", "Last5") { }

            public FahrzeugGesamtgewichtRow NewFahrzeugGesamtgewichtRow() => NewTypedRow();
            public void AddFahrzeugGesamtgewichtRow(FahrzeugGesamtgewichtRow row) => Rows.Add(row);
        }

        public class FahrzeugGesamtgewichtRow : AsDimRow
        {
            internal FahrzeugGesamtgewichtRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Declared Int, while the load columns next to it are double.
            /// </summary>
            public int Gesamtgewicht { get => Get<int>(); set => Set(value); }
            public double q { get => Get<double>(); set => Set(value); }
            public double Last1 { get => Get<double>(); set => Set(value); }
            public double Last2 { get => Get<double>(); set => Set(value); }
            public double Last3 { get => Get<double>(); set => Set(value); }
            public double Last4 { get => Get<double>(); set => Set(value); }
            public double Last5 { get => Get<double>(); set => Set(value); }

            /// <summary>
            /// Only Last3 to Last5 can be cleared; Last1 and Last2 have no Set…Null method.
            /// </summary>
            public void SetLast3Null() => Set(DBNull.Value, "Last3");
            public void SetLast4Null() => Set(DBNull.Value, "Last4");
            public void SetLast5Null() => Set(DBNull.Value, "Last5");

            /// <summary>
            /// The setter links the row to a vehicle by key. Under the constraint, that vehicle
            /// must be in the Fahrzeug table.
            /// </summary>
            public FahrzeugRow FahrzeugRow { get => Parent<FahrzeugRow>("FK_FahrzeugGesamtgewicht_Fahrzeug"); set => SetParent(value, "FK_FahrzeugGesamtgewicht_Fahrzeug"); }
        }

        public class KonstantenDataTable : AsDimTable<KonstantenRow>
        {
            /// <summary>
            /// Keyed by long with no auto-numbering. The row class has a typed property for every
            /// column except ID_konstanten.
            /// </summary>
            public KonstantenDataTable() : base("Konstanten", b => new KonstantenRow(b), 0,
                Long, "ID_konstanten", Dbl, "TempPeriode_p1", "TempPeriode_p2", "TempPeriode_p3", "TempPeriode_p4", "TempPeriode_p5",
                "TempPeriode_p6", "TempPeriode_p7", "TempPeriode_p8", "TempPeriode_p9", "TempPeriode_p10", "TempPeriode_p11", "TempPeriode_p12",
                "EB_strassenbaubitumen", "EB_pmB", "Estz_1", "Estz_2", "SB1_Strassenbaubitumen", "SB2_strassenbaubitumen", "SB1_pmB", "SB2_pmB") { }
        }

        public class KonstantenRow : AsDimRow
        {
            internal KonstantenRow(DataRowBuilder builder) : base(builder) { }
            public double TempPeriode_p1 { get => Get<double>(); set => Set(value); }
            public double TempPeriode_p2 { get => Get<double>(); set => Set(value); }
            public double TempPeriode_p3 { get => Get<double>(); set => Set(value); }
            public double TempPeriode_p4 { get => Get<double>(); set => Set(value); }
            public double TempPeriode_p5 { get => Get<double>(); set => Set(value); }
            public double TempPeriode_p6 { get => Get<double>(); set => Set(value); }
            public double TempPeriode_p7 { get => Get<double>(); set => Set(value); }
            public double TempPeriode_p8 { get => Get<double>(); set => Set(value); }
            public double TempPeriode_p9 { get => Get<double>(); set => Set(value); }
            public double TempPeriode_p10 { get => Get<double>(); set => Set(value); }
            public double TempPeriode_p11 { get => Get<double>(); set => Set(value); }
            public double TempPeriode_p12 { get => Get<double>(); set => Set(value); }
            public double EB_strassenbaubitumen { get => Get<double>(); set => Set(value); }
            public double EB_pmB { get => Get<double>(); set => Set(value); }
            public double Estz_1 { get => Get<double>(); set => Set(value); }
            public double Estz_2 { get => Get<double>(); set => Set(value); }
            public double SB1_Strassenbaubitumen { get => Get<double>(); set => Set(value); }
            public double SB2_strassenbaubitumen { get => Get<double>(); set => Set(value); }
            public double SB1_pmB { get => Get<double>(); set => Set(value); }
            public double SB2_pmB { get => Get<double>(); set => Set(value); }
        }

        public class ProjektdatenDataTable : AsDimTable<ProjektdatenRow>
        {
            /// <summary>
            /// In this data set, the table has only its key column.
            /// </summary>
            public ProjektdatenDataTable() : base("Projektdaten", b => new ProjektdatenRow(b), 0, Long, "ID_projektdaten") { }
        }

        public class ProjektdatenRow : AsDimRow
        {
            internal ProjektdatenRow(DataRowBuilder builder) : base(builder) { }
        }

        public class RVSVersionDataTable : AsDimTable<RVSVersionRow>
        {
            /// <summary>
            /// Keyed by long with keyStep 0. The row class exposes both the key and Bezeichnung.
            /// </summary>
            public RVSVersionDataTable() : base("RVSVersion", b => new RVSVersionRow(b), 0, Long, "ID_RVS_Version", Str, "Bezeichnung") { }
        }

        public class RVSVersionRow : AsDimRow
        {
            internal RVSVersionRow(DataRowBuilder builder) : base(builder) { }
            public long ID_RVS_Version { get => Get<long>(); set => Set(value); }
            public string Bezeichnung { get => Get<string>(); set => Set(value); }
        }

        /// <summary>SQLite's own table of the last keys its AUTOINCREMENT tables handed out.</summary>
        public class sqlite_sequenceDataTable : AsDimTable<sqlite_sequenceRow>
        {
            /// <summary>
            /// The key is the string column name, the only non-numeric key in this data set.
            /// keyStep 0 leaves new rows unnumbered.
            /// </summary>
            public sqlite_sequenceDataTable() : base("sqlite_sequence", b => new sqlite_sequenceRow(b), 0, Str, "name", Long, "seq") { }
        }

        public class sqlite_sequenceRow : AsDimRow
        {
            internal sqlite_sequenceRow(DataRowBuilder builder) : base(builder) { }
        }

        public class TempprofilDataTable : AsDimTable<TempprofilRow>
        {
            /// <summary>
            /// keyStep 1 numbers new profile rows. Each row holds h1 and twelve
            /// Bemessungstemperatur columns, and FID_tempzone links it to its zone.
            /// </summary>
            public TempprofilDataTable() : base("Tempprofil", b => new TempprofilRow(b), 1,
                Long, "ID_tempprofil", "FID_tempzone", Dbl, "h1", "Bemessungstemperatur1", "Bemessungstemperatur2", "Bemessungstemperatur3",
                "Bemessungstemperatur4", "Bemessungstemperatur5", "Bemessungstemperatur6", "Bemessungstemperatur7", "Bemessungstemperatur8",
                "Bemessungstemperatur9", "Bemessungstemperatur10", "Bemessungstemperatur11", "Bemessungstemperatur12") { }
        }

        public class TempprofilRow : AsDimRow
        {
            internal TempprofilRow(DataRowBuilder builder) : base(builder) { }
            public double h1 { get => Get<double>(); set => Set(value); }
            public double Bemessungstemperatur1 { get => Get<double>(); set => Set(value); }
            public double Bemessungstemperatur2 { get => Get<double>(); set => Set(value); }
            public double Bemessungstemperatur3 { get => Get<double>(); set => Set(value); }
            public double Bemessungstemperatur4 { get => Get<double>(); set => Set(value); }
            public double Bemessungstemperatur5 { get => Get<double>(); set => Set(value); }
            public double Bemessungstemperatur6 { get => Get<double>(); set => Set(value); }
            public double Bemessungstemperatur7 { get => Get<double>(); set => Set(value); }
            public double Bemessungstemperatur8 { get => Get<double>(); set => Set(value); }
            public double Bemessungstemperatur9 { get => Get<double>(); set => Set(value); }
            public double Bemessungstemperatur10 { get => Get<double>(); set => Set(value); }
            public double Bemessungstemperatur11 { get => Get<double>(); set => Set(value); }
            public double Bemessungstemperatur12 { get => Get<double>(); set => Set(value); }
        }

        public class TempzoneDataTable : AsDimTable<TempzoneRow>
        {
            public TempzoneDataTable() : base("Tempzone", b => new TempzoneRow(b), 0,
                Long, "ID_tempzone", Str, "Bezeichnung", Int, "Farbe", Dbl, "Max_hoehe", Str, "Anmerkung") { }

            /// <summary>
            /// Returns null when no zone has that key.
            /// </summary>
            public TempzoneRow FindByID_tempzone(long ID_tempzone) => Find(ID_tempzone);
        }

        public class TempzoneRow : AsDimRow
        {
            internal TempzoneRow(DataRowBuilder builder) : base(builder) { }
            public long ID_tempzone { get => Get<long>(); set => Set(value); }
            public string Bezeichnung { get => Get<string>(); set => Set(value); }
            public int Farbe { get => Get<int>(); set => Set(value); }
            public double Max_hoehe { get => Get<double>(); set => Set(value); }

            /// <summary>
            /// Profiles and polygons are reached from the zone. Places are reached the other way,
            /// through TempzoneOrtRow.TempzoneRow.
            /// </summary>
            public TempprofilRow[] GetTempprofilRows() => Children<TempprofilRow>("FK_Tempprofil_0_0");
            public TempzonePolygonRow[] GetTempzonePolygonRows() => Children<TempzonePolygonRow>("FK_TempzonePolygon_Tempzone");
        }

        public class TempzoneOrtDataTable : AsDimTable<TempzoneOrtRow>
        {
            /// <summary>
            /// Keyed by long with keyStep 0. The ID_tempzone_ort key has no typed property.
            /// </summary>
            public TempzoneOrtDataTable() : base("TempzoneOrt", b => new TempzoneOrtRow(b), 0,
                Long, "ID_tempzone_ort", "FID_tempzone", Str, "Bundesland", "Ort", Dbl, "Latitude", "Longitude") { }
        }

        public class TempzoneOrtRow : AsDimRow
        {
            internal TempzoneOrtRow(DataRowBuilder builder) : base(builder) { }
            public long FID_tempzone { get => Get<long>(); set => Set(value); }
            public string Bundesland { get => Get<string>(); set => Set(value); }
            public string Ort { get => Get<string>(); set => Set(value); }
            public double Latitude { get => Get<double>(); set => Set(value); }
            public double Longitude { get => Get<double>(); set => Set(value); }
            /// <summary>
            /// The coordinates may be DBNull, so check these before reading Latitude or Longitude.
            /// </summary>
            public bool IsLatitudeNull() => IsNull("Latitude");
            public bool IsLongitudeNull() => IsNull("Longitude");

            /// <summary>
            /// Uses a constrained relation, so a place added to the table always has a loaded zone
            /// unless FID_tempzone is null.
            /// </summary>
            public TempzoneRow TempzoneRow => Parent<TempzoneRow>("FK_TempzoneOrt_Tempzone");
        }

        public class TempzonePolygonDataTable : AsDimTable<TempzonePolygonRow>
        {
            /// <summary>
            /// Holds only the key and the zone link; the shape lies in the polygon's point rows.
            /// </summary>
            public TempzonePolygonDataTable() : base("TempzonePolygon", b => new TempzonePolygonRow(b), 0,
                Long, "ID_tempzone_polygon", "FID_tempzone") { }
        }

        public class TempzonePolygonRow : AsDimRow
        {
            internal TempzonePolygonRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Returns the polygon's points in the order the child lookup gives them; this class
            /// adds no ordering of its own.
            /// </summary>
            public TempzonePolygonPointRow[] GetTempzonePolygonPointRows() => Children<TempzonePolygonPointRow>("FK_TempzonePolygonPoint_TempzonePolygon");
        }

        public class TempzonePolygonPointDataTable : AsDimTable<TempzonePolygonPointRow>
        {
            /// <summary>
            /// keyStep 0: each point's key comes from the data. FID_tempzone_polygon must match a
            /// loaded polygon, because the relation carries a constraint.
            /// </summary>
            public TempzonePolygonPointDataTable() : base("TempzonePolygonPoint", b => new TempzonePolygonPointRow(b), 0,
                Long, "ID_tempzone_polygon_point", "FID_tempzone_polygon", Dbl, "Latitude", "Longitude") { }
        }

        public class TempzonePolygonPointRow : AsDimRow
        {
            internal TempzonePolygonPointRow(DataRowBuilder builder) : base(builder) { }
            public double Latitude { get => Get<double>(); set => Set(value); }
            public double Longitude { get => Get<double>(); set => Set(value); }
        }
    }
}
