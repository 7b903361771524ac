/*
 * Record of a relative file path with start and end lines.
 */
namespace KrakenAtlas.Core;

public sealed record EntityLocationDetail(
    string RelativePath,
    int StartLine,
    int EndLine);
