/*
 * Carries one project's summary as an immutable record compared by value.
 */
namespace KrakenAtlas.Core;

/// <summary>
/// Equality covers every field, so summaries differing only in Id are unequal.
/// </summary>
public sealed record ProjectSummary(
    long Id,
    string StableKey,
    string Name,
    string RelativePath,
    string Language,
    string ProjectKind,
    string TargetFrameworks,
    int DependencyCount);
