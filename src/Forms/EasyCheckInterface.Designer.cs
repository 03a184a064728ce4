namespace NLISConnect
{
    class EasyCheckInterface
    {
    }
}
