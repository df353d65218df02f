/*
 * Adds per-company counters to a CompanyInfo, shifting every counter id by an offset fixed at
 * construction and dropping values marked unmanaged.
 */
namespace BelriVel.StatInfo
{
    public class CompanyCounterSetter
    {
        private int _offset;

        public CompanyCounterSetter(int countersOffset)
        {
            _offset = countersOffset;
        }
        
        public void SetCompanyCounter(CompanyInfo ccs, CounterId cid, long value)
        {
            SetCounter(ccs,(int) cid, value);
        }

        public void SetCounter(CompanyInfo ccs, int cid, long value)
        {          
            if (value == GenericCounter.UnmanagedValue)
            {//Not supported count
                return;
            }

            // Example: offset 1000 and cid 5 store Id 1005.
            ccs.Items.Add(new CompanyCounter(_offset + cid, value));
        }

    }


}
