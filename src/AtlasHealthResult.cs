/*
 * Immutable positional record bundling one atlas health report, from state and build need to
 * reasons and recommended actions.
 */
namespace KrakenAtlas.Core;

/// <summary>
/// Generation is nullable, so a report may carry none.
/// </summary>
public sealed record AtlasHealthResult(
    string AtlasState,
    long? Generation,
    bool BuildRequired,
    string SourceState,
    IReadOnlyList<string> WorkspaceRoots,
    IReadOnlyList<AtlasAnalyzerCompatibility> Analyzers,
    AtlasGitHealth Git,
    AtlasConnectionHealth Connection,
    WorkspaceOrientationCoverage Coverage,
    IReadOnlyList<AtlasHealthReason> Reasons,
    IReadOnlyList<string> RecommendedActions);
