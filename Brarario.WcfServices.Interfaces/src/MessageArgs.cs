/*
 * Plain property bag describing one message: an id, text, type, creation time, source, icon and
 * image strings, location and title.
 */
using System;

namespace Brarario.WcfServices.Interfaces
{    
    public class MessageArgs
    {
        public long Id { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public DateTime Created { get; set; }
        public string Source { get; set; }
        public string SeverityIcon { get; set; }
        public string SubSystemIcon { get; set; }
        public string Location { get; set; }
        public string Image { get; set; }
        public string Title { get; set; }
    }
}
