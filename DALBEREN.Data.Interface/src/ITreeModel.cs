/*
 * Contract for a keyed tree of Node objects with a root, a node collection and NodeTransaction
 * records, answering child and leaf queries by TreePath and mapping nodes to paths.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DALBEREN.Data.Interface
{
	public interface ITreeModel
	{
		string Key { get; set; }

		Node Root { get; }

		Collection<Node> Nodes { get; }

		Collection<NodeTransaction> Transactions { get; }

		IEnumerable GetChildren(TreePath treePath);

		bool IsLeaf(TreePath treePath);

		TreePath GetPath(Node node);

		/// <summary>
		/// Lookups search by path, predicate, string or Guid id, or name under a parent, optionally
		/// narrowed by NodeType.
		/// </summary>
		Node FindNode(TreePath path);

		Node FindNode(Node root, TreePath path, int level);

		Node FindNode(Node root, System.Predicate<Node> predicate);

		Node FindNodeById(string nodeId);

		Node FindNodeById(System.Guid nodeId);

		Node FindNodeById(Node root, System.Guid nodeId);

		Node FindNodeByName(Node parent, string text, bool searchChildren);

		Node FindNodeByName(Node parent, string text, bool searchChildren, NodeType type);
	}
}
