/*
 * Empty static class that declares no members or state.
 */
using Microsoft.Extensions.DependencyInjection;
using System.Net.Http;

namespace BradeNor.Utils;

public static class HttpClientWarmUp
{
}
