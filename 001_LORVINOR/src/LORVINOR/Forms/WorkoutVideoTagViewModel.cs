/*
 * Represents one video attribute tag with two-stage selection. ToggleCommand flips the pending
 * IsSelected, Apply commits it to IsVisibleSelected, and Reset restores the pending value from the
 * last committed one. Toggles made after the last Apply are discarded by Reset.
 */
using System;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Models;
using static LORVINOR.Models.ExerciseVideoAttribute;
using LORVINOR.Core.Extensions;

namespace LORVINOR.Forms
{
    public partial class WorkoutVideoTagViewModel : ViewModelBase
    {
        #region Private Members
        private int _priority;
        private ExerciseVideoAttribute _attribute;
        private bool isSelected;
        private bool isVisibleSelected;
        #endregion

        #region Public Properties

        #region Bindable Properties
        public int Priority { get => _priority; set => SetProperty(ref _priority, value); }
        public CategoryTypes CategoryType { get; }
        public ExerciseVideoAttribute Attribute { get => _attribute; private set => SetProperty(ref _attribute, value); }

        /// <summary>
        /// A new command is created on every read and flips IsSelected each time it runs.
        /// </summary>
        public ICommand ToggleCommand => new ExtendedCommand(ToggleHandler, this);

        public bool IsSelected
        {
            get => isSelected;
            set => SetProperty(ref isSelected, value);
        }
        public bool IsVisibleSelected
        {
            set => SetProperty(ref isVisibleSelected, value);
        }
        #endregion
        #endregion

        #region Public Methods

        /// <summary>
        /// Commits the pending choice, e.g. after toggling on, both flags become true.
        /// </summary>
        public void Apply()
        {
            IsVisibleSelected = IsSelected;
        }

        /// <summary>
        /// Discards pending changes: toggled on but never applied, IsSelected returns to false.
        /// </summary>
        public void Reset()
        {
            IsSelected = isVisibleSelected;
        }
        #endregion

        #region Private Methods

        private void ToggleHandler()
        {
            IsSelected = !IsSelected;
        }
        #endregion
    }
}
