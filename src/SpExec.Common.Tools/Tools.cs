namespace SpExec.Common.Tools
{
    using System.Collections.Generic;

    /// <summary>
    /// A named group of toolbar buttons.
    /// </summary>
    public class Group
    {
        public string Name { get; set; }

        public List<ButtonTool> Tools { get; set; }
    }

    /// <summary>
    /// A toolbar item; its ID is a MainFunctionality number.
    /// </summary>
    public class Tool
    {
        public int ID { get; set; }
    }

    public class ButtonTool : Tool
    {
        public bool IsVisible { get; set; }
    }
}
