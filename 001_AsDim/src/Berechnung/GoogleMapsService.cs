using GMap.NET;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace AsDim.Berechnung
{
    /// <summary>
    /// Geocoding of a place name over the Google geocoding JSON interface
    /// (GET ...?address=...&amp;key=...); the base URL is the setting GeocodingBaseUrl.
    /// </summary>
    public class GoogleMapsService
    {
        private static readonly HttpClient httpClient = new HttpClient();
        private readonly string apiKey;

        public GoogleMapsService(string apiKey)
        {
            this.apiKey = apiKey;
        }

        /// <summary>
        /// Coordinates of the first hit, PointLatLng.Empty when nothing is found; throws when the
        /// service answers with an error or cannot be reached.
        /// </summary>
        public async Task<PointLatLng> GetCoordinatesAsync(string address)
        {
            string url = Properties.Settings.Default.GeocodingBaseUrl + "?address=" + Uri.EscapeDataString(address) + "&key=" + Uri.EscapeDataString(apiKey);
            JObject response = JObject.Parse(await httpClient.GetStringAsync(url));
            string status = (string)response["status"];

            if (status == "ZERO_RESULTS")
            {
                return PointLatLng.Empty;
            }
            if (status != "OK")
            {
                throw new InvalidOperationException("Geocoding: " + status + " " + (string)response["error_message"]);
            }

            JToken location = response["results"][0]["geometry"]["location"];
            return new PointLatLng((double)location["lat"], (double)location["lng"]);
        }
    }
}
