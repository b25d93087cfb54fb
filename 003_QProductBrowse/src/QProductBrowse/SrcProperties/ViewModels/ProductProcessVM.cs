/*
 * Exposes one product process to a WPF view: a title, a technical diagram image, a sound spectrum
 * image and the operating data held in a ProductDataInputVM. Input reaches the IProcessProduct
 * either as a click point on the diagram or as a flow typed into the product data. Both paths end
 * in refreshDiagrams, which reads the resulting operation point back, writes it into ProductData
 * in this instance's own copy of the units and redraws both images. The selfChange counter blocks
 * refreshes while the view model is writing its own data. Every instance subscribes to a static
 * event in its constructor and must be disposed to unsubscribe.
 */
using System;
using QProductBrowse.Common;
using System.Drawing;
using QProductBrowse.Interfaces;
using ElmeTroSrv;
using BrowserControlLib.WPF.ViewModels;
using CUnits = QProductBrowse.Common.CUnits;

namespace QProductBrowse.SrcProperties.ViewModels
{
    public class ProductProcessVM : CBaseViewModel, IDisposable
    {
        #region Private members

        /// <summary>
        /// Reentry guard. While it is nonzero, refreshDiagrams, refreshDiagramsAdjusted and the
        /// flow-unit handler return at once, so data written by this class does not start another
        /// refresh.
        /// </summary>
        private short selfChange = 0;

        /// <summary>
        /// Holds a copy of the static CUnits class' data
        /// so that we can make changes to it without affecting
        /// the main application
        /// </summary>
        private CUnits processUnits;

        private processId m_processId;
        private string m_title;
        private bool m_soundSpectrum;
        private bool m_diagramClickable;
        /// <summary>
        /// Pending diagram click point. A value of 0 means that coordinate has not been received
        /// yet, and both are reset to 0 once the click has been applied.
        /// </summary>
        private int m_clickX, m_clickY;

        private CDiagram m_diagram;
        private Image m_diagramImg;
        /// <summary>
        /// Requested diagram size; refreshDiagrams skips an image whose size is empty.
        /// </summary>
        private Size m_diagramSz;

        private Image m_soundImg;
        private Size m_soundSz;

        private ProductDataInputVM m_prData;

        private IProcessProduct m_processProduct;
        private partClassId m_partClass;

        #endregion Private members

        #region Constructors

        /// <summary>
        /// Shared setup that runs first in every constructor. It subscribes to the static flow-unit
        /// event, which keeps this instance referenced until Dispose, and it works on a copy of the
        /// current units.
        /// </summary>
        private ProductProcessVM()
        {
            ProductDataInputVM.AlternativeFlowInUseChanged += new EventHandler(ProductDataInputVM_AlternativeFlowInUseChanged);

            //Use a clone to be able to change values without affecting the main application
            processUnits = (CUnits)CUnits.current.Clone();

            // Only a default; the public constructor overwrites it through setIsClickable.
            m_diagramClickable = true;
        }

        protected ProductProcessVM(IProcessProduct processProduct)
            : this()
        {
            m_clickX = m_clickY = 0;
            m_processProduct = processProduct;

            // Both images default to 256 by 256 until the view sets its own sizes.
            m_diagramSz = new System.Drawing.Size(256, 256);
            m_soundSz = new System.Drawing.Size(256, 256);
        }

        public ProductProcessVM(partClassId pcid, processId processId, IProcessProduct processProduct)
            : this(processProduct)
        {
            m_partClass = pcid;
            m_processId = processId;

            Title = CCommonUtils.localizedProcessName(processId);

            initProductData();
            setIsClickable();
        }
        #endregion Constructors

        #region Properties

        public string Title
        {
            get { return m_title; }
            set
            {
                m_title = value;
                OnPropertyChanged("Title");
            }
        }

        public Image DiagramImage { get { return m_diagramImg; } }

