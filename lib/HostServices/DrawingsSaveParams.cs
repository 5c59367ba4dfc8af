/*
 * Comma-separated columns that SaveData leaves at their stored values.
 */
using System;

namespace HostServices
{
    public class DrawingsSaveParams
    {
        public string ExcludeFields { get; set; }
    }
}
