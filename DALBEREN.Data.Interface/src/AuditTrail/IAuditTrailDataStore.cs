using System.Collections.Generic;
using System.ComponentModel;

namespace DALBEREN.Data.Interface.AuditTrail
{

	/// <summary>
	/// Holds the live audit trail rows that back a bound grid.
	/// </summary>
	public interface IAuditTrailDataStore
	{
		void Initialise(List<ISCFAuditTrailData> pAuditTrailList);

		/// <summary>
		/// The pMaxRows argument sets the same limit that MaximumRows exposes.
		/// </summary>
		void Initialise(List<ISCFAuditTrailData> pAuditTrailList, int pMaxRows);

		void Add(ISCFAuditTrailData pAuditTrailMessage);

		/// <summary>
		/// Sets or Gets the current value of the maximum number of rows to display.
		/// </summary>
		int MaximumRows { get; set; }

		/// <summary>
		/// A BindingList raises list-change events to bound controls, which is why SuspendBinding
		/// and ResumeBinding exist for bulk changes.
		/// </summary>
		BindingList<ISCFAuditTrailData> DataSource { get; }

		string XMLSchema { get; }

		/// <summary>
		/// Temporarily suspend all communications with bound datasource... will revert back to
		/// normal when ResumeBinding is called
		/// </summary>
		void SuspendBinding();

		/// <summary>
		/// Call ResumeBinding to resume the normal state of communication with the representative BindingList's
		/// </summary>
		void ResumeBinding();
	}

}
