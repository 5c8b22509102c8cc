// Stand-ins for plug-in namespaces the game only names in using lines (Fyber ads, DigitalRuby's LightningBolt, ExtensityMethodLibrary, TypeSafe.Unity4); each holds a marker so the using compiles.
namespace Fyber { internal static class FyberMarker { } }

namespace DigitalRuby.LightningBolt { internal static class LightningBoltMarker { } }

namespace ExtensityMethodLibrary { internal static class ExtensityMarker { } }

namespace TypeSafe.Unity4 { internal static class Unity4Marker { } }
