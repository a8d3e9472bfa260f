using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

using GMap.NET;
using GMap.NET.WindowsForms;

namespace GMapEnhanced
{
    /// <summary>
    /// this is a marker which scales size with ZoomLevel class. Could e.g. be used for a marker with an error range circle which scales with the map.
    /// </summary>
    public class GMapMarkerCircleScaled : GMapMarkerBase
    {
        public Pen ConnectionPen { get; set; }

        /// <summary>
        /// Supplies zoom, projection and local coordinates. While it is null the scaled circle is
        /// never sized.
        /// </summary>
        Map map;

        public bool DrawCenter { get; set; }
        int intCenterDiameter;

        public int CenterDiameter
        {
            get => intCenterDiameter;
            set
            {
                intCenterDiameter = value;
                // Centres the marker area on its position: diameter 24 gives offset (-12,-12).
                base.Size = new Size(intCenterDiameter, intCenterDiameter);
                base.Offset = new Point(-Size.Width / 2, -Size.Height / 2);
            }
        }

        double diameterInKM = 10;

        public double ScaledCircleDiameterInKM
        {
            get => diameterInKM;
            set
            {
                diameterInKM = value;
                this.SetDiameterInKM();
            }
        }

        /// <summary>
        /// This function will take set the size of the diameter of the actual circle in KM.
        /// !! Requires that the map zoom level is properly initialised !!
        /// </summary>
        private void SetDiameterInKM()
        {
            if (map == null) return;

            // Resolution is cached per integer zoom level at the latitude seen first, and reused
            // at that zoom even if Position moves.
            if (!DictGroundResolution.ContainsKey((int)map.Zoom))
            {
                // Ground resolution is metres per pixel; dividing by 1000 gives km per pixel.
                double groundRes = map.MapProvider.Projection.GetGroundResolution((int)map.Zoom, Position.Lat) / 1000;
                DictGroundResolution.Add((int)map.Zoom, groundRes);
            }

            // 10 km at 0.05 km per pixel gives a 200 px circle with offset (-100,-100).
            intScaledDiameterInPixel = (int)(diameterInKM / DictGroundResolution[(int)map.Zoom]);
            ScaledCircleOffset = new Point(-intScaledDiameterInPixel / 2, -intScaledDiameterInPixel / 2);
        }

        int intScaledDiameterInPixel;
        PointLatLng positionScaledCircle;

        public PointLatLng PositionScaledCircle
        {
            get => positionScaledCircle;
            set
            {
                if (positionScaledCircle != value)
                {
                    positionScaledCircle = value;

                    if (IsVisible && Overlay != null && Overlay.Control != null)
                    {
                        Overlay.Control.UpdateMarkerLocalPosition(this);
                    }
                }
            }
        }

        public bool DrawConnection { get; private set; }

        [NonSerialized]
        public System.Drawing.Pen ScaledCircleOuterPen = new System.Drawing.Pen(Color.Black, 1);

        [NonSerialized]
        public System.Drawing.SolidBrush ScaledCircleFillBrush = new System.Drawing.SolidBrush(Color.FromArgb(50, Color.White));

        Point ScaledCircleOffset;
        Point ScaledCircleLocalPosition;

        public Pen CenterOuterPen = new System.Drawing.Pen(Color.DarkGray, 2);

        [NonSerialized]
        public System.Drawing.SolidBrush CenterFillBrush = new System.Drawing.SolidBrush(Color.Red);

        /// <summary>
        /// Holds one entry per zoom level.
        /// </summary>
        Dictionary<int, double> DictGroundResolution = new Dictionary<int, double>(25);

        /// <summary>
        ///   Implements a marker which scales size with ZoomLevel class. Could e.g. be used for a marker with an error range circle which scales with the map.
        /// </summary>
        /// <param name = "positionCenterCircle"> location of the centre </param>
        /// <param name = "_positionScaledCircle"> location of the scaled circle </param>
        /// <param name = "diameterInKM">diameter of the scaled circle in KM </param>
        /// <param name = "_map">map the marker is shown on </param>
        public GMapMarkerCircleScaled(PointLatLng positionCenterCircle, PointLatLng _positionScaledCircle, double diameterInKM, Map _map) : base(positionCenterCircle)
        {
            PositionScaledCircle = _positionScaledCircle;
            map = _map;
            // Must follow the map assignment, because SetDiameterInKM returns early while map is
            // null.
            ScaledCircleDiameterInKM = diameterInKM;
            // Recomputes the pixel diameter whenever the zoom changes.
            map.OnMapZoomChanged += map_OnMapZoomChanged;

            DrawCenter = true;
            DrawConnection = true;
            // Set last; this also sets Size and Offset to a 24 px square centred on the position.
            CenterDiameter = 24;
        }

