/*
 * Holds two application-wide static values, a dialog flag and a version string, which any code in
 * the assembly can read and set.
 */
using System;

namespace Net.Common
{
    class Global
    {
        private static bool _showDialog;
        private static String _version;
        public static bool ShowDialog
        {
            get { return _showDialog; }
            set { _showDialog = value; }
        }
        public static String Version
        {
            get { return _version; }
            set { _version = value; }
        }

    }
}
