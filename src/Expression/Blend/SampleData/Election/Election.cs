using System;
using System.Windows;
using System.ComponentModel;
namespace Expression.Blend.SampleData.Election
{
    // To significantly reduce the sample data footprint in your production application, you can set
    // the DISABLE_SAMPLE_DATA conditional compilation constant and disable sample data at runtime.
    #if DISABLE_SAMPLE_DATA
    #else
    public class Election : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public Election() 
        {
            try
            {
                Uri resourceUri = new Uri("/MultiPointVote;component/SampleData/Election/Election.xaml", UriKind.Relative);
                if (Application.GetResourceStream(resourceUri) != null)
                {
                    Application.LoadComponent(this, resourceUri);
                }
            }
            catch (Exception)
            {
            }
        }
        private Candidate _Candidate = new Candidate();
        public Candidate Candidate
        {
            get{ return this._Candidate;}
        }
    }
    #endif
}
