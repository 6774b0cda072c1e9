/*
 * Generic base for a list of T that also exposes a user's login, member type, app version and
 * country code, an expected list of CTA keys and a correctness flag. Each derived group supplies
 * the CTAs actually present through GetActualCtas.
 */
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core.Interfaces;
using System.Runtime.CompilerServices;

namespace LORVINOR.Forms.Debug;

public abstract class CtaDebugItemGroupBase<T>:List<T>
{
    /// <summary>
    /// Starts false.
    /// </summary>
    bool _expectedCtasEqualToActual = false;
    private readonly string _login;
    private readonly string _memberType;
    private readonly string _appVersion;
    private readonly string _countryCode;
    private readonly List<string> _expectedCtas;
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected abstract List<string> GetActualCtas();

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void VerifyCta()
    {
    }

    public string Login { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    public string MemberType { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    public string AppVersion { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    public string CountryCode { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    public bool IsCorrectCtas { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    public List<string> ExpectedCtas { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    public string UserInfo { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    public string CtaKeys { [MethodImpl(MethodImplOptions.NoInlining)] get; }
}
