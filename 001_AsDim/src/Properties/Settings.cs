using System.Configuration;
using System.Drawing;

namespace AsDim.Properties
{
    /// <summary>
    /// The program's settings. The connection string may be changed at run time (e.g. to a copy of the
    /// database); as an application setting it is never saved. A relative data source lies in the
    /// program folder (AsDimDataSet.PrepareDatabase).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [ApplicationScopedSetting, DefaultSettingValue("Data Source=AsDim.db")]
        public string AsDimConnectionString { get => (string)this[nameof(AsDimConnectionString)]; set => this[nameof(AsDimConnectionString)] = value; }

        /// <summary>Highest gross weight [kN] of the weight distributions; above every vehicle's range.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("600")]
        public int MaxGesamtgewicht => (int)this[nameof(MaxGesamtgewicht)];

        [ApplicationScopedSetting, DefaultSettingValue("http://127.0.0.1:5088/maps/api/geocode/json")]
        public string GeocodingBaseUrl { get => (string)this[nameof(GeocodingBaseUrl)]; set => this[nameof(GeocodingBaseUrl)] = value; }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool BerechnungsformMaximized { get => (bool)this[nameof(BerechnungsformMaximized)]; set => this[nameof(BerechnungsformMaximized)] = value; }

        [UserScopedSetting, DefaultSettingValue("1200, 800")]
        public Size BerechnungsformSize { get => (Size)this[nameof(BerechnungsformSize)]; set => this[nameof(BerechnungsformSize)] = value; }

        [UserScopedSetting, DefaultSettingValue("20, 20")]
        public Point BerechnungsformPosition { get => (Point)this[nameof(BerechnungsformPosition)]; set => this[nameof(BerechnungsformPosition)] = value; }
    }
}