        /// <summary>
        /// Setting either image size calls refreshDiagrams, which also applies a click if both
        /// coordinates are pending.
        /// </summary>
        public Size DiagramImageSize
        {
            get { return m_diagramSz; }
            set
            {
                m_diagramSz = value;
                refreshDiagrams();
            }
        }

        public Image SoundSpectrumImage { get { return m_soundImg; } }

        public Size SoundSpectrumImageSize
        {
            get { return m_soundSz; }
            set
            {
                m_soundSz = value;
                refreshDiagrams();
            }
        }

        /// <summary>
        /// When the coordinates are set one at a time, the first setter's refresh returns early
        /// because only one coordinate is positive, and the second setter applies the click.
        /// Example: setting X = 120 gives a refresh that exits. Setting Y = 80 afterwards sends
        /// (120, 80) to setOperationPoint, and both coordinates return to 0.
        /// </summary>
        public int DiagramClickPointX
        {
            get { return m_clickX; }
            set
            {
                m_clickX = value;
                refreshDiagrams();
            }
        }

        public int DiagramClickPointY
        {
            get { return m_clickY; }
            set
            {
                m_clickY = value;
                OnPropertyChanged("DiagramClickPointY");
                refreshDiagrams();
            }
        }

        public bool SoundSpectrumVisible
        {
            get { return m_soundSpectrum; }
            set
            {
                m_soundSpectrum = value;
                OnPropertyChanged("SoundSpectrumVisible");
            }
        }

        public bool DiagramClickable
        {
            get { return m_diagramClickable; }
            set
            {
                m_diagramClickable = value;
                OnPropertyChanged("DiagramClickable");
            }
        }

        public CDiagram Diagram { get { return m_diagram; } private set { m_diagram = value; } }

        public ProductDataInputVM ProductData
        {
            get { return m_prData; }
            set
            {
                m_prData = value;
                OnPropertyChanged("ProductData");
            }
        }

        public processId ProcessId { get { return m_processId; } }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Applies a complete pending click, then copies the current operation point into
        /// ProductData and redraws the images. When only one coordinate is positive, it returns
        /// before anything is read or drawn, which leaves the other coordinate to arrive.
        /// </summary>
        public void refreshDiagrams()
        {
            if (selfChange != 0) return;

            if (m_clickX > 0 && m_clickY > 0)
            {
                // An adjustment is forwarded only when ProductData has it locked and can return
                // its value; otherwise null is passed.
                float? adjust = null; float adj;
                if (ProductData.isAdjustmentLocked((int)m_processId)
                    && ProductData.getAdjustment((int)m_processId, out adj))
                {
                    adjust = adj;
                }

                m_processProduct.setOperationPoint(m_processId,
                    m_clickX, m_clickY, m_diagramSz, adjust);

                // Clearing the point after use means later refreshes only read and redraw.
                m_clickX = m_clickY = 0;
            }
            else if (m_clickX > 0 || m_clickY > 0) return;

            COperationPoint op;
            if (m_processProduct.getOperationPoint(m_processId, out op))
            {
                // Raised around setData so that any nested call to refreshDiagrams from events
                // fired during setData returns at once.
                selfChange = 1;
                float qv, dp, ve;
                // Values come out in the cloned units, so a flow-unit switch on this instance
                // changes only what this view shows.
                op.getPresentationValues(out qv, out dp, out ve, processUnits);

                // Adjustment is formatted with one decimal and total sound with none, using the
                // current culture. For example, 2.46 becomes 2.5 and 41.6 becomes 42.
                ProductData.setData((int)m_processId,
                    processUnits.qvToString(m_processId, qv),
                    processUnits.dpToString(m_processId, dp),
                    processUnits.veToString(m_processId, ve),
                    op.adjustment.ToString("F1"),
                    op.totalSound.ToString("F0"));
                selfChange = 0;
            }

            // Size.IsEmpty is true only for 0 by 0, so a size with just one zero side is still
            // requested.
            if (m_diagramSz.IsEmpty == false)
            {
                // The product replaces both the diagram object and its image; only the image
                // raises a change notification.
                m_processProduct.getTechDiagram(m_processId, out m_diagram, out m_diagramImg, m_diagramSz);
                OnPropertyChanged("DiagramImage");
            }

            if (m_soundSz.IsEmpty == false)
            {
                m_processProduct.getSoundGraph(m_processId, out m_soundImg, m_soundSz);
                OnPropertyChanged("SoundSpectrumImage");
            }
        }

