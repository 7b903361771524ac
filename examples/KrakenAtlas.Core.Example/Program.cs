/*
 * Builds an empty prepared-change result from command-line arguments and prints it as JSON.
 */
using System.Text.Json;
using KrakenAtlas.Core;

// Usage: "<task>" <tokenBudget> [generation]
var result = args.Length > 2
    ? PreparedChangeResult.EntityNotFound(long.Parse(args[2]), args[0], int.Parse(args[1]))
    : PreparedChangeResult.NotCreated(args[0], int.Parse(args[1]));
Console.WriteLine(JsonSerializer.Serialize(result));