        private void map_OnMapZoomChanged()
        {
            SetDiameterInKM();
        }

        public override void OnRender(System.Drawing.Graphics g)
        {
            #region Scaled Circle

            g.FillEllipse(this.ScaledCircleFillBrush, new Rectangle(ScaledCircleLocalPosition.X, ScaledCircleLocalPosition.Y, intScaledDiameterInPixel, intScaledDiameterInPixel));
            g.DrawEllipse(this.ScaledCircleOuterPen, new Rectangle(ScaledCircleLocalPosition.X, ScaledCircleLocalPosition.Y, intScaledDiameterInPixel, intScaledDiameterInPixel));
            #endregion Scaled Circle

            #region Center

            if (DrawCenter)
            {
                Rectangle r = new Rectangle(LocalPosition.X, LocalPosition.Y, intCenterDiameter, intCenterDiameter);
                g.DrawEllipse(CenterOuterPen, r);

                // LocalPosition minus Offset recovers the centre point. Subtracting a quarter
                // diameter centres a half-diameter dot there: 12 px at centre minus 6 for diameter
                // 24.
                r = new Rectangle(LocalPosition.X - Offset.X - (intCenterDiameter / 4), LocalPosition.Y - Offset.Y - (intCenterDiameter / 4), intCenterDiameter / 2, intCenterDiameter / 2);
                g.FillEllipse(CenterFillBrush, r);
                g.DrawEllipse(Pens.DarkGray, r);
            }

            #endregion Center

            #region Connection

            if (DrawConnection)
            {
                // The line joins the scaled circle's centre to the marker's centre.
                Point pStart = new Point(ScaledCircleLocalPosition.X + intScaledDiameterInPixel / 2, ScaledCircleLocalPosition.Y + intScaledDiameterInPixel / 2);
                Point pEnd = new Point(LocalPosition.X + intCenterDiameter / 2, LocalPosition.Y + intCenterDiameter / 2);
                // ConnectionPen is not set by the constructor and must be assigned before
                // rendering.
                g.DrawLine(ConnectionPen, pStart, pEnd);
            }

            #endregion Connection
        }

        public override void LocalPositionUpdated()
        {
            GPoint p = GPoint.Empty;

            // The scaled circle is converted with the same projection the marker uses.
            if (base.TypeOfProjection == ProjectionType.WGS84)
            {
                p = map.FromLatLngToLocal(PositionScaledCircle);
            }
            else
            {
                p = map.FromWebMercatorToLocal(PositionScaledCircle);
            }

            // Removing the render offset matches the marker's drawing coordinates.
            // ScaledCircleOffset then turns the centre into the circle's top-left corner.
            p.OffsetNegative(map.GetRenderOffset());
            ScaledCircleLocalPosition = new Point((int)(p.X + ScaledCircleOffset.X), (int)(p.Y + ScaledCircleOffset.Y));
        }

        private bool disposed;
        /// <summary>
        /// releases the pen and the brush of the scaled circle
        /// </summary>
        public override void Dispose()
        {
            // Only the scaled circle's pen and brush are released here; the centre pens and
            // brushes are left to the caller. The zoom handler is taken off the map.
            if (!this.disposed)
            {
                this.disposed = true;
                map.OnMapZoomChanged -= map_OnMapZoomChanged;
                if (ScaledCircleOuterPen != null)
                {
                    ScaledCircleOuterPen.Dispose();
                    ScaledCircleOuterPen = null;
                }
                if (ScaledCircleFillBrush != null)
                {
                    ScaledCircleFillBrush.Dispose();
                    ScaledCircleFillBrush = null;
                }
                base.Dispose();
            }
        }
    }
}
