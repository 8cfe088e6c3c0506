/*
 * Holds the state that a command's can-execute check is evaluated against. One subclass carries
 * the selected dictations, one the recorder display flag, and one the Sr flags together with the
 * recorder display flag. Each value is set only in its constructor, because the setters are
 * private.
 */
namespace SpExec.Functionality.Execution
{
    using Zentevik.GALNENIA.SpeechExec.DictController;

    /// <summary>
    /// Base of the contexts that commands are checked against.
    /// </summary>
    public class CanExecuteArgs
    {
    }

    public class DictationCanExecuteArgs : CanExecuteArgs
    {
        /// <summary>
        /// Wraps a single selection in a one-element array, so callers read SelectedDictations the
        /// same way in both cases. A null argument yields an array holding one null.
        /// </summary>
        public DictationCanExecuteArgs(IDictationProperty selectedDictation)
        {
            this.SelectedDictations = new IDictationProperty[] { selectedDictation };
        }

        /// <summary>
        /// Keeps the given array reference as is, so later changes to that array show through here,
        /// and a null argument leaves the property null.
        /// </summary>
        public DictationCanExecuteArgs(IDictationProperty[] selectedDictations)
        {
            this.SelectedDictations = selectedDictations;
        }

        public IDictationProperty[] SelectedDictations { get; private set; }
    }

    public class RecorderCanExecuteArgs : CanExecuteArgs
    {
        public RecorderCanExecuteArgs(bool isAnyRecorderDisplayed)
        {
            IsAnyRecorderDisplayed = isAnyRecorderDisplayed;
        }

        public bool IsAnyRecorderDisplayed { get; private set; }
    }

    public class SrCanExecuteArgs : CanExecuteArgs
    {
        public SrCanExecuteArgs(bool isDragonAvailable, bool isSrTurnedOn, bool isAnyRecorderDisplayed)
        {
            IsDragonAvailable = isDragonAvailable;
            IsSrTurnedOn = isSrTurnedOn;
            IsAnyRecorderDisplayed = isAnyRecorderDisplayed;
        }

        public bool IsDragonAvailable { get; private set; }

        public bool IsSrTurnedOn { get; private set; }

        public bool IsAnyRecorderDisplayed { get; private set; }
    }
}
