using System;

namespace DALBEREN.Data.Interface
{

	/// <summary>
	/// Provides an interface for objects that need to publish a ModelUpdated event.
	/// </summary>
	public interface IModelUpdatedEventPublisher
	{
		/// <summary>
		/// Subscribers receive a ModelUpdatedEventArgs whenever the publisher's model changes.
		/// </summary>
		event EventHandler<ModelUpdatedEventArgs> ModelUpdated;
	}
}
