/*
 * Holds two groups of four public string fields, one prefixed cust and one dist, filled either all
 * at once by the full constructor or one by one after the empty constructor.
 */
namespace WorkBench
{
    public class CertificateDetails
    {
        public string custName = "";
        public string custPh = "";
        public string custContact = "";
        public string custPO = "";

        public string distName = "";
        public string distPh = "";
        public string distContact = "";
        public string distInv = "";

        /// <summary>
        /// Leaves every field at its empty-string initialiser, so a default instance has no null
        /// fields.
        /// </summary>
        public CertificateDetails()
        {        
        }

        /// <summary>
        /// Stores each argument as given with no checks, so a null argument leaves that field null.
        /// </summary>
        public CertificateDetails(string custName, string custPh, string custContact, string custPO, string distName, string distPh, string distContact, string distInv)
        {
            this.custName = custName;
            this.custPh = custPh;
            this.custContact = custContact;
            this.custPO = custPO;

            this.distName = distName;
            this.distPh = distPh;
            this.distContact = distContact;
            this.distInv = distInv;
        }
    }
}
