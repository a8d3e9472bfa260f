namespace AsDim.Resources
{
    public static class Classes
    {
        /// <summary>
        /// Input mode of an asphalt layer's mix (values of the HMA combo): Advanced = direct entry
        /// of VMA and VFB.
        /// </summary>
        public enum HMAModus { Advanced = 2 }
    }
}

namespace AsDim.Berechnung
{
    /// <summary>
    /// Axle position used for the loads, the values of comboVerkehrAchsabstand.
    /// </summary>
    public enum enumAchsabstand { Minimum = 1, Mittel = 2, Maximum = 3 }
}
