using System;

namespace DALBEREN.Data.Interface
{
	// The tree, transaction and grid types that the interfaces of this library pass around.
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
