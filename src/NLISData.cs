/*
 * Declares a data class whose constructor does nothing.
 */
namespace NLISConnect
{
    public class NLISData
    {
        public NLISData()
        {

        }
    }
}
