/*
 * Immutable positional record holding one entity search hit, with its naming, project path and
 * first location.
 */
namespace KrakenAtlas.Core;

public sealed record AtlasEntitySearchMatch(
    long Id,
    string StableKey,
    string Kind,
    string Name,
    string QualifiedName,
    string Language,
    string? Signature,
    string ProjectName,
    string ProjectRelativePath,
    EntityLocationDetail FirstLocation);
