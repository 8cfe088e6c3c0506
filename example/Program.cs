/*
 * Reads a toolbar layout from the XML file named by the first argument and prints each group with
 * its items' flags. It then runs each visible item through a FunctionalityBinding named after its
 * enum value. Finally it rebuilds the layout as Group and ButtonTool objects and prints the XML
 * that GetXml writes for them.
 */
namespace SpExec.Functionality.Example
{
    using System;
    using System.IO;
    using System.Linq;
    using SpExec.Common.Tools;
    using SpExec.Functionality.Main;
    using SpExec.Functionality.Main.ToolbarXml;

    /// <summary>
    /// Does the calling program's part: reads a saved toolbar layout, runs the visible commands
    /// through bindings and writes the layout back.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var toolbarXml = new ToolbarXml();
            var layout = toolbarXml.Parse(File.ReadAllText(args[0]));

            foreach (var group in layout)
            {
                Console.WriteLine(group.Key);
                foreach (var item in group.Value)
                {
                    Console.WriteLine($"  {item.Functionality}: IsVisible={item.IsVisible}, IsAlwaysVisible={item.IsAlwaysVisible}");
                }
            }

            Console.WriteLine();
            // SelectMany flattens the groups in key order, so visible commands run in the order
            // their groups and items were read.
            foreach (var item in layout.Values.SelectMany(items => items).Where(item => item.IsVisible))
            {
                var name = item.Functionality.ToString();
                new FunctionalityBinding(name, () => Console.WriteLine($"ran {name}")).Execute();
            }

            Console.WriteLine();
            // Only the enum value, cast to int as ID, and IsVisible reach each ButtonTool.
            Console.WriteLine(toolbarXml.GetXml(layout.Select(group => new Group
            {
                Name = group.Key,
                Tools = group.Value.Select(item => new ButtonTool { ID = (int)item.Functionality, IsVisible = item.IsVisible }).ToList()
            })));
        }
    }
}
