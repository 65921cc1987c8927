/*
 * Map settings and map type enums. GMapConfig3 keeps StartLat and StartLon as strings alongside a
 * GMapType3 map type, and both map enums start at 1, so a default 0 matches no member.
 */
using System;



namespace sydetro.Type {
    [Serializable]
    public struct GMapConfig3
    {
        public string AppID;
        public string StartLat;
        public string StartLon;
        public GMapType3 MapType;
        public Int32 StartZoom;
    }

    [Serializable]
    public enum GMapType {
        G_NORMAL_MAP = 1,
        G_SATELLITE_MAP = 2,
        G_HYBRID_MAP = 3,
        G_PHYSICAL_MAP = 4
    }
    [Serializable]
    public enum GMapType3 {
        ROADMAP = 1,
        SATELLITE = 2,
        HYBRID = 3,
        TERRAIN = 4
    }
}
