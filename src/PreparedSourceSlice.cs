/*
 * Immutable record holding a file's line range, language and content text, with a flag marking
 * truncated content.
 */
namespace KrakenAtlas.Core;

public sealed record PreparedSourceSlice(
    string RelativePath,
    int StartLine,
    int EndLine,
    string Language,
    string Content,
    bool Truncated);
