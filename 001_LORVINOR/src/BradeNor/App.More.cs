/*
 * Exposes the user manager, resolved from the app's service container on every read.
 */
using LORVINOR.Core;
using Microsoft.Extensions.DependencyInjection;

namespace BradeNor
{
    public partial class App
    {
        public IUserManager UserManager => LORVINOR.Forms.MauiProgram.Services.GetRequiredService<IUserManager>();
    }
}
