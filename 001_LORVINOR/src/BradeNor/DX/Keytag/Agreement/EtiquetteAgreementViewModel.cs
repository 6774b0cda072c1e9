/*
 * State for an agreement screen: whether the agree button is enabled, the agree and cancel
 * commands, and a list of title and description entries.
 */
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace BradeNor.DX.Keytag.Agreement
{
    public class EtiquetteAgreementViewModel : ViewModelBase, IDisposable
    {
        private readonly IPFX _pfxService;
        private readonly Action _agreeAction;
        private bool _isAgreeEnabled;
        
        public void Dispose()
        {
        }

        public bool IsAgreeEnabled
        {
            get => _isAgreeEnabled;
            set => SetAndRaisePropertyChanged(ref _isAgreeEnabled, value);
        }

        public ICommand AgreeCommand { get; }
        public ICommand CancelCommand { get; }
        /// <summary>
        /// Entries are nullable structs, so any single entry may hold no value.
        /// </summary>
        public List<AgreementDescription?> Items { get; set; }
        private string AgreementHsspListTitle;
        private string AgreementHsspListDescription;
    }

    /// <summary>
    /// A value type, so each assignment or list read copies both strings' references rather than
    /// sharing one instance.
    /// </summary>
    public struct AgreementDescription
    {
        public string Title { get; set; }
        public string Description { get; set; }
    }
}
