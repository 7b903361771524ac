/*
 * Record pairing a health reason code with its message text.
 */
namespace KrakenAtlas.Core;

public sealed record AtlasHealthReason(
    string Code,
    string Message);
