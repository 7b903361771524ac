/*
 * Immutable record pairing a related entity with its ranking, relation labels, project, location
 * evidence and an optional source slice, which defaults to null.
 */
namespace KrakenAtlas.Core;

public sealed record PreparedChangeItem(
    RelationEntity Entity,
    string Relevance,
    int Score,
    int Depth,
    string PathDirection,
    string RelationDomain,
    string RelationKind,
    ChangeSurfaceProject Project,
    EntityLocationDetail Evidence,
    PreparedSourceSlice? Source = null);
