/*
 * Create, update and delete change kinds for tree nodes; Unknown is zero.
 */
namespace DALBEREN.Data.Interface
{
	public enum NodeTransactionType
	{
		Unknown,
		Create,
		Update,
		Delete
	}
}
