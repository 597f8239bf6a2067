/*
 * Holds a global, settable default mode name that starts as "Sales".
 */
namespace PRINEDEX.Services;

public static class AppSettings
{
    public static string DefaultMode { get; set; } = "Sales";
}
