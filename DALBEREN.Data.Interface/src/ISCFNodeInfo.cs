/*
 * COM-visible node description giving node type, name, localised name and integer object id.
 */
using System.Runtime.InteropServices;

namespace DALBEREN.Data.Interface
{
	[ComVisible(true)]
	[Guid("D8C30ACB-A269-4a47-B71B-5B0A499EFEC7")]
	public interface ISCFNodeInfo
	{
		NodeType GetNodeType();

		string GetName();

	    string LocalisedName { get; set; }

		int GetObjectId();
	}
}
