// Stands in for the Google geocoding web service (maps/api/geocode/json): a local HTTP server answering from gazetteer.txt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace Geocoder
{
    static class Program
    {
        // Usage: Geocoder.exe [port] [gazetteer file]; default port 5088, gazetteer.txt beside the program.
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5088;
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gazetteer.txt");

            // Lines "Name;Latitude;Longitude"; '#' starts a comment.
            var places = new Dictionary<string, (string Name, double Lat, double Lng)>(StringComparer.OrdinalIgnoreCase);
            foreach (var line in File.ReadAllLines(file, Encoding.UTF8).Where(l => l.Trim() != "" && !l.StartsWith("#")))
            {
                var parts = line.Split(';');
                places[parts[0].Trim()] = (parts[0].Trim(), double.Parse(parts[1], CultureInfo.InvariantCulture), double.Parse(parts[2], CultureInfo.InvariantCulture));
            }

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/maps/api/geocode/");
            listener.Start();
            Console.WriteLine("Geocoder: {0} places, listening on http://127.0.0.1:{1}/maps/api/geocode/json", places.Count, port);

            while (true)
            {
                var context = listener.GetContext();
                string address = Query(context.Request.Url.Query, "address");
                string name = (address ?? "").Split(',')[0].Trim();
                // Only the text before the first comma is looked up, as an exact name ignoring
                // case; Google's service parses the whole address and also checks an API key,
                // which is never asked for here.
                string status = name == "" ? "INVALID_REQUEST" : places.ContainsKey(name) ? "OK" : "ZERO_RESULTS";
                var results = new List<object>();
                if (status == "OK")
                {
                    var p = places[name];
                    // Each result carries only formatted_address and geometry.location, fewer
                    // fields than Google's results, which also hold address_components, place_id
                    // and types.
                    results.Add(new { formatted_address = p.Name, geometry = new { location = new { lat = p.Lat, lng = p.Lng } } });
                }
                object answer = status == "INVALID_REQUEST"
                    ? (object)new { results, status, error_message = "Missing the 'address' parameter." }
                    : new { results, status };
                Console.WriteLine("{0} -> {1}", address, status);

                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                context.Response.ContentType = "application/json; charset=UTF-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        // Value of one query parameter, percent-decoded as UTF-8 ('+' means a blank).
        static string Query(string query, string name)
        {
            foreach (var pair in query.TrimStart('?').Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0 && pair.Substring(0, eq) == name) return Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
            return null;
        }
    }
}
