/*
 * Carries a suggested next tool call: tool name, reason and named arguments.
 */
namespace KrakenAtlas.Core;

public sealed record AgentNextAction(
    string Tool,
    string Reason,
    IReadOnlyDictionary<string, object?> Arguments);
