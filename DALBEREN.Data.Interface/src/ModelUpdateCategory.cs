/*
 * Kinds of model change; Unknown is zero, the default value.
 */
using System;

namespace DALBEREN.Data.Interface
{
	[Serializable]
	public enum ModelUpdateCategory
	{
		Unknown,
		Create,
		Update,
		Delete,
        BulkRefresh
	}
}
