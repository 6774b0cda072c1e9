using CommunityToolkit.Maui.Markup;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Core;
using LORVINOR.Core.ApiClient;
using LORVINOR.Core.Cache.Interfaces;
using LORVINOR.Core.RealmDB.Entities;
using LORVINOR.Core.Repository;
using LORVINOR.Core.Repository.Common;
using LORVINOR.Core.RequestProviders;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Forms.DX.Workouts.Interfaces;
using LORVINOR.Forms.DX.Workouts.Models;
using LORVINOR.Forms.DX.Workouts.ViewModels.Items;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using LORVINOR.Utilities;
using BradeNor.CustomControls;
using BradeNor.Helpers;
using BradeNor.Resources.Fonts;
using BradeNor.Utils;
using BradeNor.ViewModels;
using BradeNor.Workouts.Filter.Views;
using Switch = BradeNor.CustomControls.Switch;
using WorkoutMainViewModel = LORVINOR.Forms.DX.Workouts.ViewModels.WorkoutMainViewModel;

namespace BradeNor.Workouts.InformationalLibrary;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class InformationalLibraryPage : ContentPageBase
{
}

/// <summary>
/// A routine list with a heading, usable as one group of a grouped list.
/// </summary>
public class RoutinesGroup : SmartObservableCollection<PredefinedRoutineViewModel>
{
    /// <summary>
    /// Settable only inside this class, so the heading stays fixed once set.
    /// </summary>
    public string Name { get; private set; }
}
