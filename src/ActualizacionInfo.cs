/*
 * Holds four plain settable values (an integer id and the strings Version, UrlZip and Notas) and
 * has no logic.
 */
using System;

namespace Lanrevan
{
    public class ActualizacionInfo
    {
        public int IdActualizacionInfo { get; set; }
        public string Version { get; set; }
        public string UrlZip { get; set; }
        public string Notas { get; set; }
    }
}
