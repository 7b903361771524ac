/*
 * Record of an entity: numeric id, stable key, kind, names.
 */
namespace KrakenAtlas.Core;

public sealed record RelationEntity(
    long Id,
    string StableKey,
    string Kind,
    string Name,
    string QualifiedName);
