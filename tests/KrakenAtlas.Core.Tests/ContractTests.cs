/*
 * Pins the JSON contract of the core result records with xUnit. Each test builds a value,
 * serializes it with default System.Text.Json options and reads it back as a JsonNode. The test
 * then checks keys by their PascalCase property names. Two tests check the empty results made by
 * the PreparedChangeResult factories through a shared helper. Others check nesting, omitted keys,
 * argument value kinds and record equality.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using Xunit;

namespace KrakenAtlas.Core.Tests;

public class ContractTests
{
    /// <summary>
    /// Serializes and reparses so assertions see exactly the keys and value kinds a client would
    /// receive.
    /// </summary>
    private static JsonNode Json(object value) => JsonNode.Parse(JsonSerializer.Serialize(value))!;

    /// <summary>
    /// Shared shape of both factory results: no seed or project, no truncation flag set, every
    /// collection empty and every count zero.
    /// </summary>
    private static void AssertEmpty(PreparedChangeResult result)
    {
        Assert.Null(result.Seed);
        Assert.Null(result.SeedProject);
        Assert.False(result.Truncated || result.SurfaceTruncated || result.GraphTruncated);
        // Typing the five collections as IEnumerable<object> lets one Assert.All cover lists of
        // different element types.
        Assert.All(
            new IEnumerable<object>[] { result.AgentInstructions, result.Items, result.Assessments, result.AffectedProjects, result.VerificationCommands },
            Assert.Empty);
        Assert.All(
            new[] { result.EstimatedTokens, result.OmittedItems, result.OmittedAssessments, result.SourceSlicesIncluded, result.OmittedSourceSlices },
            count => Assert.Equal(0, count));
    }

    [Fact]
    public void NotCreatedHasNoGenerationAndNothingElse()
    {
        var result = PreparedChangeResult.NotCreated("rename parser", 4000);

        // One tuple checks all four header fields; a null generation separates not_created from
        // entity_not_found.
        Assert.Equal(("not_created", null, "rename parser", 4000), (result.AtlasState, result.Generation, result.Task, result.TokenBudget));
        AssertEmpty(result);
    }

    [Fact]
    public void EntityNotFoundKeepsTheGenerationSearched()
    {
        var result = PreparedChangeResult.EntityNotFound(7, "rename parser", 4000);

        // 7L keeps the tuple element a long, matching the long generation passed to the factory.
        Assert.Equal(("entity_not_found", 7L, "rename parser", 4000), (result.AtlasState, result.Generation, result.Task, result.TokenBudget));
        AssertEmpty(result);
    }

    [Fact]
    public void PreparedChangeSerializesNestedValuesAndDefaults()
    {
        var seed = new RelationEntity(1, "m:Parse", "method", "Parse", "Parser.Parse");
        var project = new ChangeSurfaceProject("p:core", "Core", "src/Core");
        var location = new EntityLocationDetail("src/Parser.cs", 10, 20);
        var result = new PreparedChangeResult(
            "ready", 3, "rename parser", 4000, 900, false, false, false, seed, project, ["edit"],
            [
                new PreparedChangeItem(seed, "seed", 100, 0, "none", "code", "self", project, location,
                    new PreparedSourceSlice("src/Parser.cs", 10, 20, "csharp", "Parse()", false)),
                new PreparedChangeItem(seed with { Id = 2 }, "caller", 50, 1, "in", "code", "calls", project, location),
            ],
            [new AgentAssessmentDetail("risk", "public API")],
            [project],
            [new WorkspaceCommandDetail("test", "unit", "dotnet test", ".")],
            0, 0);

        var json = Json(result);

        Assert.Equal("Parser.Parse", (string)json["Seed"]!["QualifiedName"]!);
        Assert.Equal("Parse()", (string)json["Items"]![0]!["Source"]!["Content"]!);
        Assert.Null(json["Items"]![1]!["Source"]);
        Assert.Equal("public API", (string)json["Assessments"]![0]!["Summary"]!);
        Assert.Equal("Core", (string)json["AffectedProjects"]![0]!["Name"]!);
        Assert.Equal("dotnet test", (string)json["VerificationCommands"]![0]!["CommandText"]!);
        // The test expects both counts to stay 0 even though the first item carries a source
        // slice.
        Assert.Equal(0, (int)json["SourceSlicesIncluded"]!);
        Assert.Equal(0, (int)json["OmittedSourceSlices"]!);
    }

    [Fact]
    public void AtlasHealthSerializesItsParts()
    {
        // The null git commit and the null connection message exercise nullable members inside
        // nested records.
        var health = new AtlasHealthResult(
            "stale", 3, true, "changed", ["/repo"],
            [new AtlasAnalyzerCompatibility("roslyn", "4.9", false)],
            new AtlasGitHealth("dirty", "main", null),
            new AtlasConnectionHealth("ok", null),
            new WorkspaceOrientationCoverage(2, 3, 4, 5),
            [new AtlasHealthReason("analyzer_mismatch", "roslyn 4.9")],
            ["rebuild"]);

        var json = Json(health);

        // Each nested record serializes as an object under its own property name.
        Assert.False((bool)json["Analyzers"]![0]!["Compatible"]!);
        Assert.Equal("main", (string)json["Git"]!["Branch"]!);
        Assert.Equal("ok", (string)json["Connection"]!["State"]!);
        Assert.Equal(4, (int)json["Coverage"]!["CommandCount"]!);
        Assert.Equal("analyzer_mismatch", (string)json["Reasons"]![0]!["Code"]!);
    }

    [Fact]
    public void TaskSeedKeepsMatchLocationAndRankApartFromScore()
    {
        var match = new AtlasEntitySearchMatch(
            1, "m:Parse", "method", "Parse", "Parser.Parse", "csharp", null, "Core", "src/Core",
            new EntityLocationDetail("src/Parser.cs", 10, 20));

        // Rank 2 and score 85 are distinct values, so each can be checked independently; the match
        // nests under Entity.
        var json = Json(new TaskSeedCandidate(2, match, 85, ["parse"], true, "exact name"));

        Assert.Equal(10, (int)json["Entity"]!["FirstLocation"]!["StartLine"]!);
        Assert.Equal(2, (int)json["Rank"]!);
        Assert.Equal(85, (int)json["Score"]!);
    }

    [Fact]
    public void DiscoveredFactsLeaveOutOnlyTheirInternalKeys()
    {
        // Compares the type's public property names, minus the one name allowed to be hidden, with
        // the serialized keys. Both sides are sorted so member order does not matter, and any
        // other hidden or extra key fails the test.
        static void AssertFields<T>(T fact, string? ignored) where T : notnull
        {
            var expected = typeof(T).GetProperties().Select(p => p.Name).Where(n => n != ignored).Order();
            Assert.Equal(expected, Json(fact).AsObject().Select(p => p.Key).Order());
        }

        // Build dimensions must hide only ProjectKey, and commands must hide only TargetKey.
        AssertFields(new DiscoveredBuildDimension("d", "p", "tfm", "net10.0", "/r", "a.csproj", 3, "msbuild", ""), "ProjectKey");
        AssertFields(new DiscoveredWorkspaceCommand("c", "t", "test", "unit", "dotnet test", ".", "/r", "README.md", 9, "readme", ""), "TargetKey");
        // Passing null means every property of a repository rule must appear in the JSON.
        AssertFields(new DiscoveredRepositoryRule("r", "style", "indent", "4", "spaces", "repo", "agents", 1, "/r", "AGENTS.md", 2, "file"), null);
    }

    [Fact]
    public void NextActionArgumentsKeepTheirJsonTypes()
    {
        // The values are object?, so the serializer writes each one by its runtime type: string,
        // number or boolean.
        var action = new AgentNextAction("search", "find seed", new Dictionary<string, object?>
        {
            ["query"] = "parse", ["limit"] = 5, ["exact"] = true, ["project"] = null,
        });

        var arguments = Json(action)["Arguments"]!.AsObject();

        Assert.Equal(JsonValueKind.String, arguments["query"]!.GetValueKind());
        Assert.Equal(JsonValueKind.Number, arguments["limit"]!.GetValueKind());
        Assert.Equal(JsonValueKind.True, arguments["exact"]!.GetValueKind());
        // The null entry must be kept as a key with a JSON null, not dropped; ContainsKey tells
        // absence apart from null.
        Assert.True(arguments.ContainsKey("project"));
        Assert.Null(arguments["project"]);
    }

    [Fact]
    public void ProjectSummariesAreEqualOnlyWhenIdIsToo()
    {
        var summary = new ProjectSummary(1, "p:core", "Core", "src/Core", "csharp", "library", "net10.0", 2);

        // Record value equality makes an unchanged copy equal to the original, while a different
        // Id alone breaks equality.
        Assert.Equal(summary, summary with { });
        Assert.NotEqual(summary, summary with { Id = 2 });
    }
}