        /// <summary>
        /// Recomputes the operation point at its current flow so that a changed locked adjustment
        /// takes effect. A pending click coordinate takes precedence and is left to
        /// refreshDiagrams.
        /// </summary>
        public void refreshDiagramsAdjusted()
        {
            if (selfChange != 0) return;

            if (m_clickX > 0 || m_clickY > 0)
            {
                refreshDiagrams();
            }
            else
            {
                COperationPoint op;
                if (m_processProduct.getOperationPoint(m_processId, out op))
                {
                    float? adjust = null; float adj;
                    if (ProductData.isAdjustmentLocked((int)m_processId)
                        && ProductData.getAdjustment((int)m_processId, out adj))
                    {
                        adjust = adj;
                    }

                    // Feeds the existing flow back in, so only the adjustment can move the point.
                    m_processProduct.setAdjustedOperationPoint(m_processId, op.qv_ls, adjust);

                    refreshDiagrams();
                }
            }
        }

        public override string ToString()
        {
            return Title;
        }

        /// <summary>
        /// Two view models are equal when they show the same process id, whatever product they
        /// belong to. Any other object falls back to the base Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            ProductProcessVM pr = obj as ProductProcessVM;
            if (pr == null) return base.Equals(obj);

            return pr.ProcessId == ProcessId;
        }

        /// <summary>
        /// Hashes the same field that Equals compares, which keeps the two consistent.
        /// </summary>
        public override int GetHashCode()
        {
            return m_processId.GetHashCode();
        }

        /// <summary>
        /// Instances must be disposed before they are dropped, or the static event keeps calling
        /// them. A new delegate for the same method and instance compares equal, so this removes
        /// the handler added in the constructor.
        /// </summary>
        public virtual void Dispose()
        {
            ProductDataInputVM.AlternativeFlowInUseChanged -= new EventHandler(ProductDataInputVM_AlternativeFlowInUseChanged);
        }
        #endregion Methods

