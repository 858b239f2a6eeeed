/*
 * Each type is a name only: none declares a member, so an instance carries no data of its own and
 * code can tell these types apart by type alone. The four EventArgs subclasses likewise add
 * nothing to the event arguments they derive from.
 */
using System;

namespace DALBEREN.Data.Interface
{
	// The tree, transaction, grid and reporting types that the interfaces of this library pass around.
	[Serializable]
	public class Node
	{
	}

	[Serializable]
	public class TreePath
	{
	}

	[Serializable]
	public class NodeTransaction
	{
	}

	[Serializable]
	public class TreeModel
	{
	}

	[Serializable]
	public class DataGridConfig
	{
	}

	[Serializable]
	public class Field
	{
	}

	[Serializable]
	public class SortKey
	{
	}

	[Serializable]
	public class DALBERENNodeInfo
	{
	}

	[Serializable]
	public class ReportNodeInfo
	{
	}

	[Serializable]
	public class ResultOperator
	{
	}

	[Serializable]
	public class ReportDataEventArgs : EventArgs
	{
	}

	[Serializable]
	public class ModelUpdatedEventArgs : EventArgs
	{
	}

	[Serializable]
	public class ReportingInProgressArgs : EventArgs
	{
	}

	[Serializable]
	public class ReportingStartReceivingArgs : EventArgs
	{
	}
}
