/*
 * Store of tree models keyed by string: fetch one (optionally loading children under a NodeType
 * filter), add, remove, test existence, apply NodeTransaction batches, query nodes and refresh.
 */
using System.Collections.Generic;

namespace DALBEREN.Data.Interface
{
	public interface ITreeStore
	{
		ITreeModel GetTreeModel(string treeModelKey);
		ITreeModel GetTreeModel(string treeModelKey, bool loadChildNodes, NodeType filter);

		void AddTreeModel(ITreeModel treeModel);

		void UpdateTreeModel(ICollection<NodeTransaction> nodeTransactions);

		void RemoveTreeModel(string treeModelKey);

		bool ExistsTreeModel(string treeModelKey);

		List<Node> GetNodes(string filterExpression);

		void Refresh();
	}
}
