/*
 * Records whether a client check passed, with a message; factories build either outcome.
 */
namespace TaldaVo;

public sealed record ClientValidationResult(bool IsValid, string Message)
{
    public static ClientValidationResult Valid() => new(true, "Client verified.");
    public static ClientValidationResult Invalid(string message) => new(false, message);
}
