/*
 * Declares an empty internal class that holds no members and does no work.
 */
namespace NLISConnect
{
    class EasyCheckInterface
    {
    }
}
