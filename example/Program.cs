/*
 * Loads launcher settings from the JSON file named by the first argument, downloads and prints the
 * patch manifest, then hashes each listed client file with SHA-256 and prints one validation
 * message.
 */
using System.Security.Cryptography;
using System.Text.Json;
using TaldaVo;

var settings = JsonSerializer.Deserialize<LauncherSettings>(File.ReadAllText(args[0]))!;
using var http = new HttpClient();
var manifest = JsonSerializer.Deserialize<PatchManifest>(await http.GetStringAsync(settings.ManifestUrl))!;
Console.WriteLine($"{manifest.ServerName} {manifest.Version} {manifest.Realmlist}");
foreach (var file in manifest.Files)
    Console.WriteLine($"{file.Path} {file.Size}");

var result = ClientValidationResult.Valid();
if (settings.ClientPath is null)
    result = ClientValidationResult.Invalid("Client folder not set.");
else
    foreach (var check in manifest.ClientChecks)
    {
        var info = new FileInfo(Path.Combine(settings.ClientPath, check.Path));
        string? hash = null;
        if (info.Exists)
        {
            hash = Convert.ToHexString(SHA256.HashData(File.ReadAllBytes(info.FullName)));
            var entry = new VerifiedFileCache { Sha256 = hash, Size = info.Length, LastWriteUtcTicks = info.LastWriteTimeUtc.Ticks };
            Console.WriteLine($"{check.Path} {JsonSerializer.Serialize(entry)}");
        }
        // A missing file leaves hash null, so a required check fails unless its expected hash is
        // also null; ToHexString yields uppercase, hence the case-insensitive match, and each
        // failure overwrites result, so only the last failing path is reported.
        if (check.Required && !string.Equals(hash, check.Sha256, StringComparison.OrdinalIgnoreCase))
            result = ClientValidationResult.Invalid($"Missing or changed client file: {check.Path}");
    }
Console.WriteLine(result.Message);
