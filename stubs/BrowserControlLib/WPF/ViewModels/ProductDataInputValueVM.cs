// Stand-in for the maker's BrowserControlLib.WPF.ViewModels.ProductDataInputValueVM: one value of the
// product data input (text, unit label, editable, locked).
namespace BrowserControlLib.WPF.ViewModels
{
    public class ProductDataInputValueVM : CBaseViewModel
    {
        private string m_value = "";
        private bool m_locked;

        public string UnitLabel { get; set; }

        public bool IsEditable { get; set; }

        /// <summary>A locked value is kept when the operation point moves.</summary>
        public bool IsLocked
        {
            get { return m_locked; }
            set { m_locked = value; OnPropertyChanged("IsLocked"); }
        }

        public string Value
        {
            get { return m_value; }
            set
            {
                if (m_value == value)
                    return;
                m_value = value ?? "";
                OnPropertyChanged("Value");
                if (ValueChanged != null)
                    ValueChanged(this, System.EventArgs.Empty);
            }
        }

        internal event System.EventHandler ValueChanged;
    }
}
