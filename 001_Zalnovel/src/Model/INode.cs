/*
 * Generic tree node contract: each node exposes its parent, name and value, and an ordered child
 * list reachable by string key or integer position, with reordering and deletion.
 */
using System;
using System.Collections.Generic;

namespace Zalnovel.Model
{
    public interface INode<TValue, TInterface> : IEntity
    {
        TInterface Parent { get; }
        String Name { get; }
        TValue Value { get; }

        Int32 NodesCount { get; }
        TInterface QueryNode(String index);

        Boolean IsNodeExists(String index);

        void AddNode(TInterface item);

        TInterface QueryNode(Int32 i);
        IList<TInterface> Nodes { get; }
        Int32 IndexOfNode(TInterface item);
        void SwapNodes(Int32 x, Int32 y);
        void MoveNodeTo(Int32 item, Int32 position);
        void DeleteNodeAt(Int32 x);
        void ClearNodes();
    }
}
