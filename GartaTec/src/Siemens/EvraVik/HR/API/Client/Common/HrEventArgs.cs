using System;

namespace Siemens.EvraVik.HR.API.Client.Common
{
    /// <summary>
    /// HrEventArgs
    /// </summary>
    public class HrEventArgs : EventArgs
    {
        /// <summary>
        /// Set once in the constructor and never changed.
        /// </summary>
        private readonly string _text;
        /// <summary>
        /// Text
        /// </summary>
        public string Text
        {
            get
            {
                return _text;
            }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">message</param>
        public HrEventArgs(string message)
        {
            _text = message;
        }
    }
}
