/*
 * Gives each wizard page a Summary, the shared Model with its Contents list, and an ErrorMessage
 * field. PropertyChanged starts with an empty handler, so OnPropertyChanged can raise it without a
 * null check.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace PSCCleaner
{
    public abstract class PageViewModelBase : INotifyPropertyChanged
    {
        public abstract string Summary { get; }
        public Model model { get; set; }

        public event PropertyChangedEventHandler PropertyChanged = (sender, e) => { };
        /// <summary>
        /// Being a plain field, setting it raises no PropertyChanged.
        /// </summary>
        public string ErrorMessage = string.Empty;

        public PageViewModelBase(Model model)
        {
            this.model = model;
        }

        public ObservableCollection<string> Contents
        {
            get
            {
                return this.model.Contents;
            }
        }

        protected virtual void OnPropertyChanged(string name)
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
