/*
 * Holds two shared constants for the low-code module.
 */
namespace Volo.Abp.LowCode;

public class LowCodeConts
{
    public const string DisplayPostFix = "__Display";

    public const int MaxPageGroupDepth = 3;
}
