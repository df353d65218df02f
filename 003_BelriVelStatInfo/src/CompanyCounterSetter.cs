/*
 * Turns counter readings into Counter entries of a CompanyInfo. Each id is shifted by the offset
 * fixed at construction, and readings equal to GenericCounter.UnmanagedValue are dropped.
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
            SetCounter(ccs, (int)cid, value);
        }

        public void SetCounter(CompanyInfo ccs, int cid, long value)
        {
            if (value == GenericCounter.UnmanagedValue) return;
            // With offset 100, id 3 and value 7 this appends Id 103, Count 7. ErrorValue readings
            // are still added.
            ccs.Items.Add(new CompanyCounter(_offset + cid, value));
        }
    }
}
