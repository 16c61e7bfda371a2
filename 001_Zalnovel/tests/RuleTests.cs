/*
 * Checks four rules: list conversion splits on commas and rejects doubles, Pair.Split cuts at the
 * first colon, MetaTextLine finds and reorders children, and Tool.Execute passes back the exit
 * code of the program it runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;
using Zalnovel.Model;
using Zalnovel.System;

namespace Zalnovel.Tests
{
    public class RuleTests
    {
        [Fact]
        public void ConverterSplitsListsOnCommasOnly()
        {
            // Items are trimmed and empty ones dropped, yet blank text still yields one empty
            // item.
            Assert.Equal(new[] { "a", "b" }, (List<string>)MetaTextTypeConverter.Convert(typeof(List<string>), " a, ,b,"));
            Assert.Equal(new[] { "" }, (List<string>)MetaTextTypeConverter.Convert(typeof(List<string>), "  "));
            Assert.Throws<InvalidCastException>(() => MetaTextTypeConverter.Convert(typeof(double), "1.5"));
        }

        [Fact]
        public void PairSplitsAtTheFirstColon()
        {
            string key, value;
            Pair.Split(" a : b: c ", out key, out value);
            Assert.Equal("a", key);
            Assert.Equal("b: c", value);
            Pair.Split(" plain ", out key, out value);
            Assert.Equal(" plain ", key);
            Assert.Equal("", value);
        }

        [Fact]
        public void LineFindsAndReordersItsChildren()
        {
            var root = new MetaTextLine("Root");
            foreach (var name in new[] { "A: 1", "B: 2", "C: 3", "B: 4" })
                root.AddNode(new MetaTextLine(name));
            var a = root.QueryNode(0);

            Assert.Same(root, a.Parent);
            Assert.Equal("2", root.QueryNode("B").Value);
            Assert.True(root.IsNodeExists("C"));
            Assert.Null(root.QueryNode("D"));
            Assert.False(root.IsNodeExists("D"));
            Assert.Null(root.QueryNode(4));

            // Trace from A,B,C,B: the swap gives C,B,A,B; moving index 2 to 0 gives A,C,B,B;
            // deleting index 3 leaves A,C,B.
            root.SwapNodes(0, 2);
            Assert.Equal(2, root.IndexOfNode(a));
            root.MoveNodeTo(2, 0);
            root.DeleteNodeAt(3);
            Assert.Equal(new[] { "A", "C", "B" }, new List<MetaTextLine>(root.Nodes).ConvertAll(n => n.Name));
            root.ClearNodes();
            Assert.Equal(0, root.NodesCount);
        }

        [Fact]
        public void ToolReturnsItsOwnExitCode()
        {
            // The script is named tool.exe to match the path Tool builds from Os.Separator and
            // Os.Executable. It exits with its first argument, so 7 comes back. The test needs a
            // POSIX shell and chmod.
            var root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(root);
            var tool = Path.Combine(root, "tool.exe");
            File.WriteAllText(tool, "#!/bin/sh\nexit $1\n");
            Process.Start("chmod", "+x " + tool).WaitForExit();

            Assert.Equal(7, Tool.Execute(root, "tool", "7"));
        }
    }
}
