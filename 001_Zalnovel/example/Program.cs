/*
 * Builds a small MetaText tree by hand, loads a TestDescriptor from it with MetaTextObjectLoader
 * and prints each property. The program is also the logging stream, so any load error is printed
 * before the results. The tree has the same shape as in LoaderTests.LoadsTestDescriptor, whose
 * assertions show which line feeds which property.
 */
using System;
using Zalnovel.Meta;
using Zalnovel.Model;

namespace Zalnovel.Example
{
    /// <summary>
    /// Loads a TestDescriptor from a small MetaText tree and prints it.
    /// </summary>
    class Program : IMetaTextLoggingStream
    {
        static void Main()
        {
            // MetaTextLine splits this text at its first colon, so the key name is "T-001" and the
            // value is "The door opens on a push".
            var test = new MetaTextLine("T-001: The door opens on a push");
            test.AddNode(new MetaTextLine("Tags: door, push"));
            test.AddNode(new MetaTextLine("Requirements: R-001, R-002"));
            var variants = new MetaTextLine("Variants");
            variants.AddNode(new MetaTextLine("Left"));
            variants.AddNode(new MetaTextLine("Right"));
            var root = new MetaTextLine("Tests");
            root.AddNode(test);
            root.AddNode(new MetaTextLine("Stage: Alpha"));
            root.AddNode(variants);

            var descriptor = MetaTextObjectLoader.Deserialize<TestDescriptor>(root, new Program());
            Console.WriteLine("Id           : " + descriptor.Id);
            Console.WriteLine("Name         : " + descriptor.Name);
            Console.WriteLine("Tags         : " + String.Join(", ", descriptor.Tags));
            Console.WriteLine("Requirements : " + String.Join(", ", descriptor.Requirements));
            Console.WriteLine("Stage        : " + descriptor.Stage);
            // Variants holds the "Variants" line itself, so its child lines are the variants. It
            // is null when the tree has no such line, but the tree built above always has one.
            foreach (var variant in descriptor.Variants.Nodes)
                Console.WriteLine("Variant      : " + variant.Name);
        }

        public void RegisterMessage(Severity s, MetaTextSelectionMode mode, MetaTextLine node, String message, IQuickFixAction quickFix = null)
        {
            Console.WriteLine("[{0}] {1}: {2}", s, node.Name, message);
        }

        public void RegisterMessage(Severity s, Int32 line, Int32 symbol, String error, IQuickFixAction quickFix = null)
        {
            Console.WriteLine("[{0}] {1}:{2}: {3}", s, line, symbol, error);
        }

        public void RegisterMarker(Int32 line, String message)
        {
            Console.WriteLine("[Marker] {0}: {1}", line, message);
        }

        public void RegisterRegion(Int32 line, String message)
        {
            Console.WriteLine("[Region] {0}: {1}", line, message);
        }
    }
}
