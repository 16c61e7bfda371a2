/*
 * Loads descriptor types with MetaTextObjectLoader.Deserialize from trees built by Tree and Line,
 * collecting node errors in a RecordingReporter. The cases cover the TestDescriptor mapping,
 * absent lines keeping the values the constructor set, and two descriptor types read from one
 * tree. They also cover conversion failures that are reported on their own line while the rest of
 * the object still loads.
 */
using System.Collections.Generic;
using Xunit;
using Zalnovel.Meta;
using Zalnovel.Model;
using Zalnovel.Parsing;

namespace Zalnovel.Tests
{
    public class LoaderTests
    {
        /// <summary>
        /// The root's text has no colon, so its value is empty. Children keep the given order,
        /// which the index selectors rely on.
        /// </summary>
        static MetaTextLine Tree(params MetaTextLine[] children)
        {
            var root = new MetaTextLine("Root");
            foreach (var child in children)
                root.AddNode(child);
            return root;
        }

        /// <summary>
        /// Each child string becomes a leaf line, so trees built here are at most three levels
        /// deep.
        /// </summary>
        static MetaTextLine Line(string text, params string[] children)
        {
            var line = new MetaTextLine(text);
            foreach (var child in children)
                line.AddNode(new MetaTextLine(child));
            return line;
        }

        [Fact]
        public void LoadsTestDescriptor()
        {
            // Index 0 is the test line (key "T-001", value "Door opens") with its Tags and
            // Requirements sub lines. Stage sits at index 1 and Variants at index 2.
            var root = Tree(Line("T-001: Door opens", "Tags: door, push", "Requirements: R-001"),
                            Line("Stage: Alpha"), Line("Variants", "Left", "Right"));
            var reporter = new RecordingReporter();

            var test = MetaTextObjectLoader.Deserialize<TestDescriptor>(root, reporter);

            Assert.Equal("T-001", test.Id);
            Assert.Equal("Door opens", test.Name);
            Assert.Equal(new[] { "door", "push" }, test.Tags);
            Assert.Equal(new[] { "R-001" }, test.Requirements);
            Assert.Equal("Alpha", test.Stage);
            // Variants receives the line object itself, not a converted copy.
            Assert.Same(root.QueryNode(2), test.Variants);
            Assert.Empty(reporter.Messages);
        }

        [Fact]
        public void MissingLinesLeaveConstructorValues()
        {
            // Only the test line exists, so every other property must keep what the constructor
            // gave it: empty collections, not null, for Tags and Requirements.
            var test = MetaTextObjectLoader.Deserialize<TestDescriptor>(Tree(Line("T-002: Bare")), new RecordingReporter());

            Assert.Empty(test.Tags);
            Assert.Empty(test.Requirements);
            Assert.Null(test.Stage);
            Assert.Null(test.Variants);
        }

        [Fact]
        public void LoadsRequirementsAndProductDescriptors()
        {
            var root = Tree(Line("Name: Door"), Line("Prefix: DR"), Line("Group: Core"),
                            Line("Requirements", "R-001: Opens", "R-002: Closes"));

            var requirements = MetaTextObjectLoader.Deserialize<RequirementsDescriptor>(root, new RecordingReporter());
            var product = MetaTextObjectLoader.Deserialize<ProductDescriptor>(root, new RecordingReporter());

            Assert.Equal("Door", requirements.Name);
            Assert.Equal("DR", requirements.Prefix);
            Assert.Equal("Core", requirements.Group);
            // RequirementsList is the "Requirements" line itself, while the product's Requirements
            // are the key names of that line's children.
            Assert.Same(root.QueryNode("Requirements"), requirements.RequirementsList);
            Assert.Empty(requirements.Children);
            Assert.Equal("Door", product.Name);
            Assert.Equal(new HashSet<string> { "R-001", "R-002" }, product.Requirements);
        }

        /// <summary>
        /// The initial values 3 and 9 show whether a failed conversion leaves a property untouched.
        /// Number reads the key name of the first line, "Count", which is not a number.
        /// </summary>
        public class Settings
        {
            public int Count { get; set; }
            public bool Enabled { get; set; }
            public List<string> Items { get; set; }
            public int Retries { get; set; } = 3;
            [KeyNameByIndexSelector(0)]
            public int Number { get; set; } = 9;
        }

        [Fact]
        public void BadNumbersAreReportedOnTheirLineAndTheLoadGoesOn()
        {
            // "many" cannot become an Int32, while "a, b" splits into two list items.
            var root = Tree(Line("Count: 5"), Line("Enabled: True"), Line("Items: a, b"), Line("Retries: many"));
            var reporter = new RecordingReporter();

            var settings = MetaTextObjectLoader.Deserialize<Settings>(root, reporter);

            Assert.Equal(5, settings.Count);
            Assert.True(settings.Enabled);
            Assert.Equal(new[] { "a", "b" }, settings.Items);
            Assert.Equal(3, settings.Retries);
            Assert.Equal(9, settings.Number);
            Assert.Collection(reporter.Messages,
                m => Assert.Equal(Severity.Error, m.Item1),
                m => Assert.Equal(Severity.Error, m.Item1));
            Assert.Equal(MetaTextSelectionMode.Value, reporter.Messages[0].Item2);
            Assert.Same(root.QueryNode("Retries"), reporter.Messages[0].Item3);
            Assert.StartsWith(Errors.E0000032, reporter.Messages[0].Item4);
            Assert.Equal(MetaTextSelectionMode.Key, reporter.Messages[1].Item2);
            Assert.Same(root.QueryNode(0), reporter.Messages[1].Item3);
        }
    }
}
