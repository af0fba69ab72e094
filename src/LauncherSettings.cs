/*
 * Holds the launcher's client path, which may be null, and its manifest URL.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace TaldaVo;

public sealed class LauncherSettings
{
    public string? ClientPath { get; set; }
    public string ManifestUrl { get; set; }
}
