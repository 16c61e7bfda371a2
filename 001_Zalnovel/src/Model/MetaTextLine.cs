/*
 * A tree node holding a key name, a fixed value and an ordered list of children. AddNode records
 * the parent, while lookups and reorderings work on the child list by name or by index.
 */
using System.Collections.Generic;

namespace Zalnovel.Model {
	/// <summary>
	/// One line of a MetaText tree: "Name: Value" with its child lines in order.
	/// </summary>
	public class MetaTextLine : INode<string, MetaTextLine> {
		/// <summary>
		/// Pair.Split cuts at the first colon and trims both parts. With no colon, the whole
		/// untrimmed text becomes the name and the value is empty.
		/// </summary>
		public MetaTextLine(string text) {
			Pair.Split(text, out FName, out FValue);
		}

		public string Name {
			get { return FName; }
			set { FName = value; }
		}

		public string Value {
			get { return FValue; }
		}

		public MetaTextLine Parent {
			get { return FParent; }
		}

		public IList<MetaTextLine> Nodes {
			get { return FNodes; }
		}

		public int NodesCount {
			get { return FNodes.Count; }
		}

		public MetaTextLine QueryNode(string index) {
			// With duplicate names the first match wins; the result is null when no name matches.
			return FNodes.Find(node => node.Name == index);
		}

		public bool IsNodeExists(string index) {
			return QueryNode(index) != null;
		}

		public void AddNode(MetaTextLine item) {
			item.FParent = this;
			FNodes.Add(item);
		}

		/// <summary>
		/// Null when there is no child at that index.
		/// </summary>
		public MetaTextLine QueryNode(int i) {
			return i < FNodes.Count ? FNodes[i] : null;
		}

		public int IndexOfNode(MetaTextLine item) {
			return FNodes.IndexOf(item);
		}

		public void SwapNodes(int x, int y) {
			var node = FNodes[x];
			FNodes[x] = FNodes[y];
			FNodes[y] = node;
		}

		/// <summary>
		/// Removal comes first, so position indexes the already shortened list.
		/// </summary>
		public void MoveNodeTo(int item, int position) {
			var node = FNodes[item];
			FNodes.RemoveAt(item);
			FNodes.Insert(position, node);
		}

		public void DeleteNodeAt(int x) {
			FNodes.RemoveAt(x);
		}

		public void ClearNodes() {
			FNodes.Clear();
		}

		string FName;
		readonly string FValue;
		MetaTextLine FParent;
		readonly List<MetaTextLine> FNodes = new List<MetaTextLine>();
	}
}
