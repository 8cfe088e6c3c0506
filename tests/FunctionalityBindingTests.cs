/*
 * Checks that Execute runs the bound action and that Clone gives a binding that shares that action
 * but has its own FunctionalityID.
 */
namespace SpExec.Functionality.Tests
{
    using SpExec.Functionality.Main;
    using Xunit;

    public class FunctionalityBindingTests
    {
        [Fact]
        public void ExecuteRunsBoundActionAndCloneIsIndependent()
        {
            var runs = 0;
            var binding = new FunctionalityBinding(nameof(MainFunctionality.Delete), () => runs++);

            binding.Execute();
            var clone = binding.Clone();
            clone.Execute();
            clone.FunctionalityID = nameof(MainFunctionality.Rename);

            // Two runs show the clone calls the same action, which increments the shared counter.
            Assert.Equal(2, runs);
            Assert.Equal(nameof(MainFunctionality.Delete), binding.FunctionalityID);
        }
    }
}
