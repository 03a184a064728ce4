/*
 * Pairs an RFID, an NLIS ID and a PIC with a duplicate-free list of exception details, and both
 * constructors leave every field non-null.
 */
namespace NLISConnect
{
    public class ExceptionLookup
    {
        public string rfid;
        public string nlisid;
        public string pic;
        public ExceptionDetailsArrayList exceptions;

        /// <summary>
        /// A null argument becomes an empty string, so callers can read the identifiers without
        /// checking for null.
        /// </summary>
        public ExceptionLookup(string RFID, string NLISID, string PIC)
        {
            if (RFID == null)
                rfid = string.Empty;
            else
                rfid = RFID;

            if (NLISID == null)
                nlisid = string.Empty;
            else
                 nlisid = NLISID;

            if (PIC == null)
                pic = string.Empty;
            else
                pic = PIC;

            exceptions = new ExceptionDetailsArrayList();
        }

        /// <summary>
        /// Leaves the object in the same state as passing three nulls to the other constructor.
        /// </summary>
        public ExceptionLookup()
        {
            rfid = "";
            nlisid = "";
            pic = "";
            exceptions = new ExceptionDetailsArrayList();
        }
    }
}
