/*
 * Exposes a Done event for subscribers waiting on completion.
 */
using System;

namespace Brarario.WcfServices.Interfaces
{
    public interface IOnceCallback
    {
        event EventHandler Done;
    }
}
