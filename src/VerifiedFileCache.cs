/*
 * Holds one file's SHA-256, size and last-write time in UTC ticks as a cache entry.
 */
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace TaldaVo;

public sealed class VerifiedFileCache
{
    public string Sha256 { get; set; } = "";
    public long Size { get; set; }
    public long LastWriteUtcTicks { get; set; }
}
