/*
 * Checks that the launcher models deserialize partial JSON with defaults, compare by value, and
 * survive a serialize-then-deserialize round trip.
 */
using System.Text.Json;
using TaldaVo;
using Xunit;

public class ModelTests
{
    /// <summary>
    /// Serializes and then deserializes with default options, so any property the serializer skips
    /// comes back as a changed value.
    /// </summary>
    static T RoundTrip<T>(T value) => JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(value))!;

    [Fact]
    public void PartialManifestKeepsDefaults()
    {
        // Only Version, ClientChecks and Files are given, so every other manifest property must
        // keep its initializer value.
        var m = JsonSerializer.Deserialize<PatchManifest>("""
            {"Version":"1","ClientChecks":[{"Path":"a"},{"Path":"b","Required":false}],
             "Files":[{"Path":"p.mpq","Size":5,"InstallOnce":true}]}
            """)!;
        Assert.Equal(("CyroRix", "https://www.server.example", "set realmlist logon.server.example"),
            (m.ServerName, m.WebsiteUrl, m.Realmlist));
        // The first check omits Required, so it must come back true.
        Assert.Equal([true, false], m.ClientChecks.Select(c => c.Required));
        Assert.Equal((5L, true), (m.Files[0].Size, m.Files[0].InstallOnce));
    }

    [Fact]
    public void ValidationResultsCompareByValue()
    {
        Assert.Equal(new ClientValidationResult(true, "Client verified."), ClientValidationResult.Valid());
        Assert.Equal(ClientValidationResult.Invalid("x"), ClientValidationResult.Invalid("x"));
        // Both results carry the same message but a different validity flag, so equality must
        // include the flag.
        Assert.NotEqual(ClientValidationResult.Invalid("Client verified."), ClientValidationResult.Valid());
    }

    [Fact]
    public void SettingsAndCacheEntryRoundTrip()
    {
        Assert.Null(RoundTrip(new LauncherSettings { ManifestUrl = "http://127.0.0.1:8000/m.json" }).ClientPath);
        var c = RoundTrip(new VerifiedFileCache { Sha256 = "ab", Size = 3, LastWriteUtcTicks = 7 });
        Assert.Equal(("ab", 3L, 7L), (c.Sha256, c.Size, c.LastWriteUtcTicks));
    }
}
