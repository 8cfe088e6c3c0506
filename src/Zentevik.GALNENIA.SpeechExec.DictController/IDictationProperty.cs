namespace Zentevik.GALNENIA.SpeechExec.DictController
{
    /// <summary>
    /// A dictation as the caller hands it in; the commands' contexts only carry it.
    /// </summary>
    public interface IDictationProperty
    {
    }
}
