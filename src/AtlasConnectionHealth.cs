/*
 * Record of a connection state plus an optional, nullable message.
 */
namespace KrakenAtlas.Core;

public sealed record AtlasConnectionHealth(
    string State,
    string? Message);
