/*
 * Holds a serializable pairing of a ulong key with a string of data, set through the properties or
 * the two-argument constructor; the empty constructor leaves them at 0 and null.
 */
using System;

namespace TORDERIO
{
    [Serializable]
    public class LicenseOverrideData
    {
        private ulong _key;

        public ulong Key
        {
            get { return _key; }
            set { _key = value; }
        }
        private string _data;

        public string Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public LicenseOverrideData()
        {
        }

        public LicenseOverrideData(ulong key, string data)
        {
            _key = key;
            _data = data;
        }
    }
}
