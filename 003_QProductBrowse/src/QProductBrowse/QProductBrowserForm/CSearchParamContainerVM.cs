using System;
using System.Windows.Input;

using BrowserControlLib.WPF.ViewModels;

namespace QProductBrowse.QProductBrowserForm
{
    /// <summary>
    /// View model which holds informations about search items in toolbox
    /// </summary>
    internal class CSearchParamContainerVM : CBaseViewModel
    {
        /// <summary>
        /// Wraps one search parameter in the toolbox and offers a command that hands it to the
        /// owner's delete delegate.
        /// </summary>
        private ISearchPropertyModel m_Model;
        private RelayCommand m_DeleteCmd;
        private DDeleteParam m_DeleteParamDelegate;

        public ISearchPropertyModel Model
        {
            get
            {
                return this.m_Model;
            }
            set
            {
                this.m_Model = value;
            }
        }

        public String Name
        {
            get
            {
                return this.m_Model.SearchProp.DisplayName;
            }
        }

        public String SubName
        {
            get
            {
                return this.m_Model.SearchProp.DisplaySubName;
            }
        }

        public ICommand DeleteCmd
        {
            get
            {
                return this.m_DeleteCmd;
            }
        }

        #region constructors
        /// <summary>
        /// Constructor - initialize values
        /// and item delete command
        /// </summary>
        /// <param name="pModel">Search item model</param>
        public CSearchParamContainerVM(ISearchPropertyModel pModel, DDeleteParam pDeleteDelegate)
        {
            this.m_Model = pModel;
            this.m_DeleteParamDelegate = pDeleteDelegate;
            // The command can always execute, so deleting is never disabled in the UI.
            this.m_DeleteCmd = new RelayCommand(param => this.DeleteCommandExecute(), param => this.AlwaysCanExecute());
        }
        #endregion

        #region command functions
        /// <summary>
        /// Hand this search item to the delete delegate
        /// </summary>
        private void DeleteCommandExecute()
        {
            // The current Model is passed, so the delegate gets the latest value if Model was
            // replaced after construction.
            this.m_DeleteParamDelegate(Model);
        }

        /// <summary>
        /// Always executes
        /// </summary>
        /// <returns></returns>
        private bool AlwaysCanExecute()
        {
            return true;
        }
        #endregion


    }
}
