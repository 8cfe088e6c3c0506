/*
 * Checks how DictationCanExecuteArgs exposes SelectedDictations for each constructor. A single
 * dictation is wrapped in a one-item array, a given array comes back as the same instance, and a
 * null array stays null.
 */
namespace SpExec.Functionality.Tests
{
    using SpExec.Functionality.Execution;
    using Zentevik.GALNENIA.SpeechExec.DictController;
    using Xunit;

    public class DictationCanExecuteArgsTests
    {
        private class Dictation : IDictationProperty
        {
        }

        [Fact]
        public void SelectionIsReadAsArray()
        {
            var dictation = new Dictation();
            var selection = new IDictationProperty[] { new Dictation(), new Dictation() };

            Assert.Same(dictation, Assert.Single(new DictationCanExecuteArgs(dictation).SelectedDictations));
            Assert.Same(selection, new DictationCanExecuteArgs(selection).SelectedDictations);
            // The cast selects the array constructor, since a bare null would fit both.
            Assert.Null(new DictationCanExecuteArgs((IDictationProperty[])null).SelectedDictations);
        }
    }
}
