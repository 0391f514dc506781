using System.Windows;
using System.Collections.ObjectModel;
namespace Expression.Blend.SampleData.Election
{
    #if DISABLE_SAMPLE_DATA
    #else
    public class Candidate : ObservableCollection<CandidateItem>
    { 
        public Candidate()
        {
        }
    }
    #endif
}
