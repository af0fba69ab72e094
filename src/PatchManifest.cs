/*
 * Models a patch manifest: server and realm details, launcher version and download link, client
 * files checked against SHA-256 hashes, and patch files with URL, hash and size.
 */
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace TaldaVo;

public sealed class PatchManifest
{
    public string ServerName { get; set; } = "CyroRix";
    public string Version { get; set; } = "";
    public string Realmlist { get; set; } = "set realmlist logon.server.example";
    public string DiscordUrl { get; set; } = "";
    public string WebsiteUrl { get; set; } = "https://www.server.example";
    public string LauncherVersion { get; set; } = "";
    public string LauncherDownloadUrl { get; set; } = "";
    /// <summary>
    /// Both lists start empty, so a new manifest has no checks or files rather than null.
    /// </summary>
    public List<ClientCheck> ClientChecks { get; set; } = new();
    public List<PatchFile> Files { get; set; } = new();
}

public sealed class ClientCheck
{
    public string Path { get; set; } = "";
    public string Sha256 { get; set; } = "";
    /// <summary>
    /// Checks count as required unless Required is set to false.
    /// </summary>
    public bool Required { get; set; } = true;
}

public sealed class PatchFile
{
    public string Path { get; set; } = "";
    public string Url { get; set; } = "";
    public string Sha256 { get; set; } = "";
    public long Size { get; set; }
    public bool InstallOnce { get; set; }
}
