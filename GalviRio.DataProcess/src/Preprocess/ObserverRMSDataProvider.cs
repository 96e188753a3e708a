/*
 * ComputeRMS does no computation and returns true on every call, and the class holds no state.
 */
using GalviRio.Model;
using GalviRio.DataProcess.Model;
using Survey.Core.Alignment.Model;
namespace GalviRio.DataProcess.Preprocess
{
    public class ObserverRMSDataProvider
    {
        
        
        public bool ComputeRMS()
        {
            return true;
        }
    }
}
