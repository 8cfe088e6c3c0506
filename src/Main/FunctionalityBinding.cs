/*
 * Pairs a functionality ID with the action that runs it.
 */
namespace SpExec.Functionality.Main
{
    using System;

    public class FunctionalityBinding
    {
        public FunctionalityBinding(string functionalityID, Action execute)
        {
            FunctionalityID = functionalityID;
            Execute = execute;
        }

        public string FunctionalityID { get; set; }

        public Action Execute { get; private set; }

        /// <summary>
        /// This is a shallow copy: the clone shares the same Execute delegate, and its settable ID
        /// can be changed without touching the original.
        /// </summary>
        public FunctionalityBinding Clone()
        {
            return new FunctionalityBinding(FunctionalityID, Execute);
        }
    }
}
