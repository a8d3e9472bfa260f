using System.Collections.Generic;
using System.Drawing;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace GMapEnhanced
{
    /// <summary>
    /// Circle marker drawn in place of markers that overlap on screen; the covered markers are kept
    /// in OverlappingMarkers.
    /// </summary>
    public class GMapMarkerCluster : GMapMarkerCircle
    {
        #region properties

        private List<GMapMarker> lstOverlappingMarkers = new List<GMapMarker>();

        #endregion properties

        #region constructor

        /// <summary>
        ///   Constructor
        /// </summary>
        /// <param name = "p" > location of the marker </param>
        /// <param name = "diam" > the diameter of the marker</param>
        /// <param name = "text" > the text to be displayed in the marker</param>
        public GMapMarkerCluster(PointLatLng p, int diam, string text) : base(p, diam, text)
        {
        }

        public GMapMarkerCluster(PointLatLng p, int diam, string text, Font font) : base(p, diam, text, font)
        {
        }

        #endregion constructor

        #region functions

        /// <summary>
        /// Returns the live list, so callers add and remove members through it.
        /// </summary>
        public List<GMapMarker> OverlappingMarkers => lstOverlappingMarkers;

        #endregion functions
    }
}
