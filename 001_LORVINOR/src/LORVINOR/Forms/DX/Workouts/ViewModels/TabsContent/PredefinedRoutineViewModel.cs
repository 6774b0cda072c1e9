/*
 * Wraps one predefined routine for display in a workout collection. The constructor copies the
 * routine's id, name, thumbnail, premium flag, tag names, training type and new flag. It builds an
 * info line from duration and level, which is also the second subtitle, while the trainer is the
 * first. Most setters store their value and set IsSeparatorVisible to true, so assigning any of
 * them after construction turns the separator on. The constructor writes the backing fields
 * directly, which leaves the separator flag unchanged.
 */
using System;
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using LORVINOR.Models;

namespace LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;

public partial class PredefinedRoutineViewModel
{
    private WorkoutCollectionDisplayType _displayType;
    private string id;
    private readonly string _originalName;
    private string thumbnailURL;
    private MemberProfile.FitnessExperiences difficultyLevel;
    private BodyArea routineBodyArea;
    private bool isPremium;
    private string workoutInfo;
    private bool isSeparatorVisible;
    private readonly bool _appHasNewLabelEnabled;
    private bool inverseLabelColor;
    private List<string> tags;
    private int? totalWorkouts;

    public PredefinedRoutineViewModel(PredefinedRoutine routine,
            WorkoutCollectionDisplayType displayType = WorkoutCollectionDisplayType.TrainingType,
            string selectedCategoryForTracking = "")
    {
        Routine = routine;
        _displayType = displayType;
        // Name is get-only, so it keeps the routine's name for the instance's lifetime, and
        // _originalName holds the same string.
        Name = _originalName = routine.Name;
        id = routine.Id;
        thumbnailURL = routine.ThumbnailUrl;
        isPremium = routine.IsPremium;
        // Only tag names are kept. routine.Tags must be non-null, because Select throws
        // ArgumentNullException on a null source.
        tags = routine.Tags.Select(t => t.Name).ToList();
        TrainingType = routine.TrainingType;
        // Example: a TotalDuration of 30 and a Level that prints as Beginner give "30 min ·
        // Beginner".
        WorkoutInfo = $"{routine.TotalDuration} min · {routine.Level}";
        FirstSubtitle = routine.Trainer;
        // The second subtitle reuses the info line, so the two always show the same text.
        SecondSubtitle = WorkoutInfo;
        IsNew = routine.IsNew;
        // NewLabelText is null for routines that are not new, so a bound label shows no text.
        NewLabelText = IsNew ? "New" : null;
    }

    public string Id
    {
        get => id;
        set
        {
            id = value;
            // This goes through the IsSeparatorVisible setter, unlike the constructor, which
            // assigns the id field directly.
            IsSeparatorVisible = true;
        }
    }

    public string Name { get; }

    public string ThumbnailURL
    {
        get => thumbnailURL;
        set
        {
            thumbnailURL = value;
            IsSeparatorVisible = true;
        }
    }

    public TimeSpan TotalDuration
    {
        set
        {
            IsSeparatorVisible = true;
        }
    }

    public MemberProfile.FitnessExperiences DifficultyLevel
    {
        set
        {
            difficultyLevel = value;
            IsSeparatorVisible = true;
        }
    }

    public BodyArea RoutineBodyArea
    {
        set
        {
            routineBodyArea = value;
            IsSeparatorVisible = true;
        }
    }

    public bool IsPremium
    {
        get => isPremium;
        set
        {
            isPremium = value;
            IsSeparatorVisible = true;
        }
    }

    public string WorkoutInfo { get; }

    public string SelectedCategoryForTracking
    {
        set => IsSeparatorVisible = true;
    }

    public bool IsSeparatorVisible
    {
        set => isSeparatorVisible = value;
    }

    public bool IsNew { get; }
    public string NewLabelText { get; }
    public string WorkoutTypeLabel { get; }

    public bool IsTextBased { get; }

    public bool InverseLabelColor
    {
        get => inverseLabelColor;
        private set => inverseLabelColor = value;
    }

    public List<string> Tags
    {
        set
        {
            tags = value;
            IsSeparatorVisible = true;
        }
    }

    public int? TotalWorkouts
    {
        set
        {
            totalWorkouts = value;
            IsSeparatorVisible = true;
        }
    }

    /// <summary>
    /// Keeps the source routine passed to the constructor.
    /// </summary>
    public PredefinedRoutine Routine { get; }

    public TrainingType TrainingType { set; get; }

    public string FirstSubtitle { get; }
    public string SecondSubtitle { get; }
}
