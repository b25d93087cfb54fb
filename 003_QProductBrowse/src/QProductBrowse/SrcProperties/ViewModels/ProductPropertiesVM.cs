/*
 * Builds the state of a properties panel for one product model: whether the links and the
 * properties section are visible, plus one ProductProcessVM for each process the model offers.
 * init(model) swaps in a new model, can carry over its process data, rebuilds the process list and
 * picks the selected process. The previously active process is kept when the new model still has
 * it. The active process is tracked as an int process id, where 0 means none, and selecting a
 * process refreshes its diagrams.
 */
using System;
using System.Collections.Generic;
using QProductBrowse.Interfaces;
using QProductBrowse.Properties;
using QProductBrowse.Common;
using System.Linq;
using ElmeTroSrv;
using BrowserControlLib.WPF.ViewModels;

namespace QProductBrowse.SrcProperties.ViewModels
{
    class ProductPropertiesVM : CBaseViewModel
    {
        /// <summary>
        /// Static, so all instances share it. It holds the active process captured at the start of
        /// the last initProcesses call.
        /// </summary>
        private static int m_previousProcess = 0;
        private int m_activeProcess;

        private bool m_webLink;
        private bool m_designSw;
        private bool m_properties;
        private bool m_firstRun;
        private List<ProductProcessVM> m_processes;
        private IProductPropertiesItem m_model;
        /// <summary>
        /// Holds whatever the view binds; only a ProductProcessVM value sets ActiveProcess.
        /// </summary>
        private Object m_selectedProcess;

        public ProductPropertiesVM()
            : base()
        {
            // init() runs before the fields below are set, so m_firstRun is still false there and
            // its empty rebuild selects nothing. The constructor then clears ActiveProcess and
            // marks the next model load as the first run.
            init();
            m_activeProcess = 0;
            m_firstRun = true;
        }

        public int ActiveProcess
        {
            get { return m_activeProcess; }
            set { m_activeProcess = value; }
        }

        public bool WebLinkVisible
        {
            get { return m_webLink; }
            set
            {
                m_webLink = value;
                OnPropertyChanged("WebLinkVisible");
            }
        }

        public bool DesignSoftwareVisible
        {
            get { return m_designSw; }
            set
            {
                m_designSw = value;
                OnPropertyChanged("DesignSoftwareVisible");
            }
        }

        public bool PropertiesVisible
        {
            get { return m_properties; }
            set
            {
                m_properties = value;
                OnPropertyChanged("PropertiesVisible");
            }
        }

        public List<ProductProcessVM> Processes
        {
            get { return m_processes; }
            private set
            {
                m_processes = value;
                OnPropertyChanged("Processes");
            }
        }

        public Object PropertyObject { get { return m_model; } }

        public Object SelectedProcess
        {
            get { return m_selectedProcess; }
            // Selecting a ProductProcessVM makes its process id active and redraws its diagrams.
            // Null or any other type sets ActiveProcess to 0.
            set
            {
                m_selectedProcess = value;
                OnPropertyChanged("SelectedProcess");
                ProductProcessVM pvm = m_selectedProcess as ProductProcessVM;

                if (pvm != null)
                {
                    ActiveProcess = (int)pvm.ProcessId;
                    pvm.refreshDiagrams();
                }
                else
                {
                    ActiveProcess = 0;
                }
            }
        }

        /// <summary>
        /// Replaces the model and rebuilds everything; it throws on null and otherwise returns
        /// true. With preserveOp and an earlier model, the old process info is copied into the new
        /// model first. The rebuild then no longer counts as a first run, so the previous active
        /// process is kept if it is still present.
        /// </summary>
        public bool init(IProductPropertiesItem model, bool preserveOp = true)
        {
            if (model == null)
                throw new ArgumentNullException("model");

            if (preserveOp && m_model != null)
            {
                m_firstRun = false;
                model.processInfo.copyProcessFrom(m_model.processInfo);
            }
            m_model = model;

            OnPropertyChanged("PropertyObject");
            PropertiesVisible = m_model.hasProperties;

            initLinkVisibilities();
            initProcesses(m_model.processInfo.processIds);

            // Reapplies the selected process's operation point at its current flow, so
            // carried-over data is recomputed with any locked adjustment.
            if (SelectedProcess != null)
                ((ProductProcessVM)SelectedProcess).refreshDiagramsAdjusted();

            return true;
        }

        /// <summary>
        /// Resets to an empty state with no model. initProcesses reads m_model only inside its loop
        /// and for a single process, so an empty list never reads it.
        /// </summary>
        public bool init()
        {
            WebLinkVisible = false;
            DesignSoftwareVisible = false;
            PropertiesVisible = false;
            initProcesses(new List<processId>());
            return true;
        }

