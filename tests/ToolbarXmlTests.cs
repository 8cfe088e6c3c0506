/*
 * Checks how ToolbarXml turns toolbar XML into groups of items and back. Children of the root are
 * groups, and their children name commands by enum value. GetXml writes Group and ButtonTool lists
 * in the same shape, so Parse can read them again.
 */
namespace SpExec.Functionality.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using SpExec.Common.Tools;
    using SpExec.Functionality.Main;
    using SpExec.Functionality.Main.ToolbarXml;
    using Xunit;

    public class ToolbarXmlTests
    {
        [Fact]
        public void ParseReadsGroupsAndItems()
        {
            var result = new ToolbarXml().Parse(
                @"<Toolbar>
                    <File><Delete IsVisible=""true"" /></File>
                    <Edit>
                      <Rename IsVisible=""false"" IsAlwaysVisible=""true"" />
                      <Find IsVisible=""true"" />
                      <NoSuchCommand IsVisible=""true"" />
                    </Edit>
                    <File><Help IsVisible=""false"" /></File>
                  </Toolbar>");

            // Keys keep the order of first appearance, yet the second File element replaces the
            // first one's items, so File holds only Help.
            Assert.Equal(new[] { "File", "Edit" }, result.Keys);
            var help = Assert.Single(result["File"]);
            Assert.Equal(MainFunctionality.Help, help.Functionality);
            // NoSuchCommand has no MainFunctionality value and is skipped, leaving two Edit items.
            Assert.Collection(
                result["Edit"],
                rename =>
                {
                    Assert.Equal(MainFunctionality.Rename, rename.Functionality);
                    Assert.False(rename.IsVisible);
                    Assert.True(rename.IsAlwaysVisible);
                },
                find =>
                {
                    Assert.Equal(MainFunctionality.Find, find.Functionality);
                    Assert.True(find.IsVisible);
                    // Find has no IsAlwaysVisible attribute, and the expected value follows its
                    // IsVisible of true.
                    Assert.True(find.IsAlwaysVisible);
                });
        }

        [Fact]
        public void ParseRejectsItemWithoutValidIsVisible()
        {
            var toolbarXml = new ToolbarXml();

            // A missing IsVisible attribute ends in NullReferenceException, while text that
            // boolean parsing rejects ends in FormatException.
            Assert.Throws<NullReferenceException>(() => toolbarXml.Parse("<Toolbar><File><Delete /></File></Toolbar>"));
            Assert.Throws<FormatException>(() => toolbarXml.Parse("<Toolbar><File><Delete IsVisible=\"yes\" /></File></Toolbar>"));
        }

        [Fact]
        public void GetXmlWritesGroupsAndToolsThatParseBack()
        {
            var groups = new[]
            {
                new Group
                {
                    Name = "File",
                    Tools = new List<ButtonTool>
                    {
                        new ButtonTool { ID = (int)MainFunctionality.Delete, IsVisible = true },
                        new ButtonTool { ID = (int)MainFunctionality.Help, IsVisible = false }
                    }
                },
                new Group { Name = "Edit", Tools = new List<ButtonTool> { new ButtonTool { ID = (int)MainFunctionality.Find, IsVisible = false } } }
            };

            var toolbarXml = new ToolbarXml();
            var xml = toolbarXml.GetXml(groups);

            // GetXml writes booleans as True and False, and DeepEquals also compares element
            // order, so groups and tools must come out in input order.
            Assert.True(XNode.DeepEquals(
                XElement.Parse(@"<Toolbar>
                    <File><Delete IsVisible=""True"" /><Help IsVisible=""False"" /></File>
                    <Edit><Find IsVisible=""False"" /></Edit>
                  </Toolbar>"),
                XElement.Parse(xml)));
            // Parse reads back the capitalised values, and since no IsAlwaysVisible is written,
            // each item's IsAlwaysVisible comes out equal to its IsVisible.
            var parsed = toolbarXml.Parse(xml);
            Assert.Equal(
                new[] { (MainFunctionality.Delete, true, true), (MainFunctionality.Help, false, false) },
                parsed["File"].Select(item => (item.Functionality, item.IsVisible, item.IsAlwaysVisible)));
        }
    }
}
