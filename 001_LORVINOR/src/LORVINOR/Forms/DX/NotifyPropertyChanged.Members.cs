/*
 * Three setter helpers that all forward the field, the new value and the caller's property name to
 * SetProperty and return its result, so they behave identically.
 */
using System.Runtime.CompilerServices;

namespace LORVINOR.Forms.DX;

public partial class NotifyPropertyChanged
{
    /// <summary>
    /// CallerMemberName fills propertyName with the calling property's name when the argument is
    /// left out.
    /// </summary>
    protected bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null) =>
        SetProperty(ref field, value, propertyName);

    protected bool SetAndRaisePropertyChanged<T>(ref T field, T value, [CallerMemberName] string propertyName = null) =>
        SetProperty(ref field, value, propertyName);

    protected bool SetPropertyAndTrack<T>(ref T field, T value, [CallerMemberName] string propertyName = null) =>
        SetProperty(ref field, value, propertyName);
}
