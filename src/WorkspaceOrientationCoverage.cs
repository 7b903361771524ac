/*
 * Record holding four counts: projects, build dimensions, commands and rules.
 */
namespace KrakenAtlas.Core;

public sealed record WorkspaceOrientationCoverage(
    int ProjectCount,
    int BuildDimensionCount,
    int CommandCount,
    int RuleCount);
