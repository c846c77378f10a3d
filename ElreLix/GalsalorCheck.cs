/*
 * Checks a key against two stored encoded values, each turned back into text by GalsalorString
 * before an exact comparison. A match on the first value counts only while the current year lies
 * inside a fixed window. A match on the second counts at any time, and getMasterKey returns that
 * second value decoded. AllowDLL decodes a separate stored value in the same way.
 */
using System;

namespace ElreLix
{
    class AllowDLL
    {
        public string getKey1()
        {
            short[] nAllow = { 0, 0, 0, 0 }; // secret placeholder
            return new GalsalorString().ShortArrayToString(nAllow) ;
        }
    }
    class GalsalorCheck
    {
        short[] naca1 = { 0, 0, 0, 0 }; // secret placeholder
        short[] naca2 = { 0, 0, 0, 0, 0 }; // secret placeholder

        public GalsalorCheck()
        {
        }

        public bool Check(string cKey)
        {
            bool lCheck = false;
            string cNaca1 = new GalsalorString().ShortArrayToString(naca1);
            if (cKey.Equals(cNaca1))
            {
                lCheck = true;
                // Outside the window a match on the first value is revoked, and control falls
                // through to the comparison with the second value.
                if (DateTime.Now.Year < 2008 || DateTime.Now.Year > 2015)
                {
                    lCheck = false;
                }
            }

            if (!lCheck)
            {
                string cNaca2 = new GalsalorString().ShortArrayToString(naca2);
                if (cKey.Equals(cNaca2))
                {
                    lCheck = true;
                }
            }
            return lCheck;
        }

        /// <summary>
        /// Decodes the shorts with GalsalorString before comparing them.
        /// </summary>
        public bool Check(short[] aKey)
        {
            return Check(new GalsalorString().ShortArrayToString(aKey));
        }

        public string getMasterKey()
        {
            return new GalsalorString().ShortArrayToString(naca2);
        }

    }

}
