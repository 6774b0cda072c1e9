/*
 * Base view model for a home dashboard virtual tour section, exposing discover and show-all
 * commands, an image path string, show-all visibility defined by subclasses, and the tracking
 * screen name.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class DXVirtualTourViewModelBase : ViewModelBase 
    {
        private readonly int _positionOnScreen;

        public ICommand DiscoverButtonCommand { get; }
        public ICommand ShowAllCommand { get; }

        public virtual bool IsShowAllVisible { get; }

        public string ImageSource { get; }

        #region Tracking Info Related Members

        public override string TrackingScreenName => _trackingScreenName;

        #endregion
    }
}
