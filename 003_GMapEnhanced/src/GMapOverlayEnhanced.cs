/*
 * Draws one map overlay in a fixed layer order and can fold visible markers whose screen areas
 * overlap into numbered cluster markers. OnRender draws routes and offset bars in either order,
 * then polygons, then markers and, when tooltips are not drawn on top, the tooltips;
 * OnRenderTooltips draws the tooltip layer on its own. ForceUpdate refreshes local positions; in
 * overlapping mode it builds an overlap graph, groups connected markers and places a pooled
 * cluster marker at each group's centre. Clustered markers and unused clusters are hidden through
 * IsOverlapping, which both render passes skip. IsCalcualtingOverlap stays set while clusters are
 * added to Markers so the collection-changed handler is bypassed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GMap.NET;
using GMap.NET.WindowsForms;
using System.Drawing;
using GMap.NET.WindowsForms.ToolTips;
using System.Diagnostics;
using System.Windows.Forms;

namespace GMapEnhanced
{
    /// <summary>
    /// Extends GMapOverlay with a second map reference, offset-bar layering and a reusable pool of
    /// cluster markers.
    /// </summary>
    public class GMapOverlayEnhanced : GMapOverlay
    {
        /// <summary>
        /// Read unguarded by the OverlappingMarkers setter and by SetClusterMarkerAppearance, so it
        /// must be set before they run; both render methods draw nothing while it is null.
        /// </summary>
        public Map MapControl;

        /// <summary>
        /// Backing field for OverlappingMarkers; when true, ForceUpdate recomputes clusters on
        /// every call.
        /// </summary>
        private bool bOverlappingMarkers;

        /// <summary>
        /// When true, offset bars are drawn first and route lines are painted over them; when
        /// false, the order is reversed.
        /// </summary>
        public bool DrawRouteInFrontOffsetBars { get; set; }

		#region constructor

		/// <summary>
		/// Offset bars start behind route lines, and the overlap flag starts cleared so marker
		/// collection changes reach the base handler.
		/// </summary>
		public GMapOverlayEnhanced(Map _mapControl, string id)
            : base(id)
        {
			this.MapControl = _mapControl;
			this.DrawRouteInFrontOffsetBars = true;
			this.IsCalcualtingOverlap = false;
		}

		#endregion constructor



		#region OnRender

		/// <summary>
		/// Layer order is routes and offset bars, then polygons, then markers, then tooltips, so
		/// later layers cover earlier ones; nothing is drawn unless both Control and MapControl are
		/// set.
		/// </summary>
		public override void OnRender(Graphics g)
        {
			if (this.Control != null && this.MapControl != null)
			{
				// müssen Offsetbar unten?
				if (this.DrawRouteInFrontOffsetBars)
				{
					// Offset bars need both the Map's route switch and its offset-bar switch,
					// while the route lines below depend only on the base control's RoutesEnabled.
					if (this.MapControl.RoutesEnabled && this.MapControl.ShowOffsetBars)
					{
						// Routen zeichnen ohne die Linie selber
						foreach (GMapRoute r in this.Routes)
						{
							if (r.IsVisible && (r is GMapRouteEnhanced))
							{
								((GMapRouteEnhanced)r).RenderOffsetBars(g);
							}
						}
					}

					if (this.Control.RoutesEnabled)
					{
						// Routen zeichnen mit Verbindungslinie
						foreach (GMapRoute r in this.Routes)
						{
							// Ordinary routes are always drawn; an enhanced route's line is drawn
							// only when its DrawMainRoute is set.
							if (r.IsVisible)
							{
								// An enhanced route with DrawMainRoute false skips both branches,
								// so only its offset bars are drawn.
								if ((r is GMapRouteEnhanced) && ((GMapRouteEnhanced)r).DrawMainRoute)
								{
									r.OnRender(g);
								}
								else if (!(r is GMapRouteEnhanced))
								{
									r.OnRender(g);
								}
							}
						}
					}
				}
				else
				{
					// Same two passes as above in reverse, so the offset bars end up in front of
					// the route lines.
					if (this.Control.RoutesEnabled)
					{
						// Routen zeichnen mit Verbindungslinie
						foreach (GMapRoute r in this.Routes)
						{
							if (r.IsVisible)
							{
								if ((r is GMapRouteEnhanced) && ((GMapRouteEnhanced)r).DrawMainRoute)
								{
									r.OnRender(g);
								}
								else if (!(r is GMapRouteEnhanced))
								{
									r.OnRender(g);
								}
							}
						}
					}

					if (this.MapControl.RoutesEnabled && this.MapControl.ShowOffsetBars)
					{
						// Routen zeichnen ohne die Linie selber
						foreach (GMapRoute r in this.Routes)
						{
							if (r.IsVisible && (r is GMapRouteEnhanced))
							{
								((GMapRouteEnhanced)r).RenderOffsetBars(g);
							}
						}
					}
				}

				// nun Polygone zeichnen
				if (this.Control.PolygonsEnabled)
				{
					foreach (GMapPolygon r in this.Polygons)
					{
						if (r.IsVisible)
						{
							r.OnRender(g);
						}
					}
				}

				if (this.Control.MarkersEnabled)
				{
					foreach (GMapMarker m in this.Markers)
					{
						// Markers folded into a cluster and unused pooled clusters both carry
						// IsOverlapping, so skipping them leaves only free markers and active
						// clusters on screen.
						if (m.IsVisible && !m.IsOverlapping)
						{
							m.OnRender(g);
						}
					}

					// When tooltips are not drawn on top, they are drawn here right after the
					// markers, so later overlays can cover them.
					if (!this.Control.RenderTooltipsOnTop)
					{
						foreach (GMapMarker m in this.Markers)
						{
							if (m.ToolTip != null && m.IsVisible && !m.IsOverlapping &&
								((m.ToolTipMode == MarkerTooltipMode.Always) ||
								 (m.ToolTipMode == MarkerTooltipMode.OnMouseOver && m.IsMouseOver)))
							{
								m.ToolTip.OnRender(g);
							}
						}
					}
				}

				if (!this.Control.RenderTooltipsOnTop)
				{
					// Offset-bar part tooltips are shown only for visible, hit-test-visible
					// enhanced routes and visible bars, and only when the part has non-empty
					// tooltip text.
					if (this.MapControl.ShowOffsetBars)
					{
						foreach (GMapRoute r in this.Routes)
						{
							if (r.IsVisible && (r is GMapRouteEnhanced))
							{
								GMapRouteEnhanced r2 = (GMapRouteEnhanced)r;

								if (r2.IsHitTestVisible)
								{
									foreach (GMapOffsetBar bar in r2.OffsetBars)
									{
										if (bar.IsVisible)
										{
											foreach (GMapOffsetBarPart p in bar.Parts)
											{
												if ((p.ToolTip != null) && p.IsVisible && !string.IsNullOrEmpty(p.ToolTipText) &&
													((p.ToolTipMode == MarkerTooltipMode.Always) ||
													 (p.ToolTipMode == MarkerTooltipMode.OnMouseOver && p.IsMouseOver)))
												{
													p.ToolTip.OnRender(g);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Draws the tooltip layer for markers, enhanced routes, enhanced polygons and offset-bar
		/// parts, using the same visibility and mode tests as OnRender; it does not check
		/// RenderTooltipsOnTop itself.
		/// </summary>
		public override void OnRenderTooltips(Graphics g)
		{
			if (this.Control != null && this.MapControl != null)
			{
				// jetzt zum Schluss noch die Tooltips der Markers zeichnen wenn gewünscht
				if (this.Control.MarkersEnabled)
				{
					foreach (GMapMarker m in this.Markers)
					{
						if (m.ToolTip != null && m.IsVisible && !m.IsOverlapping &&
							((m.ToolTipMode == MarkerTooltipMode.Always) ||
							 (m.ToolTipMode == MarkerTooltipMode.OnMouseOver && m.IsMouseOver)))
						{
							m.ToolTip.OnRender(g);
						}
					}
				}

				// jetzt zum Schluss noch die Tooltips der Routes zeichnen wenn gewünscht
				if (this.Control.RoutesEnabled)
				{
					foreach (GMapRoute r in this.Routes)
					{
						// Only enhanced routes carry a tooltip, so plain routes are passed over;
						// this pass checks the base control's RoutesEnabled, not the Map's.
						if (r is GMapRouteEnhanced)
						{
							GMapRouteEnhanced r2 = (GMapRouteEnhanced)r;

							if (r2.IsVisible && (r2.ToolTip != null) &&
								((r2.ToolTipMode == MarkerTooltipMode.Always) ||
								 (r2.ToolTipMode == MarkerTooltipMode.OnMouseOver && r2.IsMouseOver)))
							{
								r2.ToolTip.OnRender(g);
							}
						}
					}
				}

				// jetzt zum Schluss noch die Tooltips der Polygons zeichnen wenn gewünscht
				if (this.Control.PolygonsEnabled)
				{
					foreach (GMapPolygon r in this.Polygons)
					{
						if (r is GMapPolygonEnhanced)
						{
							GMapPolygonEnhanced r2 = (GMapPolygonEnhanced)r;

							if (r2.IsVisible && (r2.ToolTip != null) &&
								((r2.ToolTipMode == MarkerTooltipMode.Always) ||
								 (r2.ToolTipMode == MarkerTooltipMode.OnMouseOver && r2.IsMouseOver)))
							{
								r2.ToolTip.OnRender(g);
							}
						}
					}
				}


				// This pass checks ShowOffsetBars but not RoutesEnabled, unlike the bar drawing in
				// OnRender.
				if (this.MapControl.ShowOffsetBars)
				{
					foreach (GMapRoute r in this.Routes)
					{
						if (r.IsVisible && (r is GMapRouteEnhanced))
						{
							GMapRouteEnhanced r2 = (GMapRouteEnhanced)r;

							if (r2.IsHitTestVisible)
							{
								foreach (GMapOffsetBar bar in r2.OffsetBars)
								{
									if (bar.IsVisible)
									{
										foreach (GMapOffsetBarPart p in bar.Parts)
										{
											if ((p.ToolTip != null) && p.IsVisible && !string.IsNullOrEmpty(p.ToolTipText) &&
												((p.ToolTipMode == MarkerTooltipMode.Always) ||
												 (p.ToolTipMode == MarkerTooltipMode.OnMouseOver && p.IsMouseOver)))
											{
												p.ToolTip.OnRender(g);
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		#endregion OnRender

		#region Cluster markers

		/// <summary>
		/// list with clusters
		/// </summary>
		private List<GMapMarkerCluster> lstClusterMarkers = new List<GMapMarkerCluster>();
        /// <summary>
        /// Cluster appearance defaults; each setter below copies a change onto every pooled cluster
        /// through SetClusterMarkerAppearance.
        /// </summary>
        private Color colClusterMarkerFill = Color.Blue;
        private Color colClusterMarkerText = Color.White;
        private int intClusterMarkerDiameter = 20;
        private Font fontClusterMarker = new Font("Arial", 8f, FontStyle.Bold);
        private Font clusterMarkerTooltipFont = new Font("Microsoft Sans Serif", 8f);
        private bool bShowClusterMarkerTooltips = true;

        /// <summary>
        /// Raised once for each active cluster after its position and count are set, so a handler
        /// can fill in the tooltip text from the cluster's grouped markers.
        /// </summary>
        public delegate void ClusterMarkerTooltipNeeded(EventArgs e, GMapMarkerCluster marker);
        public event ClusterMarkerTooltipNeeded OnClusterMarkerTooltipNeeded;

        /// <summary>
        /// Switching off clears IsOverlapping on every marker and hides every pooled cluster, then
        /// ForceUpdate takes the plain position path; switching on lets ForceUpdate build clusters.
        /// Either switch refreshes MapControl, and setting the current value does nothing.
        /// </summary>
        public bool OverlappingMarkers
        {
            get { return this.bOverlappingMarkers; }
            set
            {
                if (this.bOverlappingMarkers != value)
                {
                    this.bOverlappingMarkers = value;
                    if (!this.bOverlappingMarkers)
                    {
                        // disable all clusters, because we have no overlapping in this mode
                        foreach (GMapMarker m in this.Markers)
                        {
                            m.IsOverlapping = false;
                        }
                        // Clusters are hidden rather than removed from Markers, so the pool can be
                        // reused if overlapping is switched back on.
                        foreach (GMapMarkerCluster cm in this.lstClusterMarkers)
                        {
                            cm.IsOverlapping = true;
                        }
                    }

                    this.ForceUpdate();
                    this.MapControl.Refresh();
                }
            }
        }

        public Color ClusterMarkerFillColor
        {
            get { return this.colClusterMarkerFill; }
            set 
            {
                if (this.colClusterMarkerFill != value)
                {
                    this.colClusterMarkerFill = value;
                    this.SetClusterMarkerAppearance();
                }
            }
        }
        public Color ClusterMarkerTextColor
        {
            get { return this.colClusterMarkerText; }
            set 
            {
                if (this.colClusterMarkerText != value)
                {
                    this.colClusterMarkerText = value;
                    this.SetClusterMarkerAppearance();
                }
            }
        }
        public int ClusterMarkerDiameter
        {
            get { return this.intClusterMarkerDiameter; }
            set 
            {
                if (this.intClusterMarkerDiameter != value)
                {
                    this.intClusterMarkerDiameter = value;
                    this.SetClusterMarkerAppearance();
                }
            }
        }
        public Font ClusterMarkerFont
        {
            get { return this.fontClusterMarker; }
            set 
            {
                if (this.fontClusterMarker != value)
                {
                    this.fontClusterMarker = value;
                    this.SetClusterMarkerAppearance();
                }
            }
        }
        /// <summary>
        /// Read only when a cluster's tooltip is built in GetClusterMarker, so a change affects
        /// only clusters created afterwards.
        /// </summary>
        public Font ClusterMarkerTooltipFont
        {
            get { return this.clusterMarkerTooltipFont; }
            set { this.clusterMarkerTooltipFont = value; }
        }
        /// <summary>
        /// Applies at once to every pooled cluster and sets the mode for clusters created later; it
        /// does not refresh the map.
        /// </summary>
        public bool ClusterMarkerTooltipsVisible
        {
            get { return this.bShowClusterMarkerTooltips; }
            set
            {
                this.bShowClusterMarkerTooltips = value;
                foreach (GMapMarkerCluster m in this.lstClusterMarkers)
                {
                    m.ToolTipMode = this.bShowClusterMarkerTooltips ? MarkerTooltipMode.OnMouseOver : MarkerTooltipMode.Never;
                }
            }
        }
        /// <summary>
        /// True only while ForceUpdate groups markers; Markers_CollectionChanged returns early
        /// while it is set.
        /// </summary>
        public bool IsCalcualtingOverlap { get; set; }

        /// <summary>
        /// Copies the current colours, font and diameter onto every pooled cluster and then
        /// refreshes the map; with an empty pool it does nothing. The casts need the cluster
        /// brushes to be SolidBrush instances.
        /// </summary>
        private void SetClusterMarkerAppearance()
        {
            if (this.lstClusterMarkers.Count > 0)
            {
                this.MapControl.HoldInvalidation = true;
                foreach (GMapMarkerCluster gmapMarkerCluster in this.lstClusterMarkers)
                {
                    ((SolidBrush)gmapMarkerCluster.FillBrush).Color = this.colClusterMarkerFill;
                    ((SolidBrush)gmapMarkerCluster.TextBrush).Color = this.colClusterMarkerText;
                    gmapMarkerCluster.TextFont = this.fontClusterMarker;
                    gmapMarkerCluster.CircleDiameter = this.intClusterMarkerDiameter;
                }
                this.MapControl.Refresh();
            }
        }

        /// <summary>
        /// Builds a cluster marker with the current appearance and tooltip mode; ForceUpdate passes
        /// an empty position and text and sets both once the cluster is given a group.
        /// </summary>
        private GMapMarkerCluster GetClusterMarker(PointLatLng pos, string number)
        {
            GMapMarkerCluster gmm = new GMapMarkerCluster(pos, this.intClusterMarkerDiameter, number, this.fontClusterMarker);
            ((SolidBrush)gmm.FillBrush).Color = this.colClusterMarkerFill;
            ((SolidBrush)gmm.TextBrush).Color = this.colClusterMarkerText;
            this.SetStandardTooltip(gmm, StringAlignment.Near);
            gmm.ToolTipMode = this.bShowClusterMarkerTooltips ? MarkerTooltipMode.OnMouseOver : MarkerTooltipMode.Never;
            return gmm;
        }

        /// <summary>
        /// Gives the marker a new tooltip with a nearly opaque white fill, a thin blue border and 5
        /// px padding, using ClusterMarkerTooltipFont as it is at that moment.
        /// </summary>
        private void SetStandardTooltip(GMapMarker marker, StringAlignment tooltipAlignment)
        {
            // standard Tooltip
            GMapToolTip tooltip = new GMapToolTip(marker);
            ((SolidBrush)tooltip.Fill).Color = Color.FromArgb(240, Color.White);
            tooltip.Stroke.Color = Color.Blue;
            tooltip.Stroke.Width = 1.0f;
            tooltip.Font = this.ClusterMarkerTooltipFont;
            tooltip.Format.Alignment = tooltipAlignment;
            tooltip.TextPadding = new Size(5, 5);
            marker.ToolTip = tooltip;
        }

		#endregion Cluster markers

		/// <summary>
		/// Recomputes local screen positions for markers, polygons and routes; with
		/// OverlappingMarkers set it also rebuilds the clusters from the new marker positions.
		/// Nothing happens while Control is null.
		/// </summary>
		public override void ForceUpdate()
		{
            if (this.Control != null)
            {
                // The overlap flag guards the whole rebuild, since adding new clusters to Markers
                // would otherwise reach the base collection handler.
                if (this.OverlappingMarkers)
                {
                    this.IsCalcualtingOverlap = true;

                    // Clearing every marker first, cluster markers included, lets the next loop
                    // hide all clusters again, so the filtered list below holds only visible,
                    // non-cluster markers.
                    foreach (GMapMarker m in this.Markers)
                    {
                        m.IsOverlapping = false;
                    }
                    // disable all clusters
                    foreach (GMapMarkerCluster cm in this.lstClusterMarkers)
                    {
                        // Resetting text and membership means a pooled cluster that gets no group
                        // this pass stays hidden and holds no stale markers.
                        cm.IsOverlapping = true;
                        cm.Text = "X";
                        cm.OverlappingMarkers.Clear();
                    }

                    // now only handle not clustered markers
                    List<GMapMarker> lstNotClusteredMarkers = this.Markers.Where(x => x.IsVisible && !x.IsOverlapping).ToList();
                    // get new LocalPosition to prevent old position reminaing when zooming
                    foreach (GMapMarker m in lstNotClusteredMarkers)
                    {
                        m.IsOverlapping = false;
                        // LocalArea, which the intersection test uses, depends on the local
                        // position, so every candidate is repositioned for the current zoom before
                        // the pairs are compared.
                        this.Control.UpdateMarkerLocalPosition(m);
                    }

                    Stopwatch sw = Stopwatch.StartNew();

                    // create graph of overlapping markers
                    Dictionary<GMapMarker, List<GMapMarker>> dctRelationship = new Dictionary<GMapMarker, List<GMapMarker>>();
                    // Compares each unordered pair once and records edges both ways; this is
                    // quadratic, so 100 markers give 4,950 rectangle tests. Markers that overlap
                    // nothing never become keys.
                    for (int i = 0; i < lstNotClusteredMarkers.Count - 1; i++)
                    {
                        GMapMarker m1 = lstNotClusteredMarkers[i];
                        for (int j = i + 1; j < lstNotClusteredMarkers.Count; j++)
                        {
                            GMapMarker m2 = lstNotClusteredMarkers[j];

                            if (m1.LocalArea.IntersectsWith(m2.LocalArea))
                            {
                                if (!dctRelationship.ContainsKey(m1))
                                {
                                    dctRelationship.Add(m1, new List<GMapMarker>());
                                }
                                dctRelationship[m1].Add(m2);

                                if (!dctRelationship.ContainsKey(m2))
                                {
                                    dctRelationship.Add(m2, new List<GMapMarker>());
                                }
                                dctRelationship[m2].Add(m1);
                            }
                        }
                    }

                    // only create clusters for at least two overlapping markers
                    if (dctRelationship.Count > 0)
                    {
                        // first identify connected groups of markers
                        Dictionary<GMapMarker, bool> dctOverlappingMarkersVisited = new Dictionary<GMapMarker, bool>(dctRelationship.Count);
                        foreach (KeyValuePair<GMapMarker, List<GMapMarker>> kvp in dctRelationship)
                        {
                            dctOverlappingMarkersVisited.Add(kvp.Key, false);
                        }

                        // groups of markers; each group will be marked with a number
                        List<List<GMapMarker>> lstGroupsOfMarkers = new List<List<GMapMarker>>();
                        // Finds connected groups with an iterative depth-first search. For
                        // example, A overlapping B and B overlapping C, with D overlapping
                        // nothing, gives edges A:[B], B:[A,C], C:[B] and a single group {A,B,C}; D
                        // stays a free marker.
                        foreach (GMapMarker current in dctRelationship.Keys)
                        {
                            if (dctOverlappingMarkersVisited[current])
                            {
                                continue;
                            }

                            GMapMarker item = current;
                            var itemsInGroup = new List<GMapMarker>();
                            lstGroupsOfMarkers.Add(itemsInGroup);

                            var stack = new Stack<GMapMarker>();
                            stack.Push(item);

                            while (stack.Count > 0)
                            {
                                item = stack.Pop();
                                // A marker can be pushed several times through different
                                // neighbours, so the visited check runs when it is popped, not
                                // when it is pushed.
                                if (dctOverlappingMarkersVisited[item])
                                {
                                    continue; // Already visited
                                }
                                dctOverlappingMarkersVisited[item] = true;

                                itemsInGroup.Add(item);
                                foreach (GMapMarker successor in dctRelationship[item])
                                {
                                    stack.Push(successor);
                                }
                            }
                        }

                        // add new cluster Markers
                        while (this.lstClusterMarkers.Count < lstGroupsOfMarkers.Count)
                        {
                            // Grows the cluster pool until there is one cluster per group; the
                            // pool never shrinks, and extra clusters stay hidden with
                            // IsOverlapping set.
                            GMapMarkerCluster gmm = this.GetClusterMarker(new PointLatLng(), "");
                            gmm.Overlay = this;
                            gmm.IsHitTestVisible = true;
                            gmm.IsVisible = true;
                            this.Markers.Add(gmm);
                            this.lstClusterMarkers.Add(gmm);
                        }

                        // link groups to clusters
                        int idxGroup = 0;
                        foreach (List<GMapMarker> lstGroupOfMarkers in lstGroupsOfMarkers)
                        {
                            // just use a already created cluster marker
                            GMapMarkerCluster gmmCluster = this.lstClusterMarkers[idxGroup++];
                            // Groups take pool entries in order, so cluster k shows group k on
                            // this pass.
                            gmmCluster.IsOverlapping = false;
                            // The label is the group size; the search only forms groups of two or
                            // more markers.
                            gmmCluster.Text = lstGroupOfMarkers.Count.ToString();
                            // The cluster takes the first grouped marker's projection type.
                            gmmCluster.TypeOfProjection = lstGroupOfMarkers.First().TypeOfProjection;

                            // now get top left and bottom right of all markers
                            double latMin = double.MaxValue;
                            double lonMin = double.MaxValue;
                            double latMax = double.MinValue;
                            double lonMax = double.MinValue;

                            foreach (GMapMarker singleMarker in lstGroupOfMarkers)
                            {
                                // Hiding each grouped marker leaves only the cluster drawn in
                                // their place.
                                singleMarker.IsOverlapping = true;
                                if (latMin > singleMarker.Position.Lat)
                                {
                                    latMin = singleMarker.Position.Lat;
                                }
                                if (latMax < singleMarker.Position.Lat)
                                {
                                    latMax = singleMarker.Position.Lat;
                                }
                                if (lonMin > singleMarker.Position.Lng)
                                {
                                    lonMin = singleMarker.Position.Lng;
                                }
                                if (lonMax < singleMarker.Position.Lng)
                                {
                                    lonMax = singleMarker.Position.Lng;
                                }
                                gmmCluster.OverlappingMarkers.Add(singleMarker);
                            }

                            // get center
                            PointLatLng pl = new PointLatLng((latMin + latMax) / 2, (lonMin + lonMax) / 2);
                            // The cluster sits at the middle of the group's bounding box:
                            // latitudes 10 and 12 with longitudes 20 and 26 give (11, 23).
                            gmmCluster.Position = pl;
                            // inform overlying function about new cluster marker
                            this.Control.UpdateMarkerLocalPosition(gmmCluster);

                            // The handler runs after the cluster's local position is updated, so
                            // it sees the final cluster state.
                            if (this.OnClusterMarkerTooltipNeeded != null)
                            {
                                this.OnClusterMarkerTooltipNeeded(new EventArgs(), gmmCluster);
                            }
                        }
                    }

                    // Cleared only on this path; an exception during the rebuild would leave it
                    // set and keep blocking the collection-changed handler.
                    this.IsCalcualtingOverlap = false;
				}
                else
                {
                    // No overlappting markers, so do standard call
                    foreach (GMapMarker m in this.Markers)
                    {
                        // Without overlapping mode, every visible marker, cluster markers
                        // included, just gets its local position refreshed.
                        if (m.IsVisible)
                        {
                            this.Control.UpdateMarkerLocalPosition(m);
                        }
                    }
                }

				// Also call for routes and polygons
				foreach (GMapPolygon r in this.Polygons)
				{
					if (r.IsVisible)
					{
						this.Control.UpdatePolygonLocalPosition(r);
					}
				}

				foreach (GMapRoute r in this.Routes)
				{
					if (r.IsVisible)
					{
						this.Control.UpdateRouteLocalPosition(r);
					}
				}
			}
		}

		/// <summary>
		/// Skips the base handler while ForceUpdate adds cluster markers, so changing Markers does
		/// not run that handler in the middle of a rebuild.
		/// </summary>
		protected override void Markers_CollectionChanged(object sender, GMap.NET.ObjectModel.NotifyCollectionChangedEventArgs e)
		{
			if (this.IsCalcualtingOverlap) return;

			base.Markers_CollectionChanged(sender, e);
		}
	}
}