        /// <summary>
        /// Selects the process whose id equals m_activeProcess through SelectedProcess, which also
        /// refreshes it. If nothing matches, the current selection is left as it is.
        /// </summary>
        private void applyActiveProcess()
        {
            var process = m_processes.Where(pr => (int)pr.ProcessId == m_activeProcess).FirstOrDefault();

            if (process != null)
            {
                SelectedProcess = process;
            }
        }

        /// <summary>
        /// Looks up the product's default process. A missing cooling or heating default is retried
        /// once with the other of the two. Example: a Heating default with the list [Cooling,
        /// SupplyAir] gives Cooling on pass 2. Any other missing default is searched again
        /// unchanged, and ActiveProcess becomes 0. Without a model or product item, ActiveProcess
        /// is not changed.
        /// </summary>
        private void initDefaultProcess()
        {
            if (m_model == null) return;

            if (m_model.productItem == null) return;

            processId defPr = CProductItemUtils.defaultProcessIdOf(m_model.productItem);
            ProductProcessVM pr = null;

            int passIndx = 0;
            do
            {
                passIndx++;

                if (passIndx == 2)
                {
                    if (defPr == processId.processCooling ||
                        defPr == processId.processHeating)
                    {
                        defPr = defPr == processId.processCooling
                          ? processId.processHeating : processId.processCooling;
                    }
                }

                pr = m_processes.Where(p => p.ProcessId == defPr).FirstOrDefault();
            } while (pr == null && passIndx < 2);

            if (pr != null)
            {
                ActiveProcess = (int)pr.ProcessId;
            }
            else
            {
                ActiveProcess = 0;
            }
        }

        private void initProcesses(List<processId> processList)
        {
            List<ProductProcessVM> procList = new List<ProductProcessVM>();

            // Stays true only if the list is non-empty and does not contain the currently active
            // process.
            bool firstProcessChoice = processList.Count > 0;
            m_previousProcess = m_activeProcess;

            foreach (processId pr in processList)
            {
                if (m_activeProcess != 0 && (int)pr == m_activeProcess)
                {
                    firstProcessChoice = false;
                }

                // Each process view model gets the model itself as its IProcessProduct.
                ProductProcessVM spv = new ProductProcessVM(m_model.productItem.pcId(), pr, (IProcessProduct)m_model);

                spv.SoundSpectrumVisible = m_model.hasSoundData(pr);

                if (CProductItemUtils.isFlowProductItem(m_model.productItem))
                {
                    spv.ProductData.hasAdjustments = m_model.processInfo.flowProduct.hasAdjustment(pr);
                    spv.ProductData.hasSoundData = m_model.processInfo.flowProduct.hasSoundData(pr);
                }
                else if (CProductItemUtils.isAHUProductItem(m_model.productItem))
                {
                    // For AHU products, the supply air process uses supply air sound data and
                    // every other process uses extract air sound data.
                    spv.ProductData.hasSoundData =
                        pr == processId.processSupplyAir
                        ? m_model.processInfo.ahuProduct.hasSupplyAirSoundData()
                        : m_model.processInfo.ahuProduct.hasExtractAirSoundData();
                }

                procList.Add(spv);
            }

            // The only process of a pipe component gets the general process title.
            if (procList.Count == 1)
            {
                bool isPipePart = CProductItemUtils.isPipeComponentProductItem(m_model.productItem);

                if (isPipePart)
                    procList[0].Title = Resources.Process_General;
            }
            
            // Old view models are disposed, which unsubscribes their static event handlers, before
            // the list is replaced.
            if (Processes != null)
            {
                foreach (ProductProcessVM spvm in Processes)
                {
                    spvm.Dispose();
                }

                Processes.Clear();
            }

            Processes = new List<ProductProcessVM>(procList);

            // use default process
            if (m_previousProcess != 0 &&
                firstProcessChoice || m_firstRun)
            {
                // Reached when (previous != 0 && firstProcessChoice) || m_firstRun holds, since &&
                // binds tighter. This happens on a first run, or when a previously active process
                // is missing from the new list. Example: previous Heating with the new list
                // [Cooling] picks the default, while [Heating, Cooling] keeps Heating.
                initDefaultProcess();
            }
            else
            {
                // Keeps the previous active process, or 0 if there was none, in which case
                // applyActiveProcess finds nothing to select.
                m_activeProcess = m_previousProcess;
            }

            applyActiveProcess();
        }

        /// <summary>
        /// The links of the model shown; one it does not have is hidden.
        /// </summary>
        private void initLinkVisibilities()
        {
            WebLinkVisible = m_model.hasWebLink;

            DesignSoftwareVisible = m_model.hasDesignSoftware;
        }
    }
}
