/*
 * Record identifying a project by stable key, name, relative path.
 */
namespace KrakenAtlas.Core;

public sealed record ChangeSurfaceProject(
    string StableKey,
    string Name,
    string RelativePath);
