/*
 * Report node info: adds a report type name and its localised form, COM-visible under a fixed
 * GUID.
 */
using System.Runtime.InteropServices;

namespace DALBEREN.Data.Interface
{
	[ComVisible(true)]
	[Guid("269F9B50-4F09-492e-8847-3B91F6D91F8B")]
	public interface IReportNodeInfo : ISCFNodeInfo
	{
		string GetReportTypeName();

	    string LocalisedReportTypeName { get; set; }

	}
}
