/*
 * Record of one analyzer's name, version and compatibility flag.
 */
namespace KrakenAtlas.Core;

public sealed record AtlasAnalyzerCompatibility(
    string Name,
    string Version,
    bool Compatible);
