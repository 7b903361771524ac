/*
 * Positional record pairing an assessment kind with its summary text.
 */
namespace KrakenAtlas.Core;

public sealed record AgentAssessmentDetail(
    string Kind,
    string Summary);
