using System.Windows;
using System.ComponentModel;
namespace Expression.Blend.SampleData.Election
{
    // To significantly reduce the sample data footprint in your production application, you can set
    // the DISABLE_SAMPLE_DATA conditional compilation constant and disable sample data at runtime.
    #if DISABLE_SAMPLE_DATA
    #else
    public class CandidateItem : INotifyPropertyChanged
    {
        private string _Name = string.Empty;
        public string Name
        {
            get
            {
                return this._Name;
            }
    
            set
            {
                if (this._Name != value)
                {
                    this._Name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }
        
        private double _Number = 0.0;
        public double Number
        {
            get
            {
                return this._Number;
            }
    
            set
            {
                if (this._Number != value)
                {
                    this._Number = value;
                    this.OnPropertyChanged("Number");
                }
            }
        }
        
        private double _Votes = 0.0;
        public double Votes
        {
            get
            {
                return this._Votes;
            }
    
            set
            {
                if (this._Votes != value)
                {
                    this._Votes = value;
                    this.OnPropertyChanged("Votes");
                }
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
    
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    #endif
}
