// Stand-in for the maker's BrowserControlLib.WPF.ViewModels.CBaseViewModel: the base of the view models,
// a plain INotifyPropertyChanged.
using System.ComponentModel;

namespace BrowserControlLib.WPF.ViewModels
{
    public class CBaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual string OnValidate(string propertyName)
        {
            return null;
        }
    }
}
