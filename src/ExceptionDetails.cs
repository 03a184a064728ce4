/*
 * Holds one exception's program and code together with its text and flags. The constructors fill
 * only the code and the program, and every other field keeps its default.
 */
using System.Data;

namespace NLISConnect
{
    public class ExceptionDetails
    {
        public string eCode = "";
        public string program = "";
        public string shortDesc = "";
        public string instructions = "";
        public bool critical = true;
        public bool reportable = false;
        public bool residual = false;
        public string sampleSize = "I";
        public string sampleType = "0";
        public string lightString = "";

        public ExceptionDetails()
        {

        }

        public ExceptionDetails(DataRow Row)
        {
            eCode = Net.Common.Util.RemoveSeparators(Row["ExceptionStatus"].ToString());
            program = Net.Common.Util.RemoveSeparators(Row["ProgramCode"].ToString());
        }

        /// <summary>
        /// The code comes first and the program second, so a caller with a split program~code pair
        /// must pass the parts in reverse order.
        /// </summary>
        public ExceptionDetails(string ECode, string Program)
        {
            eCode = ECode;
            program = Program;
        }
    }
}
