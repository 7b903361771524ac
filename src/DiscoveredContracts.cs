/*
 * Immutable records describe discovered build dimensions, workspace commands and repository rules,
 * each tied to a source file location by root, relative path, line and provenance; ProjectKey and
 * TargetKey are left out of JSON output.
 */
using System.Text.Json.Serialization;

namespace KrakenAtlas.Core;

public sealed record DiscoveredBuildDimension(
    string StableKey,
    [property: JsonIgnore]
    string ProjectKey,
    string Kind,
    string Value,
    string SourceRootPath,
    string SourceRelativePath,
    int Line,
    string Provenance,
    string Condition);

public sealed record DiscoveredWorkspaceCommand(
    string StableKey,
    [property: JsonIgnore]
    string TargetKey,
    string Kind,
    string Name,
    string CommandText,
    string WorkingDirectory,
    string SourceRootPath,
    string SourceRelativePath,
    int Line,
    string Provenance,
    string Condition);

/// <summary>
/// Unlike the other two records, this one has no Condition and no JSON-ignored key, and adds an
/// integer Precedence.
/// </summary>
public sealed record DiscoveredRepositoryRule(
    string StableKey,
    string Category,
    string Name,
    string Value,
    string Summary,
    string Scope,
    string Authority,
    int Precedence,
    string SourceRootPath,
    string SourceRelativePath,
    int Line,
    string Provenance);
