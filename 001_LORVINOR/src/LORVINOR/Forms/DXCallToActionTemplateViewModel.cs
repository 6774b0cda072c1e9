/*
 * Exposes one call-to-action template response to the UI. TemplateData is the only source: the
 * derived properties read its background and button sections. The type and button-style strings
 * become enums, with FullImage and Custom as the fallbacks. ButtonStyle maps the chosen enum, or
 * for Custom the raw style text, to a Style from the app resource dictionary. LinkExecutedCommand
 * opens a tapped URL with the platform launcher. TemplateData must be set before any derived
 * property is read, since each dereferences it.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor;
using System;
using System.Windows.Input;

namespace LORVINOR.Forms
{
    public class DXCallToActionTemplateViewModel : ViewModelBase
    {
        #region Private Members

        private readonly Action<string> _onLinkTap;

        private MobileCtaResponse _templateData;
        private bool _isLoading = false;

        #endregion

        #region Public Properties

        #region Bindable Properties

        public MobileCtaResponse TemplateData
        {
            set => SetProperty(ref _templateData, value);
        }

        /// <summary>
        /// The parameter is cast to string; a null link is ignored, otherwise the system handler
        /// for the URL is asked to open it.
        /// </summary>
        public ICommand LinkExecutedCommand => new ExtendedCommand<object>(async (url) =>
        {
            var link = (string)url;
            if (link == null)
            {
                return;
            }
            await Launcher.TryOpenAsync(link);
        }, this);

        public bool IsLoading
        {
            set => SetProperty(ref _isLoading, value);
        }
        #endregion

        #region Derived Properties
        /// <summary>
        /// Background type text that does not name a CTAType, or is null, yields FullImage.
        /// </summary>
        public CTAType Type => Enum.TryParse<CTAType>(_templateData.ResponseFieldBackground.Type, out var res) ? res : CTAType.FullImage;
        /// <summary>
        /// Style text that is not a CTAType name yields Custom, so values such as
        /// "Custom:WhiteButton" go through the split logic in ButtonStyle.
        /// </summary>
        public CTAButtonStyle ButtonType => Enum.TryParse<CTAButtonStyle>(_templateData.CtaContentResponse.ButtonStyle, out var res) ? res : CTAButtonStyle.Custom;
        public string BackgroundImage => _templateData.ResponseFieldBackground.ImageUrl;
        public string BackgroundAnimation => _templateData.ResponseFieldBackground.AnimationUrl;
        public string ButtonTitle => _templateData.CtaContentResponse.ButtonTitle;
        public string ButtonStyleRaw => _templateData.CtaContentResponse.ButtonStyle;

        public string ButtonUrl => _templateData.CtaContentResponse.ButtonUrl;

        public string ButtonIcon => _templateData.CtaContentResponse.ButtonIcon ?? "";

        /// <summary>
        /// A LineHeight of 0 (unset) becomes 1.15.
        /// </summary>
        public double LineHeight => _templateData.CtaContentResponse.LineHeight != 0 ?
                                         _templateData.CtaContentResponse.LineHeight
                                         : 1.15;

        public Style ButtonStyle
        {
            get
            {
                switch (ButtonType)
                {
                    case CTAButtonStyle.Main:
                        {
                            return App.ResDictionary.GetAs<Style>("BoldWhiteButton");
                        }
                    case CTAButtonStyle.Positive:
                        {
                            return App.ResDictionary.GetAs<Style>("DefaultButton");
                        }
                    case CTAButtonStyle.Dismiss:
                        {
                            return App.ResDictionary.GetAs<Style>("WhiteButton");
                        }
                    // Custom styles are read from the raw text as "prefix:Name" or "prefix_Name";
                    // a colon is tried first, then an underscore.
                    case CTAButtonStyle.Custom:
                        {
                            if(ButtonStyleRaw == null)
                            {
                                // No raw style text means no Style, which is null for this
                                // reference type.
                                return default;
                            }

                            var style = ButtonStyleRaw.Split(':');
                            if(style.Length != 2)
                            {
                                style = ButtonStyleRaw.Split('_');
                            }

                            // Anything other than exactly two parts yields null, e.g. "a_b_c"
                            // splits into three.
                            if(style.Length != 2)
                            {
                                return default;
                            }

                            // "Theme:WhiteButton" maps to WhiteButton. "Theme_BlackButton" fails
                            // the colon split, splits on the underscore into two parts and maps to
                            // DefaultButton.
                            if(style[1] == "WhiteButton")
                            {
                                return App.ResDictionary.GetAs<Style>("WhiteButton");
                            }
                            else if(style[1] == "DefaultButton" || style[1] == "BlackButton")
                            {
                                return App.ResDictionary.GetAs<Style>("DefaultButton");
                            }
                            
                            // Any other second part is used directly as a resource key, e.g.
                            // "x:PrimaryButton" looks up "PrimaryButton".
                            return style.Length == 2 ? App.ResDictionary.GetAs<Style>(style[1]) : default;
                        }
                    default:
                        {
                            // An enum value outside the four handled cases gives no style.
                            return null;
                        }
                }
            }
        }
        #endregion
        #endregion
    }
}
