/*
 * Reacts to each StateEntered event from the state machine, which the constructor subscribes to,
 * by checking the client deprecation the event carries. An unsupported iOS build gets an alert
 * after which the app quits whether or not the user accepts, the accept path opening the store
 * first. Otherwise, when the deprecation has changed and a newer iOS version is available, a soft
 * alert with the server's message offers the store. The latest deprecation is kept in
 * _deprecation, which CloseSoftDeprecationPopupHandler reads.
 */
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using BradeNor;
using BradeNor.Resources;
using LORVINOR.Utilities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.Services
{
    public partial class DeprecationService : IDeprecationService
    {
        private readonly IDialogService _dialogService;
        private readonly IKVPStoreService _kvpStoreService;
        private ClientDeprecation? _deprecation;
        private bool _isUnsupportedPopupShown;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DeprecationService(IStateMachine stateMachine, IDialogService dialogService, IKVPStoreService kvpStoreService)
		{
            stateMachine.StateEntered += OnStateEntered;
            _dialogService = dialogService;
            _kvpStoreService = kvpStoreService;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OpenAppStore()
        {
            // The launch task is discarded, so the caller does not wait for the store to open and
            // any failure of that task goes unobserved.
            _ = Launcher.OpenAsync(new Uri(Constants.URL_STORE));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CloseSoftDeprecationPopupHandler()
        {
            // Clears all key-value store data when no deprecation has arrived yet or the latest
            // one does not ask for the soft popup; the clearing task is not awaited.
            var httpHelperResult = _deprecation;
            if (httpHelperResult == null || !httpHelperResult.ShowSoftDeprecationPopup)
                _= _kvpStoreService.RemoveAllData();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private async void OnStateEntered(object a, LORVINOR.Core.EventArg<LORVINOR.Core.ClientDeprecation> e)
        {
            ClientDeprecation deprecation = e.Arg;
            // Normalises a missing feature list to an empty one before anything else reads it.
            deprecation.DeprecatedFeatures ??= new List<DeprecatedFeature>();
            // The change check runs before _deprecation is replaced with the new value.
            bool deprecationChanged = await HasDeprecationChanged(deprecation).ConfigureAwait(true);

            _deprecation = deprecation;
            _isUnsupportedPopupShown = false;
            if (IsUnsupported(OsType.iOS, deprecation) && !_isUnsupportedPopupShown)
            {
                _isUnsupportedPopupShown = true;
                var response = await _dialogService.ShowAlertAsync(new AlertData{
                    Title = Strings.NewUpdateTitle,
                    Message = Strings.UnsupportedSoftwareMessage,
                    AcceptButtonTitle = Strings.NewUpdateAccept,
                    HasCancelButton = true
                }).ConfigureAwait(true);
                if (response == DialogResult.Accept)
                {
                    OpenAppStore();
                    Application.Current?.Quit();
                }
                else
                {
                    Application.Current?.Quit();
                }
            }
            else if (deprecationChanged && deprecation.HasNewVersionAvailable(OsType.iOS))
            {
                var response = await _dialogService.ShowAlertAsync(new AlertData
                {
                    Title = Strings.NewUpdateTitle,
                    Message = deprecation.SoftDeprecationMessage,
                    AcceptButtonTitle = Strings.NewUpdateAccept,
                    HasCancelButton = true
                }).ConfigureAwait(true);

                if (response == DialogResult.Accept)
                    OpenAppStore();
            }
        }
    }

}
