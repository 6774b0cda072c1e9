/*
 * Drives the hero banner from a call-to-action template. Assigning Template runs SetContent, which
 * picks a static image or a Lottie animation file from the cache directory, then sets the button
 * style, text, icon and deeplink commands. The replay flag allows one animation per showing:
 * SetContent clears it after building an animation, and OnPageDisappeared removes the animation
 * and sets the flag again. OnPageAppeared restarts an animation only while one is still set.
 * Subclasses supply the menu, workouts navigation and button styles.
 */
using System;
using System.Windows.Input;
using MPowerKit.Lottie;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

public abstract partial class DXHeroViewModelBase : ViewModelBase, IHomeSection
{
    /// <summary>
    /// Starts false, so a template set before any disappearance shows no animation until the flag
    /// is set through ShouldReplayHeroAnimation or OnPageDisappeared.
    /// </summary>
    bool _shouldReplayHeroAnimation;
    public bool ShouldReplayHeroAnimation
    {
        set => _shouldReplayHeroAnimation = value;
    }

    public ICommand OpenLeftSideMenuCommand { get; }
    public ICommand GoToWorkoutsCommand { get; }

    ImageSource _source;

    public ImageSource Source
    {
        get => _source;
        set => SetProperty(ref _source, value);
    }

    LottieAnimationSource _animationSource;

    public LottieAnimationSource AnimationSource
    {
        set => SetProperty(ref _animationSource, value);
    }

    string _buttonText;

    public string ButtonText
    {
        get => _buttonText;
        set => SetProperty(ref _buttonText, value);
    }

    string _buttonIcon;

    public string ButtonIcon
    {
        set => SetProperty(ref _buttonIcon, value);
    }

    ICommand _buttonCommand;

    public ICommand ButtonCommand
    {
        get => _buttonCommand;
        set => SetProperty(ref _buttonCommand, value);
    }

    ICommand _imageCommand;

    public ICommand ImageCommand
    {
        set => SetProperty(ref _imageCommand, value);
    }

    Style _buttonStyle;

    public Style ButtonStyle
    {
        set => SetProperty(ref _buttonStyle, value);
    }

    public DXAvatarViewModelBase AvatarViewModel
    {
        get;
        protected set;
    }

    DXCallToActionTemplateViewModel _template;

    public DXCallToActionTemplateViewModel Template
    {
        set
        {
            // The field is stored before SetContent runs, because SetContent reads _template
            // rather than a parameter.
            _template = value;
            SetContent();
        }
    }

    protected abstract Task OpenLeftSideMenuHandler();

    protected abstract void GoToWorkouts();

    protected abstract Style GetButtonStyle(CTAButtonStyle buttonStyle);

    public virtual void OnPageAppeared()
    {
        PlayAnimation();
    }

    public virtual void OnPageDisappeared()
    {
        AnimationSource = null;
        _shouldReplayHeroAnimation = true;
    }

    public override void OnPageCleanup()
    {
        AvatarViewModel?.OnPageCleanup();
        _featureAvailability.FeaturesUpdated -= FetchConfigCompleted;
        base.OnPageCleanup();
    }

    protected void SetContent()
    {
        try
        {
            var template = _template;
            ImageSource source = null;
            MPowerKit.Lottie.LottieAnimationSource animationSource = null;

            switch (template.Image)
            {
                case CTAImageType.Image:
                    source = ImageSource.FromFile("token_launcher");
                    break;

                case CTAImageType.Animation:
                {
                    // The path is the cache directory joined directly to the animation data
                    // string, with no separator added.
                    if (template.ImageAnimationData != null && _shouldReplayHeroAnimation)
                    {
                        animationSource = new DynamicFileAnimationSource
                        {
                            FilePath = FileSystem.CacheDirectory + template.ImageAnimationData.ToString()
                        };

                        // Clears the current source first, so the view drops the running animation
                        // before the new one is assigned below.
                        if (_animationSource is not null)
                        {
                            AnimationSource = null;
                        }

                        _shouldReplayHeroAnimation = false;
                    }
                    else
                    {
                        // With no animation data or no replay flag, any shown animation is
                        // removed.
                        animationSource = null;
                    }

                    break;
                }
            }

            // A template image type other than Image or Animation leaves both sources null.
            Source = source;
            AnimationSource = animationSource;

            // The style changes only when the template specifies one; otherwise the previous style
            // stays.
            if (template.ButtonStyle.HasValue)
                ButtonStyle = GetButtonStyle(template.ButtonStyle.Value);

            ButtonText = template.ActionText;
            ButtonIcon = template.ActionIcon;
            // The button always goes through the deeplink service, while the image falls back to
            // the template's ImageCommand when no deeplink is set.
            ButtonCommand = new AsyncCommand(() => DeeplinkService.OnDeeplinkOpen(template.Action.Deeplink));
            ImageCommand = template.Action.Deeplink == null
                ? template.Action.ImageCommand
                : new AsyncCommand(() => DeeplinkService.OnDeeplinkOpen(template.Action.Deeplink));
        }
        catch (Exception loadingError)
        {
        }
    }

    public void PlayAnimation()
    {
        // After OnPageDisappeared the source is null, so the animation returns only when Template
        // is set again with the replay flag on.
        if (_animationSource == null)
            return;

        // Setting null first makes the view restart playback with a fresh source object.
        AnimationSource = null;
        AnimationSource = new DynamicFileAnimationSource()
        {
            FilePath = FileSystem.CacheDirectory + _template.ImageAnimationData.ToString()
        };
    }

    public virtual void RefreshData()
    {
    }
}
