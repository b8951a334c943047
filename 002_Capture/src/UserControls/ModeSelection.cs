/*
 * Represents one entry in a mode list, whose identity is its full name. Two entries with the same
 * full name are equal and hash alike whatever their short name or type, while ToString shows the
 * short display name.
 */
using System;

namespace Capture.UserControls
{
    public class ModeSelection
    {
        public enum ModeSelectionType { UserMode, CreateNew };

        private ModeSelectionType _type;
        private string _DisplayName = "Default Mode";
        public string DisplayName { get { return _DisplayName; } }
        private string _FullName = "Default Mode";
        public string FullName { get { return _FullName; } }

        public ModeSelection(string shortname, string fullname, ModeSelectionType type)
        {
            _type = type;
            _FullName = fullname;
            _DisplayName = shortname;
        }

        public override bool Equals(object othermode)
        {
            // The runtime types must match exactly, so an instance of a derived class never equals
            // a ModeSelection with the same full name.
            if (othermode == null || !GetType().Equals(othermode.GetType())) { return false; }
            return FullName.Equals(((ModeSelection)othermode).FullName);
        }

        public override int GetHashCode()
        {
            // Hashes the same field Equals compares, so equal entries always produce the same hash
            // code.
            return FullName.GetHashCode();
        }

        public override string ToString()
        {
            return DisplayName;
        }

    }
}
