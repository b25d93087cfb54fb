// Stand-in for the maker's BrowserControlLib.WPF.ViewModels.ProductDataInputVM: the operation point input
// of a product's processes (flow, pressure drop, velocity, adjustment, sound), one set per process id.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace BrowserControlLib.WPF.ViewModels
{
    public class ProductDataInputVM : CBaseViewModel
    {
        private class CProcessValues
        {
            public ProductDataInputValueVM flow, dp, velocity, adjustment, sound;
            public string alternativeFlowUnit;
        }

        private Dictionary<int, CProcessValues> m_processes = new Dictionary<int, CProcessValues>();
        private bool m_alternativeFlow;
        private bool m_settingData;

        /// <summary>Raised by the instance whose AlternativeFlowInUse changed (the sender).</summary>
        public static event EventHandler AlternativeFlowInUseChanged;

        /// <summary>Raised when the user edits the flow or the adjustment.</summary>
        public event EventHandler InputValueChanged;

        public string TemplateName { get; set; }

        public bool hasAdjustments { get; set; }

        public bool hasSoundData { get; set; }

        public bool AlternativeFlowInUse
        {
            get { return m_alternativeFlow; }
            set
            {
                if (m_alternativeFlow == value)
                    return;
                m_alternativeFlow = value;
                OnPropertyChanged("AlternativeFlowInUse");
                if (AlternativeFlowInUseChanged != null)
                    AlternativeFlowInUseChanged(this, EventArgs.Empty);
            }
        }

        public void initProcess(int processId, ProductDataInputValueVM flow, string alternativeFlowUnit,
            ProductDataInputValueVM dp, ProductDataInputValueVM velocity, ProductDataInputValueVM sound)
        {
            CProcessValues pv = new CProcessValues() {
                flow = flow, dp = dp, velocity = velocity, sound = sound,
                adjustment = new ProductDataInputValueVM() { IsEditable = true },
                alternativeFlowUnit = alternativeFlowUnit
            };
            flow.ValueChanged += inputChanged;
            pv.adjustment.ValueChanged += inputChanged;
            m_processes[processId] = pv;
        }

        public void setData(int processId, string qv, string dp, string ve, string adjustment, string sound)
        {
            CProcessValues pv;
            if (!m_processes.TryGetValue(processId, out pv))
                return;
            m_settingData = true;
            try
            {
                pv.flow.Value = qv;
                pv.dp.Value = dp;
                pv.velocity.Value = ve;
                if (!pv.adjustment.IsLocked)
                    pv.adjustment.Value = adjustment;
                pv.sound.Value = sound;
            }
            finally
            {
                m_settingData = false;
            }
        }

        public bool isAdjustmentLocked(int processId)
        {
            CProcessValues pv;
            return m_processes.TryGetValue(processId, out pv) && pv.adjustment.IsLocked;
        }

        public bool getAdjustment(int processId, out float adjustment)
        {
            CProcessValues pv;
            adjustment = 0;
            return m_processes.TryGetValue(processId, out pv) && parse(pv.adjustment.Value, out adjustment);
        }

        public bool getFlow(int processId, out float flow)
        {
            CProcessValues pv;
            flow = 0;
            return m_processes.TryGetValue(processId, out pv) && parse(pv.flow.Value, out flow);
        }

        private static bool parse(string s, out float value)
        {
            return float.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out value);
        }

        private void inputChanged(object sender, EventArgs e)
        {
            if (!m_settingData && InputValueChanged != null)
                InputValueChanged(this, EventArgs.Empty);
        }
    }
}
