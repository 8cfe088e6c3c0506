/*
 * Converts a toolbar layout between XML and in-memory form. Parse reads a root whose children are
 * groups and whose grandchildren are items named after MainFunctionality values. It returns a
 * descriptor list for each group, keyed by group name. GetXml writes groups back in the same root,
 * group and item shape.
 */
namespace SpExec.Functionality.Main.ToolbarXml
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using Zentevik.GALNENIA.SpeechExec.Core.Extensions;
    using SpExec.Common.Tools;

    public class FunctionalityDescriptor
    {
        public FunctionalityDescriptor(MainFunctionality functionality, bool isVisible, bool isAlwaysVisible)
        {
            Functionality = functionality;
            IsVisible = isVisible;
            IsAlwaysVisible = isAlwaysVisible;
        }

        public MainFunctionality Functionality { get; private set; }

        public bool IsVisible { get; private set; }

        public bool IsAlwaysVisible { get; set; }
    }

    public class ToolbarXml
    {
        public const string RootNode = "Toolbar";
        public const string AttributeIsVisible = "IsVisible";
        public const string AttributeIsAlwaysVisible = "IsAlwaysVisible";

        public virtual Dictionary<string, List<FunctionalityDescriptor>> Parse(string xmlString)
        {
            var element = XElement.Parse(xmlString);

            var result = new Dictionary<string, List<FunctionalityDescriptor>>();

            element.Elements().ForEach(
                group =>
                {
                    // A repeated group name replaces the earlier group's list rather than merging
                    // into it.
                    result[group.Name.LocalName] = new List<FunctionalityDescriptor>();

                    group.Elements().ForEach(
                        toolbarItem =>
                        {
                            MainFunctionality type;
                            // An item whose name is not a MainFunctionality name is skipped
                            // without failing the parse, and the match is case-sensitive.
                            if (System.Enum.TryParse(toolbarItem.Name.LocalName, out type))
                            {
                                var alwaysVisibleAttr = toolbarItem.Attribute(AttributeIsAlwaysVisible);
                                // IsVisible is required. If it is absent, reading Value on the
                                // null attribute throws, and a value other than true or false (in
                                // any case) makes bool.Parse throw.
                                var isVisible = bool.Parse(toolbarItem.Attribute(AttributeIsVisible).Value);

                                // IsAlwaysVisible falls back to IsVisible when that attribute is
                                // absent, so an item with IsVisible="false" and no IsAlwaysVisible
                                // gets both flags false.
                                result[group.Name.LocalName].Add(new FunctionalityDescriptor(type, isVisible,
                                                                                 alwaysVisibleAttr != null
                                                                                     ? bool.Parse(alwaysVisibleAttr.Value)
                                                                                     : isVisible));
                            }
                        });
                });

            return result;
        }

        public virtual string GetXml(IEnumerable<Group> groups)
        {
            var toolbarNodes = new List<XElement>();

            groups.ForEach(
                group =>
                    {
                        var menuItems = new List<XElement>();

                        // Each element is named by casting the tool's ID to MainFunctionality.
                        // Only IsVisible is written, as True or False, which bool.Parse accepts,
                        // so re-parsing this XML sets IsAlwaysVisible equal to IsVisible.
                        group.Tools.ForEach(tool => menuItems.Add(
                            new XElement(
                                ((MainFunctionality)tool.ID).ToString(),
                                new XAttribute(AttributeIsVisible, tool.IsVisible.ToString()))));

                        toolbarNodes.Add(new XElement(group.Name, menuItems.ToArray()));
                    });


            return new XElement(RootNode, toolbarNodes.ToArray()).ToString();
        }
    }
}
