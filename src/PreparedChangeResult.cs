/*
 * Bundles the result of preparing a change for a task: the atlas state string and generation, the
 * token budget against the estimated tokens, truncation flags, the seed entity and its project,
 * and the lists of items, assessments, affected projects and verification commands. Two factory
 * methods build the empty results for states where nothing could be gathered.
 */
namespace KrakenAtlas.Core;

/// <summary>
/// The source slice counts default to zero, so callers that build no source slices can leave them
/// out.
/// </summary>
public sealed record PreparedChangeResult(
    string AtlasState,
    long? Generation,
    string Task,
    int TokenBudget,
    int EstimatedTokens,
    bool Truncated,
    bool SurfaceTruncated,
    bool GraphTruncated,
    RelationEntity? Seed,
    ChangeSurfaceProject? SeedProject,
    IReadOnlyList<string> AgentInstructions,
    IReadOnlyList<PreparedChangeItem> Items,
    IReadOnlyList<AgentAssessmentDetail> Assessments,
    IReadOnlyList<ChangeSurfaceProject> AffectedProjects,
    IReadOnlyList<WorkspaceCommandDetail> VerificationCommands,
    int OmittedItems,
    int OmittedAssessments,
    int SourceSlicesIncluded = 0,
    int OmittedSourceSlices = 0)
{
    /// <summary>
    /// Result for the not_created state: generation is null and every count, flag and list is zero,
    /// false or empty, so only the task and budget echo the request.
    /// </summary>
    public static PreparedChangeResult NotCreated(string task, int tokenBudget) => new(
        AtlasState: "not_created",
        Generation: null,
        Task: task,
        TokenBudget: tokenBudget,
        EstimatedTokens: 0,
        Truncated: false,
        SurfaceTruncated: false,
        GraphTruncated: false,
        Seed: null,
        SeedProject: null,
        AgentInstructions: [],
        Items: [],
        Assessments: [],
        AffectedProjects: [],
        VerificationCommands: [],
        OmittedItems: 0,
        OmittedAssessments: 0,
        SourceSlicesIncluded: 0,
        OmittedSourceSlices: 0);

    /// <summary>
    /// Has the same empty shape as NotCreated, but keeps the generation passed in, since it marks
    /// the entity_not_found state.
    /// </summary>
    public static PreparedChangeResult EntityNotFound(long generation, string task, int tokenBudget) => new(
        AtlasState: "entity_not_found",
        Generation: generation,
        Task: task,
        TokenBudget: tokenBudget,
        EstimatedTokens: 0,
        Truncated: false,
        SurfaceTruncated: false,
        GraphTruncated: false,
        Seed: null,
        SeedProject: null,
        AgentInstructions: [],
        Items: [],
        Assessments: [],
        AffectedProjects: [],
        VerificationCommands: [],
        OmittedItems: 0,
        OmittedAssessments: 0,
        SourceSlicesIncluded: 0,
        OmittedSourceSlices: 0);
}
