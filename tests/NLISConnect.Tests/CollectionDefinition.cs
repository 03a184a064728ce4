using Xunit;

namespace NLISConnect.Tests
{
    /// <summary>The tests share the program's settings and folder: they run one at a time.</summary>
    [CollectionDefinition("Program", DisableParallelization = true)]
    public class ProgramCollection
    {
    }
}
