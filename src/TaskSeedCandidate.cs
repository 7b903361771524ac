/*
 * Pairs a ranked search match with its score, matched terms and reason.
 */
namespace KrakenAtlas.Core;

public sealed record TaskSeedCandidate(
    int Rank,
    AtlasEntitySearchMatch Entity,
    int Score,
    IReadOnlyList<string> MatchedTerms,
    bool ExactNameMatch,
    string SelectionReason);