        #region Private methods
        /// <summary>
        /// Builds the input view model with selfChange raised, and the finally block resets the
        /// guard to 0 even if an exception is thrown. Only the air terminal process gets unit
        /// labels, a template and the input-change handler. For any other process, ProductData is a
        /// ProductDataInputVM on which initProcess is never called.
        /// </summary>
        private void initProductData()
        {
            try
            {
                //Avoid updates while initializing
                selfChange++;

                ProductDataInputVM ep = new ProductDataInputVM();
                // This may raise the static AlternativeFlowInUseChanged event; this instance
                // ignores it because selfChange is raised.
                ep.AlternativeFlowInUse = QProductProperties.HostedProductProperties.AlternativeAirFlowUnitUsed;

                string airQvUnit = string.Empty;
                string liquidQvUnit = string.Empty;
                string airDpUnit = string.Empty;
                string airVeUnit = string.Empty;

                switch (m_processId)
                {
                    case processId.processAirTerminal:

                        // Labels are read from the clone before airQvUnitId is reassigned below,
                        // so the flow label names the unit the clone had on entry.
                        ElmeTroSrv.CUnits.getUnitLabel(processUnits.airQvUnitId, ref airQvUnit, false);
                        ElmeTroSrv.CUnits.getUnitLabel(unitId.UNIT_qvLs, ref liquidQvUnit, false);
                        ElmeTroSrv.CUnits.getUnitLabel(processUnits.airDpUnitId, ref airDpUnit, false);
                        ElmeTroSrv.CUnits.getUnitLabel(processUnits.airVeUnitId, ref airVeUnit, false);

                        // With the alternative flow in use, UNIT_qvLs is used; otherwise the
                        // application's current air flow unit is used.
                        processUnits.airQvUnitId = ep.AlternativeFlowInUse
                            ? unitId.UNIT_qvLs : CUnits.current.airQvUnitId;

                        // Flow is editable only for the six part classes listed here.
                        bool usesSoundData =
                            m_partClass == partClassId.partATVConical
                            || m_partClass == partClassId.partATVConLouvred
                            || m_partClass == partClassId.partATVRectangular
                            || m_partClass == partClassId.partATVRectLouvred
                            || m_partClass == partClassId.partFMBoxSizeCon
                            || m_partClass == partClassId.partFMBoxSizeRect;

                        ep.TemplateName = "AirTerminal";
                        ep.InputValueChanged += new EventHandler(ProductProcessVM_InputValueChanged);
                    
                        // The arguments are, in order: the flow value, the fixed UNIT_qvLs label
                        // as plain text, the dp value, the ve value and a sound value labelled
                        // Lp10A.
                        ep.initProcess((int)m_processId
                            , new ProductDataInputValueVM()
                            {
                                UnitLabel = airQvUnit,
                                IsEditable = usesSoundData
                            }
                            , liquidQvUnit//not editable
                            , new ProductDataInputValueVM() { UnitLabel = airDpUnit }
                            , new ProductDataInputValueVM() { UnitLabel = airVeUnit }
                            , new ProductDataInputValueVM() { UnitLabel = "Lp10A" }
                        );
                        break;
                }

                // Assigned last so the view is notified once, with a fully set-up object.
                ProductData = ep;
            }
            finally
            {
                selfChange = 0;
            }
        }

        /// <summary>
        /// Only the air terminal, supply air and extract air diagrams accept clicks. The field is
        /// written directly, so no DiagramClickable notification is raised.
        /// </summary>
        private void setIsClickable()
        {
            if (m_processId == processId.processAirTerminal
                || m_processId == processId.processSupplyAir
                || m_processId == processId.processExtractAir)
            {
                m_diagramClickable = true;
            }
            else
            {
                m_diagramClickable = false;
            }
        }

        #endregion Private methods

        #region Event handlers

        /// <summary>
        /// Handles a flow typed into ProductData. The flow is converted with convertQvUnits using
        /// the direction flag true. Only if reading and conversion both succeed does it move the
        /// operation point to that flow, with any locked adjustment, and refresh. The converted
        /// value goes where refreshDiagramsAdjusted passes op.qv_ls.
        /// </summary>
        private void ProductProcessVM_InputValueChanged(object sender, EventArgs e)
        {
            float flowQvLs;
            if (ProductData.getFlow((int)m_processId, out flowQvLs))
            {
                double qvls = flowQvLs;
                if (processUnits.convertQvUnits(m_processId, true, ref qvls))
                {
                    float? adjust = null; float adj;
                    if (ProductData.isAdjustmentLocked((int)m_processId)
                        && ProductData.getAdjustment((int)m_processId, out adj))
                    {
                        adjust = adj;
                    }

                    m_processProduct.setAdjustedOperationPoint(m_processId, (float)qvls, adjust);
                    refreshDiagrams();
                }
            }
        }

        /// <summary>
        /// The event is static, so every undisposed instance receives it from any
        /// ProductDataInputVM, and sender is cast without a check. The guard skips it while this
        /// instance is building its own ProductData.
        /// </summary>
        private void ProductDataInputVM_AlternativeFlowInUseChanged(object sender, EventArgs e)
        {
            if (selfChange != 0) return;

            //Assumes that only air terminal products may use m3/h or other similar
            //airq_vunits instread of l/s. Need to change this if that is not the case.
            processUnits.airQvUnitId = ((ProductDataInputVM)sender).AlternativeFlowInUse ? unitId.UNIT_qvLs : CUnits.current.airQvUnitId;
            refreshDiagrams();
        }

        #endregion Event handlers
    }
}
