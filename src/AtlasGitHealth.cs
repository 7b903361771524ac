/*
 * Record of git state; branch and commit may each be null.
 */
namespace KrakenAtlas.Core;

public sealed record AtlasGitHealth(
    string State,
    string? Branch,
    string? Commit);
