using System.Globalization;
using System.Reflection;
using Xunit.Sdk;

namespace PRINEDEX.Tests;

/// <summary>
/// Runs a test under pl-PL, as on a Polish till: the keypads write a comma and the code parses
/// with the current culture.
/// </summary>
public sealed class PolishCultureAttribute : BeforeAfterTestAttribute
{
    private CultureInfo? _previous;

    public override void Before(MethodInfo methodUnderTest)
    {
        _previous = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("pl-PL");
    }

    public override void After(MethodInfo methodUnderTest) => CultureInfo.CurrentCulture = _previous!;
}
