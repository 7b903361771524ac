/*
 * Record of a command: kind, name, text and working directory.
 */
namespace KrakenAtlas.Core;

public sealed record WorkspaceCommandDetail(
    string Kind,
    string Name,
    string CommandText,
    string WorkingDirectory);
