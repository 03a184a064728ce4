/*
 * A typed list of exception details whose Add skips any entry that repeats a program and code
 * already held.
 */
namespace NLISConnect
{
    public class ExceptionDetailsArrayList : System.Collections.ArrayList
    {
        new public ExceptionDetails this[int index]
        {
            get { return (ExceptionDetails)base[index]; }
            set { base[index] = value; }
        }

        /// <summary>
        /// Compares the program and the code while ignoring case. On a match it returns the index
        /// of the existing entry and drops the new one, so adding p/C when P/c sits at index 2
        /// returns 2.
        /// </summary>
        public int Add(ExceptionDetails ED)
        {
            //First check for duplicates    
            for (int i = 0; i < base.Count; i++)
            {
                ExceptionDetails ED2 = (ExceptionDetails)base[i];
                if (string.Compare(ED2.program, ED.program, true) == 0 && string.Compare(ED2.eCode, ED.eCode, true) == 0)
                {
                    return i;
                }
            }
            return base.Add(ED);
        }
    }
}
